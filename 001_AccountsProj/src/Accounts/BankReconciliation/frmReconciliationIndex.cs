/*
 * Lists the reconciliations that match the toolbar search text and a date range, which defaults to
 * the start of the current year through today. Every action that can change data, whether the edit
 * dialog or a delete, ends in refreshGrid, so the grid and the count reload from the store
 * afterwards. The grid layout is restored on load and saved on close, keyed by the form's Name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.BankReconciliation;
using DevExpress.XtraGrid.Columns;
using FDM.BankReconciliation;

namespace AccountsProj.Accounts.BankReconciliation
{
    /// <summary>
    /// The list of bank reconciliations of a period. Add and edit open frmReconciliation, the
    /// edited one's id going through currentObj.
    /// </summary>
    public partial class frmReconciliationIndex : AppFormBase
    {
        #region Fields

        /// <summary>
        /// Holds the last search result; print hands it over through currentObj.
        /// </summary>
        private IList<ReconciliationVO> _list = new List<ReconciliationVO>();
        private readonly ReconciliationFDM _fdm = new ReconciliationFDM();
        /// <summary>
        /// Reused across searches; refreshGrid overwrites Note, From and To every time.
        /// </summary>
        private readonly ReconciliationFDM.Search _search = new ReconciliationFDM.Search();

        #endregion

        #region Constructor

        public frmReconciliationIndex()
        {
            InitializeComponent();
        }

        #endregion

        #region Functions

        /// <summary>
        /// The toolbar item is looked up by the name tbSearch. ToolStripItemCollection returns null
        /// for a missing name, so that item must exist or reading Text throws.
        /// </summary>
        private void refreshGrid()
        {
            _search.Note = tsReconciliation.Items["tbSearch"].Text;
            _search.From = dtFromDate.DateTime;
            _search.To = dtToDate.DateTime;
            _list = _fdm.GetReconciliationBy(_search);
            gcReconciliation.DataSource = _list;
            gvReconciliation.RefreshData();
            lblTotal.Text = (AppHelper.RightToLeft ? "العدد = " : "Count = ") + _list.Count.ToString();
        }

        /// <summary>
        /// Opens the edit form modally, with Add passing Guid.Empty, and reloads the grid once the
        /// dialog closes, so saves and deletes made there show up.
        /// </summary>
        private void reconciliationOpen(Guid id)
        {
            frmReconciliation frm = new frmReconciliation();
            currentObj = id;
            frm.ShowDialog();
            refreshGrid();
        }

        private void reconciliationEdit()
        {
            // With no focused data row (a negative handle), Edit does nothing.
            if (gvReconciliation.FocusedRowHandle < 0)
            {
                return;
            }
            reconciliationOpen(((ReconciliationVO)gvReconciliation.GetRow(gvReconciliation.FocusedRowHandle)).Id);
        }

        /// <summary>
        /// Works on the focused row. When GetResultDialogResultDelete returns true, nothing is
        /// deleted. After a delete the grid and the count reload.
        /// </summary>
        private void reconciliationDelete()
        {
            if (gvReconciliation.FocusedRowHandle < 0)
            {
                return;
            }
            ReconciliationVO reconciliation = (ReconciliationVO)gvReconciliation.GetRow(gvReconciliation.FocusedRowHandle);
            if (AppHelper.GetResultDialogResultDelete(reconciliation.Code))
            {
                return;
            }
            AppHelper.ShowMessage(this, _fdm.ReconciliationDelete(reconciliation.Id));
            refreshGrid();
        }

        /// <summary>
        /// The account column binds the nested path Account.CodeName. The grid is read-only;
        /// changes go through frmReconciliation.
        /// </summary>
        private void createGrid()
        {
            byte visibleIndex = 0;
            gvReconciliation.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Code", FieldName = "Code", Caption = AppHelper.RightToLeft ? "الرقم" : "Number" });
            gvReconciliation.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "ReconciliationDate", FieldName = "ReconciliationDate", Caption = AppHelper.RightToLeft ? "التاريخ" : "Date" });
            gvReconciliation.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Account.CodeName", FieldName = "Account.CodeName", Caption = AppHelper.RightToLeft ? "الحساب" : "Account" });
            gvReconciliation.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "BeginningBalance", FieldName = "BeginningBalance", Caption = AppHelper.RightToLeft ? "الرصيد الافتتاحي" : "Beginning Balance" });
            gvReconciliation.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "EndingBalance", FieldName = "EndingBalance", Caption = AppHelper.RightToLeft ? "الرصيد الختامي" : "Ending Balance" });
            gvReconciliation.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Note", FieldName = "Note", Caption = AppHelper.RightToLeft ? "البيان" : "Note" });
            gvReconciliation.OptionsBehavior.Editable = false;
        }

        #endregion

        #region EventHandlers

        /// <summary>
        /// The dates are set before refreshGrid reads them, and the saved layout is restored only
        /// after createGrid has added the columns it applies to.
        /// </summary>
        private void frmReconciliationIndex_Load(object sender, EventArgs e)
        {
            try
            {
                dtFromDate.DateTime = new DateTime(DateTime.Now.Year, 1, 1);
                dtToDate.DateTime = DateTime.Now.Date;
                createGrid();
                AppHelper.RestoreLayoutFromXml(gvReconciliation, Name);
                refreshGrid();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void frmReconciliationIndex_FormClosing(object sender, FormClosingEventArgs e)
        {
            AppHelper.SaveLayoutToXml(gvReconciliation, Name);
        }

        /// <summary>
        /// Print puts the current result list in currentObj before ShowPrintDefault prints the
        /// grid.
        /// </summary>
        private void tsReconciliation_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Name)
                {
                    case "btnExit":
                        Close();
                        break;
                    case "btnAdd":
                        reconciliationOpen(Guid.Empty);
                        break;
                    case "btnEdit":
                        reconciliationEdit();
                        break;
                    case "btnDelete":
                        reconciliationDelete();
                        break;
                    case "btnRefresh":
                        refreshGrid();
                        break;
                    case "btnPrint":
                    case "btnPrintDefault":
                        currentObj = _list;
                        AppHelper.ShowPrintDefault(gcReconciliation);
                        break;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// A double-click edits the focused row, the same as Edit on the toolbar.
        /// </summary>
        private void gvReconciliation_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                reconciliationEdit();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        #endregion
    }
}
