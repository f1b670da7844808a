/*
 * Lists financial-year records of one kind in a read-only grid and drives add, edit, delete,
 * refresh and print from a toolstrip. The kind given to the constructor filters the list fetched
 * by RefreshGrid, is passed on to the edit form, and decides whether the IsCurrent column shows.
 * Load builds the columns in code before the first RefreshGrid, since the designer adds none. Add
 * and edit open a modal frmFinancialYear and reload the grid once it closes; delete sends the
 * focused row to _fdm and shows the message it returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Data.VO.Settings;

namespace Settings.General
{
    public partial class ucFinancialYearIndex : UserControl
    {
        /// <summary>
        /// Fixed at construction; every fetch and every edit form uses it.
        /// </summary>
        FinancialYearVO.Kinds _kind;
        /// <summary>
        /// Data access shared by RefreshGrid and the delete branch.
        /// </summary>
        FDM.Settings.SettingsFDM _fdm = new FDM.Settings.SettingsFDM();

        public ucFinancialYearIndex(FinancialYearVO.Kinds Kind)
        {
            InitializeComponent();
            this._kind = Kind;
        }

        private void ucFinancialYearIndex_Load(object sender, EventArgs e)
        {
            CreateGridRecurring();
            RefreshGrid();

            // The Exit item is hidden, so the control is not closed from its own toolbar.
            this.tsFinancialYear.Items["btnExit"].Visible = false;
           
        }

        /// <summary>
        /// Runs once from Load, before any data is bound; each FieldName must match a
        /// FinancialYearVO property for its column to show data.
        /// </summary>
        private void CreateGridRecurring()
        {
            DevExpress.XtraGrid.Columns.GridColumn gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            // All five columns share VisibleIndex 1, so their on-screen order is left to the grid
            // as each is added rather than set by distinct indexes.
            gridColumn.VisibleIndex = 1;
            gridColumn.Name = "Code";
            gridColumn.FieldName = "Code";
            // Per-column AllowEdit is set on Code and Name, but the view-wide Editable = false
            // below makes the whole grid read-only.
            gridColumn.OptionsColumn.AllowEdit = false;
            this.gvFinancialYear.Columns.Add(gridColumn);

            gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn.VisibleIndex = 1;
            gridColumn.Name = "Name";
            gridColumn.FieldName = "Name";
            gridColumn.OptionsColumn.AllowEdit = false;
            this.gvFinancialYear.Columns.Add(gridColumn);

            gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn.VisibleIndex = 1;
            gridColumn.Name = "FinancialYearStart";
            gridColumn.FieldName = "FinancialYearStart";
            this.gvFinancialYear.Columns.Add(gridColumn);

            gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn.VisibleIndex = 1;
            gridColumn.Name = "FinancialYearEnd";
            gridColumn.FieldName = "FinancialYearEnd";
            this.gvFinancialYear.Columns.Add(gridColumn);

            gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn.VisibleIndex = 1;
            gridColumn.Name = "IsCurrent";
            gridColumn.FieldName = "IsCurrent";
            // Only the FinancialYear kind shows IsCurrent; for other kinds the column exists but
            // stays hidden.
            gridColumn.Visible = _kind == FinancialYearVO.Kinds.FinancialYear;
            this.gvFinancialYear.Columns.Add(gridColumn);


            // English captions when RightToLeft is false, Arabic otherwise; in the English branch
            // IsCurrent keeps its default caption.
            if (AppServer.AppCode.AppHelper.RightToLeft == false)
            {
                this.gvFinancialYear.Columns["FinancialYearStart"].Caption = "Start";
                this.gvFinancialYear.Columns["FinancialYearEnd"].Caption = "End";
                this.gvFinancialYear.Columns["Name"].Caption = "Name";
                this.gvFinancialYear.Columns["Code"].Caption = "Code";
            }
            else
            {
                this.gvFinancialYear.Columns["FinancialYearStart"].Caption = "البداية";
                this.gvFinancialYear.Columns["FinancialYearEnd"].Caption = "النهاية";
                this.gvFinancialYear.Columns["Name"].Caption = "الاسم";
                this.gvFinancialYear.Columns["Code"].Caption = "الكود";
                this.gvFinancialYear.Columns["IsCurrent"].Caption = "السنة الحالية";
            }

            this.gvFinancialYear.OptionsBehavior.Editable = false;
           
            // The auto-filter row lets users filter each column in place.
            this.gvFinancialYear.OptionsView.ShowAutoFilterRow = true;
            this.gvFinancialYear.OptionsView.ShowGroupPanel = false;
        }

        private void tsFinancialYear_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatch is by item Name, so toolbar items must keep these names; any other name
            // does nothing.
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Hide();
                    this.Dispose();
                    break;
                case "btnAdd":
                    // The grid reloads after the modal form closes, whether or not anything was
                    // saved.
                    financialYearAdd();
                    RefreshGrid();
                    break;
                case "btnEdit":
                    financialYearEdit();
                    RefreshGrid();
                    break;
                case "btnDelete":
                    try
                    {
                        FinancialYearVO _financialYear = (FinancialYearVO)this.gvFinancialYear.GetRow(gvFinancialYear.FocusedRowHandle);

                        // The text returned by _fdm is shown as-is; any exception goes to
                        // ShowException, which skips the refresh.
                        string _result = _fdm.Delete(_financialYear);

                        // Parent as Form yields null when the parent is not a Form.
                        AppServer.AppCode.AppHelper.ShowMessage(this.Parent as Form, _result);

                        RefreshGrid();
                    }
                    catch (Exception ex)
                    {
                        AppServer.AppCode.AppHelper.ShowException(this.Parent as Form, ex);
                    }
                    break;
                case "btnRefresh":
                    RefreshGrid();
                    break;
                case "btnPrint":
                    // Both print items call the same ShowPrintDefault on the grid control.
                    AppServer.AppCode.AppHelper.ShowPrintDefault(this.gcFinancialYear);
                    break;
                case "btnPrintDefault":
                    AppServer.AppCode.AppHelper.ShowPrintDefault(this.gcFinancialYear);
                    break;

            }
        }

        private void financialYearEdit()
        {
            // A negative handle means no focused data row, so nothing opens.
            if (gvFinancialYear.FocusedRowHandle >= 0)
            {
                // The form gets the record Id and the kind; it is disposed after ShowDialog
                // returns, since WinForms does not dispose a modal form on close.
                frmFinancialYear _frmFinancialYear = new frmFinancialYear(((FinancialYearVO)this.gvFinancialYear.GetRow(gvFinancialYear.FocusedRowHandle)).Id, this._kind);
                _frmFinancialYear.ShowDialog();
                _frmFinancialYear.Dispose();

            }

        }
        private void financialYearAdd()
        {
            // Guid.Empty is passed where edit passes a real record Id.
            frmFinancialYear _frmFinancialYear = new frmFinancialYear(Guid.Empty, this._kind);
            _frmFinancialYear.ShowDialog();
            _frmFinancialYear.Dispose();
        }

        private void RefreshGrid()
        {
            // Fetches every record of _kind; assigning the new list replaces the previous binding,
            // and RefreshData redraws the view.
            IList<FinancialYearVO> _list =  _fdm.GetFinancialYearAll(this._kind);


            this.gcFinancialYear.DataSource = _list;

            this.gvFinancialYear.RefreshData();
        }

        private void ucFinancialYearIndex_Leave(object sender, EventArgs e)
        {

        }

        
    }
}
