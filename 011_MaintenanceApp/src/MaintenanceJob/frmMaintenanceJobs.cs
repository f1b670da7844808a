/*
 * Lists maintenance jobs matching a date range and a code typed into the toolbar's tbSearch box,
 * in a read-only grid. _search carries the criteria between refreshes. Load fills the date pickers
 * from its defaults, and refreshGrid writes the pickers and search text back into it before asking
 * MaintenanceJobFDM for matching jobs. Edit, double-click and Add open frmMaintenanceJob. Delete
 * reloads the focused job by Id, deletes it, then queries again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.CommonMethods;
using DevExpress.XtraGrid.Columns;
using Data.VO.Maintenance;
using FDM.Maintenance;

namespace MaintenanceApp.MaintenanceJob
{
    /// <summary>
    /// Maintenance jobs received in the chosen period; Add and Edit open frmMaintenanceJob.
    /// </summary>
    public partial class frmMaintenanceJobs : AppFormBase
    {
        MaintenanceJobFDM _fdm = new MaintenanceJobFDM();
        MaintenanceJobFDM.Search _search = new MaintenanceJobFDM.Search();
        /// <summary>
        /// The grid's data source, and also what Print hands to currentObj.
        /// </summary>
        IList<MaintenanceJobVO> _list = new List<MaintenanceJobVO>();

        public frmMaintenanceJobs()
        {
            InitializeComponent();
        }

        private void frmMaintenanceJobs_Load(object sender, EventArgs e)
        {
            try
            {
                dtFrom.Value = _search.From;
                dtTo.Value = _search.To;
                createGrid();
                // The grid is view-only; jobs are changed through frmMaintenanceJob.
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
            // Binding paths into MaintenanceJobVO; the customer, element and model columns show
            // the linked object's name.
            addColumn("Code", HelperName.Code);
            addColumn("ReceivedDate", HelperName.Date);
            addColumn("Customer.Name", HelperName.Client);
            addColumn("MaintenanceElement.Name", HelperName.MaintenanceElement);
            addColumn("MaintenanceModel.Name", HelperName.Model);
            addColumn("Status", HelperName.Status);
            addColumn("Note", HelperName.Note);
        }

        private void addColumn(string fieldName, string caption)
        {
            GridColumn col = new GridColumn();
            col.Name = fieldName;
            col.FieldName = fieldName;
            col.Caption = caption;
            // Each column goes after those already added, so the call order in createGrid is the
            // display order.
            col.VisibleIndex = gvMain.Columns.Count;
            gvMain.Columns.Add(col);
        }

        private void refreshGrid()
        {
            // Criteria are read from the controls on every refresh, so the query always uses what
            // is on screen.
            _search.From = dtFrom.Value;
            _search.To = dtTo.Value;
            _search.Code = tsMain.Items["tbSearch"].Text;
            _list = _fdm.GetMaintenanceJobsBy(_search);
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
                        // With no property and an empty property id, ShowForm falls back to the
                        // default job property for the new job.
                        new frmMaintenanceJob().ShowForm(Guid.Empty, null, Guid.Empty);
                        break;
                    case "btnEdit":
                        openFocused();
                        break;
                    case "btnDelete":
                        if (gvMain.FocusedRowHandle < 0) return;
                        // The row is fetched again by Id, so Delete receives the job as
                        // GetMaintenanceJobById returns it, not the list's row object.
                        MaintenanceJobVO job = _fdm.GetMaintenanceJobById(((MaintenanceJobVO)gvMain.GetRow(gvMain.FocusedRowHandle)).Id);
                        AppHelper.ShowMessage(this, _fdm.Delete(job));
                        refreshGrid();
                        break;
                    case "btnRefresh":
                        refreshGrid();
                        break;
                    case "btnPrint":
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
            // Without a focused data row nothing opens; otherwise the job opens by Id in a
            // separate, non-dialog frmMaintenanceJob.
            if (gvMain.FocusedRowHandle < 0) return;
            new frmMaintenanceJob().ShowForm(((MaintenanceJobVO)gvMain.GetRow(gvMain.FocusedRowHandle)).Id);
        }

        private void gcMain_DoubleClick(object sender, EventArgs e)
        {
            openFocused();
        }
    }
}
