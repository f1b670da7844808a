/*
 * Lists leases filtered by a From–To period on the contract date and, unless the form is in report
 * mode, lets the user add, open or delete them. Load fixes the search to contract dates, seeds the
 * date boxes from the search's own From and To, hides Add and Delete in report mode, builds the
 * columns and loads the list. Every reload copies the date boxes and the tbSearch text back into
 * the same _search object. Editing happens in frmLeaseItem, which is handed the lease through the
 * shared AppHelper.Id, and a reload follows when it closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.CommonMethods;
using DevExpress.XtraGrid.Columns;
using Data.VO.RealEstate;
using FDM.RealEstate;

namespace RealEstateApp.Leases
{
    /// <summary>
    /// Leases contracted in the chosen period. In report mode (IsReport) the list only shows; otherwise
    /// Add, Edit and Delete open or remove a lease through frmLeaseItem, which reads AppHelper.Id.
    /// </summary>
    public partial class frmLeaseList : AppFormBase
    {
        /// <summary>
        /// Set by the menu before the list opens: true shows the list as a report only.
        /// </summary>
        public static bool IsReport;
        LeaseFDM _fdm = new LeaseFDM();
        /// <summary>
        /// Kept for the life of the form: DateSearch is set once in Load, while From, To and Code
        /// are overwritten on every refreshGrid.
        /// </summary>
        LeaseFDM.Search _search = new LeaseFDM.Search();
        IList<LeaseVO> _list = new List<LeaseVO>();

        public frmLeaseList()
        {
            InitializeComponent();
        }

        private void frmLeaseList_Load(object sender, EventArgs e)
        {
            try
            {
                // The period boxes filter on the contract date.
                _search.DateSearch = LeaseVO.DateSearch.ContractDate;
                // The boxes start from the defaults of a new Search; from then on the boxes are
                // the source and refreshGrid copies them back.
                dtFrom.Value = _search.From;
                dtTo.Value = _search.To;
                // Because IsReport is static, the value set last applies to every list opened
                // after it; Edit stays visible in both modes.
                tsMain.Items["btnAdd"].Visible = !IsReport;
                tsMain.Items["btnDelete"].Visible = !IsReport;
                createGrid();
                gvMain.OptionsBehavior.Editable = false;
                refreshGrid();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void createGrid()
        {
            addColumn("Code", HelperName.Code);
            addColumn("ContractDate", HelperName.Date);
            addColumn("StartDate", HelperName.StartDate);
            addColumn("EndDate", HelperName.EndDate);
            // Dotted field names read a property of a nested object on each row, such as the
            // unit's Name or the tenant's Name.
            addColumn("RealEstateUnit.Name", "Unit");
            addColumn("Tenant.Name", HelperName.Client);
            addColumn("RentalValue", HelperName.Amount);
            addColumn("StatusDescription", HelperName.Status);
        }

        private void addColumn(string fieldName, string caption)
        {
            GridColumn col = new GridColumn();
            col.Name = fieldName;
            col.FieldName = fieldName;
            col.Caption = caption;
            col.VisibleIndex = gvMain.Columns.Count;
            gvMain.Columns.Add(col);
        }

        private void refreshGrid()
        {
            _search.From = dtFrom.Value;
            _search.To = dtTo.Value;
            _search.Code = tsMain.Items["tbSearch"].Text;
            _list = _fdm.GetLeaseReportBy(_search);
            gcMain.DataSource = _list;
            gvMain.RefreshData();
        }

        private void tsMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Name)
                {
                    case "btnExit":
                        Close();
                        break;
                    case "btnAdd":
                        // An empty AppHelper.Id before opening frmLeaseItem marks the add case;
                        // the list reloads after the dialog returns so a saved lease shows.
                        AppHelper.Id = Guid.Empty;
                        ShowFormDialog<frmLeaseItem>();
                        refreshGrid();
                        break;
                    case "btnEdit":
                        openFocused();
                        break;
                    case "btnDelete":
                        if (gvMain.FocusedRowHandle < 0) return;
                        // The grid row is used only for its Id: the lease is fetched again through
                        // GetLeaseBy, and that fetched object is what Delete receives; its
                        // returned message is shown before the reload.
                        LeaseVO lease = _fdm.GetLeaseBy(((LeaseVO)gvMain.GetRow(gvMain.FocusedRowHandle)).Id);
                        AppHelper.ShowMessage(this, _fdm.Delete(lease));
                        refreshGrid();
                        break;
                    case "btnRefresh":
                        refreshGrid();
                        break;
                    case "btnPrint":
                        // Only hands the loaded list to the base form's currentObj.
                        currentObj = _list;
                        break;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void openFocused()
        {
            // With no data row focused, nothing opens and the shared Id is left untouched.
            if (gvMain.FocusedRowHandle < 0) return;
            AppHelper.Id = ((LeaseVO)gvMain.GetRow(gvMain.FocusedRowHandle)).Id;
            ShowFormDialog<frmLeaseItem>();
            // Clears the shared Id once the dialog returns so a later Add or open does not pick up
            // this lease's Id.
            AppHelper.Id = Guid.Empty;
            refreshGrid();
        }

        private void gcMain_DoubleClick(object sender, EventArgs e)
        {
            openFocused();
        }
    }
}
