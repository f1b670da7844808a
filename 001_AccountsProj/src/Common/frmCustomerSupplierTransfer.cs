/*
 * Lists the members of one customer or supplier category so that some can be marked and moved to
 * another category. FormShow stores the kind in _kind for later reloads and fills both category
 * lookups with the main nodes of that kind. It then picks the source category, loads its members
 * into _list and shows the dialog modally. Changing the source category or finishing a transfer
 * reloads _list through refreshGrid. Marks live on the rows of _list; because the grid itself is
 * read-only, only btnMark and FormShow's preselection change them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.Accounts;
using DevExpress.XtraGrid.Columns;
using FDM.Accounts;

namespace AccountsProj.Common
{
    /// <summary>
    /// Moves customers (or suppliers) from one category to another: the members of the "from"
    /// category are listed, the ones ticked for transfer go to the "to" category with their
    /// documents (CustomerSupplierFDM.Transfer).
    /// </summary>
    public partial class frmCustomerSupplierTransfer : AppFormBase
    {
        #region Fields

        private readonly CustomerSupplierFDM _fdm = new CustomerSupplierFDM();
        /// <summary>
        /// Set by FormShow and reused by every refreshGrid call to load members of the same kind.
        /// </summary>
        private CustomerSupplierVO.Kinds _kind;
        private IList<CustomerSupplierVO> _list = new List<CustomerSupplierVO>();

        #endregion

        #region Constructor

        public frmCustomerSupplierTransfer()
        {
            InitializeComponent();
        }

        #endregion

        #region Show

        /// <summary>
        /// Opens the transfer from the given category; the given customer, when there is one, is
        /// ticked for transfer.
        /// </summary>
        public void FormShow(CustomerSupplierVO.Kinds kind, CustomerSupplierVO fromCategory, CustomerSupplierVO customerSupplier)
        {
            try
            {
                _kind = kind;
                IList<CustomerSupplierVO> categories = _fdm.GetAll(kind, CustomerSupplierVO.NodeTypes.Main);
                setLookup(lkpFromCategory, categories);
                // ToList gives the second lookup a separate list object holding the same
                // categories.
                setLookup(lkpToCategory, categories.ToList());
                createGrid();
                // A null category leaves the source empty, so the grid shows no rows.
                lkpFromCategory.EditValue = fromCategory?.Id;
                // The preselection has to come after this call, because refreshGrid replaces
                // _list.
                refreshGrid();
                if (customerSupplier != null)
                {
                    // Found by Id among the loaded members; a customer outside the source category
                    // is not marked.
                    CustomerSupplierVO row = _list.FirstOrDefault(o => o.Id == customerSupplier.Id);
                    if (row != null)
                    {
                        row.IsToTransfer = true;
                        gvCustomerSupplier.RefreshData();
                    }
                }
                ShowDialog();
            }
            catch (Exception ex)
            {
                // Errors here go to the ShowException overload that takes no form.
                AppHelper.ShowException(ex);
            }
        }

        #endregion

        #region Functions

        private static void setLookup(DevExpress.XtraEditors.LookUpEdit lookUp, object dataSource)
        {
            lookUp.Properties.DataSource = dataSource;
            // The lookups show each category's Name and keep its Id as EditValue, which is why
            // FormShow sets EditValue to an Id.
            lookUp.Properties.DisplayMember = "Name";
            lookUp.Properties.ValueMember = "Id";
        }

        private void refreshGrid()
        {
            CustomerSupplierVO fromCategory = lkpFromCategory.GetSelectedDataRow() as CustomerSupplierVO;
            // All sub nodes of the kind are loaded and filtered here by parent Id. With source
            // category Id 5, only members whose Parent.Id is 5 are kept. Members with no Parent
            // never show, and no source category gives an empty list.
            _list = fromCategory == null
                ? new List<CustomerSupplierVO>()
                : _fdm.GetAll(_kind, CustomerSupplierVO.NodeTypes.Sub).Where(o => o.Parent != null && o.Parent.Id == fromCategory.Id).ToList();
            gcCustomerSupplier.DataSource = _list;
            gvCustomerSupplier.RefreshData();
        }

        private void createGrid()
        {
            byte visibleIndex = 0;
            gvCustomerSupplier.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "IsToTransfer", FieldName = "IsToTransfer", Caption = AppHelper.RightToLeft ? "نقل" : "Transfer" });
            gvCustomerSupplier.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Code", FieldName = "Code", Caption = AppHelper.RightToLeft ? "الكود" : "Code" });
            gvCustomerSupplier.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Name", FieldName = "Name", Caption = AppHelper.RightToLeft ? "الاسم" : "Name" });
            // Cells are read-only, so the transfer tick changes only through btnMark.
            gvCustomerSupplier.OptionsBehavior.Editable = false;
        }

        #endregion

        #region EventHandlers

        private void lkpFromCategory_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                refreshGrid();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void btnMark_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, so there is nothing to toggle.
            if (gvCustomerSupplier.FocusedRowHandle < 0)
            {
                return;
            }
            CustomerSupplierVO row = (CustomerSupplierVO)gvCustomerSupplier.GetRow(gvCustomerSupplier.FocusedRowHandle);
            // This is a toggle: pressing twice on the same row leaves it unmarked again.
            row.IsToTransfer = !row.IsToTransfer;
            gvCustomerSupplier.RefreshData();
        }

        private void btnTransfer_Click(object sender, EventArgs e)
        {
            try
            {
                // The whole _list goes to Transfer together with both categories; a lookup with
                // nothing chosen passes null. The returned result is shown as a message.
                AppHelper.ShowMessage(this, _fdm.Transfer(_list, lkpFromCategory.GetSelectedDataRow() as CustomerSupplierVO, lkpToCategory.GetSelectedDataRow() as CustomerSupplierVO));
                // _list is then replaced by what GetAll now returns for the source category.
                refreshGrid();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        #endregion
    }
}
