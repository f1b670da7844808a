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
    /// A customer or supplier, or a group of them: code, names, contact, tax number and credit
    /// terms, its group (a new one is numbered after it) and number; a new group, and a new one
    /// whose settings ask for an account of its own, gets its ledger account on saving. Opened through ShowForm, or with the id in AppHelper.Id (a new
    /// one under the parent in AppHelper.Obj).
    /// </summary>
    public partial class frmCustSuppItem : AppFormBase
    {
        #region Fields

        private readonly CustomerSupplierFDM _fdm = new CustomerSupplierFDM();
        private CustomerSupplierVO _entity;
        private CustomerSupplierVO _parent;
        private CustomerSupplierVO.Kinds _kind;
        private bool _showing;

        #endregion

        #region Constructor

        public frmCustSuppItem()
        {
            InitializeComponent();
            fillLookups();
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
            // In the order of NodeTypes: Sub (a customer or supplier), then Main (a group).
            cmbNodeType.Properties.Items.Add(AppHelper.RightToLeft ? "فرعي" : "Customer / Supplier");
            cmbNodeType.Properties.Items.Add(AppHelper.RightToLeft ? "مجموعة" : "Group");
            lkpParent.Properties.DisplayMember = "Name";
            lkpParent.Properties.ValueMember = "Id";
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
            _showing = true;
            // The groups of the record's kind, but itself.
            lkpParent.Properties.DataSource = _fdm.GetAll(_entity.Kind, CustomerSupplierVO.NodeTypes.Group).Where(o => o.Id != _entity.Id).ToList();
            lkpParent.EditValue = _entity.Parent?.Id;
            cmbNodeType.SelectedIndex = _entity.NodeType == CustomerSupplierVO.NodeTypes.Group ? 1 : 0;
            txtNumber.Text = _entity.Number.ToString();
            _showing = false;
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
            int number;
            int.TryParse(txtNumber.Text, out number);
            _entity.Number = number;
            _entity.NodeType = cmbNodeType.SelectedIndex == 1 ? CustomerSupplierVO.NodeTypes.Group : CustomerSupplierVO.NodeTypes.Sub;
            _entity.Parent = lkpParent.GetSelectedDataRow() as CustomerSupplierVO;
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

        /// <summary>A new record chosen into another group takes the next number of that group.</summary>
        private void lkpParent_EditValueChanged(object sender, EventArgs e)
        {
            if (_showing || _entity == null || _entity.Id != Guid.Empty)
            {
                return;
            }
            try
            {
                _entity.Parent = lkpParent.GetSelectedDataRow() as CustomerSupplierVO;
                _fdm.GetCustomerSupplierCode(ref _entity);
                txtNumber.Text = _entity.Number.ToString();
                txtCode.Text = _entity.Code;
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
