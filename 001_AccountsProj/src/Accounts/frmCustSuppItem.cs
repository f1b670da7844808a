using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.Accounts;
using FDM.Accounts;

namespace AccountsProj.Accounts
{
    /// <summary>
    /// A customer or supplier: code, names, contact, tax number and credit terms; a new one gets
    /// its ledger account on saving. Opened through ShowForm, or with the id in AppHelper.Id (a new
    /// one under the parent in AppHelper.Obj).
    /// </summary>
    public partial class frmCustSuppItem : AppFormBase
    {
        #region Fields

        private readonly CustomerSupplierFDM _fdm = new CustomerSupplierFDM();
        private CustomerSupplierVO _entity;
        private CustomerSupplierVO _parent;
        private CustomerSupplierVO.Kinds _kind;

        #endregion

        #region Constructor

        public frmCustSuppItem()
        {
            InitializeComponent();
        }

        #endregion

        #region Show

        /// <summary>
        /// Opens the customer or supplier of the given id, or a new one of the kind under the
        /// parent when the id is empty.
        /// </summary>
        public void ShowForm(Guid customerId, CustomerSupplierVO parent, CustomerSupplierVO.Kinds kind, bool isDialog = true)
        {
            _parent = parent;
            _kind = kind;
            beginEdit(customerId);
            OpenForm(this, isDialog);
        }

        #endregion

        #region Functions

        private void fillLookups()
        {
            foreach (object value in Enum.GetValues(typeof(CustomerSupplierVO.Kinds)))
            {
                cmbKind.Properties.Items.Add(value.ToString());
            }
        }

        private void beginEdit(Guid id)
        {
            _entity = id == Guid.Empty ? null : _fdm.GetCustomerSupplierBy(id);
            if (_entity == null)
            {
                _entity = _fdm.GetNewCustSupp(_parent ?? AppHelper.Obj as CustomerSupplierVO, _kind);
            }
            showEntity();
        }

        private void showEntity()
        {
            txtCode.Text = _entity.Code;
            txtName.Text = _entity.LocalName;
            txtEnglishName.Text = _entity.EnglishName;
            cmbKind.SelectedItem = _entity.Kind.ToString();
            txtCellPhone.Text = _entity.CellPhone;
            txtEmail.Text = _entity.Email;
            txtTaxNumber.Text = _entity.TaxNumber;
            txtCreditLimit.Text = _entity.CreditLimit.ToString();
            txtCreditDays.Text = _entity.CreditDays.ToString();
            chkIsActive.Checked = _entity.IsActive;
            txtNote.Text = _entity.Note;
        }

        private void save()
        {
            _entity.Code = txtCode.Text;
            _entity.LocalName = txtName.Text;
            _entity.EnglishName = txtEnglishName.Text;
            if (cmbKind.SelectedIndex >= 0)
            {
                _entity.Kind = (CustomerSupplierVO.Kinds)Enum.GetValues(typeof(CustomerSupplierVO.Kinds)).GetValue(cmbKind.SelectedIndex);
            }
            _entity.CellPhone = txtCellPhone.Text;
            _entity.Email = txtEmail.Text;
            _entity.TaxNumber = txtTaxNumber.Text;
            decimal txtCreditLimitValue;
            decimal.TryParse(txtCreditLimit.Text, out txtCreditLimitValue);
            _entity.CreditLimit = txtCreditLimitValue;
            int txtCreditDaysValue;
            int.TryParse(txtCreditDays.Text, out txtCreditDaysValue);
            _entity.CreditDays = txtCreditDaysValue;
            _entity.IsActive = chkIsActive.Checked;
            _entity.Note = txtNote.Text;
            AppHelper.ShowMessage(this, _fdm.Persist(_entity, _entity.AddAcountByDefault));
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

        private void frmCustSuppItem_Load(object sender, EventArgs e)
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
