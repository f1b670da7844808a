/*
 * Edits one tax record: on Load it takes the tax in currentObj, or a new one from TaxFDM.GetNewTax
 * when that is null, and copies its fields into the editors. Saving copies the editors back onto
 * that same object, persists it with TaxFDM.Persist, shows the returned message and closes. The
 * account is not typed in; the select button assigns it straight onto _tax, and saving only clears
 * it when the account box is empty.
 */
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using Data.VO.Accounts;
using FDM.Accounts;
using System;
using System.Windows.Forms;

namespace AccountsProj.Accounts.taxs
{
    public partial class frmTaxItem : AppFormBase
    {
        /// <summary>
        /// The tax being edited, set in beginEdit and shared by save, delete, print and account
        /// selection.
        /// </summary>
        TaxVO _tax;
        TaxFDM _fdm = new TaxFDM();
        string msg = "";
        public frmTaxItem()
        {
            InitializeComponent();
        }

        private void frmTaxItem_Load(object sender, EventArgs e)
        {
            beginEdit();
        }

        private void beginEdit()
        {
            if (currentObj == null)
            {

                _tax = _fdm.GetNewTax();
            }
            else
            {
                _tax = (TaxVO)currentObj;
            }
            // The kind list is filled from the TaxKinds enum, so the stored kind is selected as an
            // enum value.
            cbTaxKind.EnumDataSource = typeof(TaxVO.TaxKinds);
            cbTaxKind.SelectedValue = _tax.TaxKind;
            // A tax with no account leaves the account box empty.
            stbAccountTax.Text = _tax.AccountTax?.Name;
            tbCode.Text = _tax.Code;
            tbNumber.Text = _tax.Number.ToString();
            tbPercentageTax.Text = _tax.PercentageTax.ToString();
            tbEnglishName.Text = _tax.EnglishName;
            tbLocalName.Text = _tax.LocalName;
            cbIsDefault.Checked = _tax.IsDefault;
            tbNote.Text = _tax.Note;

            Text = "Tax :" + _tax.Name;

        }

        private void tsTaxItem_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripItem tst = e.ClickedItem;
            switch (tst.Name)
            {
                case "btnExit":
                    Close();
                    break;
                case "btnSave":
                    EndEdit();
                    break;
                case "btnDelete":
                    if (_tax == null)
                        return;
                    // The form closes after a delete whether or not a message comes back; an empty
                    // message is not shown.
                    msg = _fdm.Delete(_tax);
                    if (!string.IsNullOrEmpty(msg))
                        AppHelper.ShowMessage(this, msg);
                    Close();
                    break;
                case "btnPrint":
                    currentObj = _tax;
                    break;
                default:
                    break;
            }
        }

        private void EndEdit()
        {
            try
            {
                _tax.TaxKind = (TaxVO.TaxKinds)cbTaxKind.SelectedValue;
                cbTaxKind.SelectedValue = _tax.TaxKind;
                _tax.Code = tbCode.Text;
                // An empty or non-numeric Number or Percentage throws here; the catch shows it,
                // nothing is persisted and the form stays open, though TaxKind and Code have
                // already been written onto _tax.
                _tax.Number = Convert.ToInt32(tbNumber.Text);
                _tax.PercentageTax = Convert.ToDecimal(tbPercentageTax.Text);
                _tax.EnglishName = tbEnglishName.Text;
                _tax.LocalName = tbLocalName.Text;
                _tax.IsDefault = cbIsDefault.Checked;
                _tax.Note = tbNote.Text;
                // An empty account box clears the account; otherwise the account set by
                // stbAccountTax_SelectClick is kept as it is.
                if (string.IsNullOrEmpty(stbAccountTax.Text))
                {
                    _tax.AccountTax = null;
                }
                msg = _fdm.Persist(_tax);
                AppHelper.ShowMessage(this, msg);
                Close();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void stbAccountTax_SelectClick(object sender, EventArgs e)
        {
            // The selected account is written straight onto _tax, ahead of any save.
            _tax.AccountTax = (sender as WinControls.WinButtonEdit).ShowEntitySelect<AccountVO>(frmServerSelect.Kinds.AccountData_SELECT);
        }
    }
}
