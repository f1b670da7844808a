using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.Accounts;
using FDM.Accounts;

namespace AccountsProj.Accounts.cheques
{
    /// <summary>
    /// A bank: code, name, account numbers and the ledger account its cheques post to. Opened by
    /// frmBankIndex with the bank's id in AppHelper.Id, or for a new bank.
    /// </summary>
    public partial class frmBankItem : AppFormBase
    {
        #region Fields

        private readonly BankFDM _fdm = new BankFDM();
        private BankVO _entity;

        #endregion

        #region Constructor

        public frmBankItem()
        {
            InitializeComponent();
        }

        #endregion

        #region Functions

        private void fillLookups()
        {
            lkpAccount.Properties.DataSource = new AccountFDM().GetBy(AccountVO.NodeTypes.Sub, "");
            lkpAccount.Properties.DisplayMember = "CodeName";
            lkpAccount.Properties.ValueMember = "Id";
        }

        private void beginEdit(Guid id)
        {
            _entity = id == Guid.Empty ? null : _fdm.GetBankBy(id);
            if (_entity == null)
            {
                _entity = _fdm.getNewBank();
            }
            showEntity();
        }

        private void showEntity()
        {
            txtCode.Text = _entity.Code;
            txtName.Text = _entity.LocalName;
            txtEnglishName.Text = _entity.EnglishName;
            txtBankAccountNumber.Text = _entity.BankAccountNumber;
            txtBankIBAN.Text = _entity.BankIBAN;
            lkpAccount.EditValue = _entity.Account?.Id;
            chkIsVisaAccount.Checked = _entity.IsVisaAccount;
            txtNote.Text = _entity.Note;
        }

        private void save()
        {
            _entity.Code = txtCode.Text;
            _entity.LocalName = txtName.Text;
            _entity.EnglishName = txtEnglishName.Text;
            _entity.BankAccountNumber = txtBankAccountNumber.Text;
            _entity.BankIBAN = txtBankIBAN.Text;
            _entity.Account = lkpAccount.GetSelectedDataRow() as AccountVO;
            _entity.IsVisaAccount = chkIsVisaAccount.Checked;
            _entity.Note = txtNote.Text;
            AppHelper.ShowMessage(this, _fdm.Persist(_entity));
            Close();
        }

        private void delete()
        {
            if (_entity.Id == Guid.Empty || AppHelper.GetResultDialogResultDelete(_entity.Name))
            {
                return;
            }
            AppHelper.ShowMessage(this, _fdm.Delete(_entity));
            Close();
        }

        #endregion

        #region EventHandlers

        private void frmBankItem_Load(object sender, EventArgs e)
        {
            try
            {
                fillLookups();
                if (_entity == null)
                {
                    // The index passes the record to edit through currentObj (ShowFormDialog) or
                    // AppHelper.Id; both are cleared so that the next add starts a new record.
                    Guid id = currentObj is Guid ? (Guid)currentObj : AppHelper.Id;
                    currentObj = null;
                    AppHelper.Id = Guid.Empty;
                    beginEdit(id);
                }
                else
                {
                    showEntity();
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void tsItem_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Name)
                {
                    case "btnExit":
                        Close();
                        break;
                    case "btnSave":
                        save();
                        break;
                    case "btnDelete":
                        delete();
                        break;
                    case "btnRefresh":
                        beginEdit(_entity.Id);
                        break;
                    case "btnPrint":
                    case "btnPrintDefault":
                        currentObj = _entity;
                        break;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        #endregion
    }
}
