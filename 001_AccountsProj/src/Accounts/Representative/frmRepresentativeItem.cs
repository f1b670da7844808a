using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.Accounts;
using Data.VO.Accounts.Representative;
using FDM.Accounts;
using FDM.Accounts.Representative;

namespace AccountsProj.Accounts.Representative
{
    /// <summary>
    /// A sales representative: code, name, group and the customer it serves. Opened by the
    /// representative list (a new one under the group in AppHelper.Obj, or the one in
    /// AppHelper.Id) and by the selection forms, which set CustomerSupplier.
    /// </summary>
    public partial class frmRepresentativeItem : AppFormBase
    {
        #region Fields

        private readonly RepresentativeFDM _fdm = new RepresentativeFDM();
        private RepresentativeVO _entity;

        /// <summary>
        /// The customer a new representative is made for, set by the selection forms before the
        /// dialog opens.
        /// </summary>
        public CustomerSupplierVO CustomerSupplier { get; set; }

        #endregion

        #region Constructor

        public frmRepresentativeItem()
        {
            InitializeComponent();
        }

        #endregion

        #region Functions

        private void fillLookups()
        {
            lkpParent.Properties.DataSource = _fdm.GetAll(AccountVO.NodeTypes.Main);
            lkpParent.Properties.DisplayMember = "Name";
            lkpParent.Properties.ValueMember = "Id";
            lkpCustomerSupplier.Properties.DataSource = new AccountFDM().GetCustomerSuppliersBy("", CustomerSupplierVO.Kinds.Customer, CustomerSupplierVO.NodeTypes.Sub, Guid.Empty);
            lkpCustomerSupplier.Properties.DisplayMember = "Name";
            lkpCustomerSupplier.Properties.ValueMember = "Id";
        }

        private void beginEdit(Guid id)
        {
            _entity = id == Guid.Empty ? null : _fdm.GetRepresentativeBy(id);
            if (_entity == null)
            {
                _entity = _fdm.GetNewRepresentative(AppHelper.Obj as RepresentativeVO);
                _entity.CustomerSupplier = CustomerSupplier;
            }
            showEntity();
        }

        private void showEntity()
        {
            txtCode.Text = _entity.Code;
            txtName.Text = _entity.LocalName;
            txtEnglishName.Text = _entity.EnglishName;
            txtIdNumber.Text = _entity.IdNumber;
            lkpParent.EditValue = _entity.Parent?.Id;
            lkpCustomerSupplier.EditValue = _entity.CustomerSupplier?.Id;
            txtNote.Text = _entity.Note;
        }

        private void save()
        {
            _entity.Code = txtCode.Text;
            _entity.LocalName = txtName.Text;
            _entity.EnglishName = txtEnglishName.Text;
            _entity.IdNumber = txtIdNumber.Text;
            _entity.Parent = lkpParent.GetSelectedDataRow() as RepresentativeVO;
            _entity.CustomerSupplier = lkpCustomerSupplier.GetSelectedDataRow() as CustomerSupplierVO;
            // One without a group is a group itself (the list's tree); one in a group is listed in its grid.
            _entity.NodeType = _entity.Parent == null ? AccountVO.NodeTypes.Main : AccountVO.NodeTypes.Sub;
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
            AppHelper.ShowMessage(this, _fdm.Delete(_entity.Id));
            Close();
        }

        #endregion

        #region EventHandlers

        private void frmRepresentativeItem_Load(object sender, EventArgs e)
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
