using Data.CommonMethods;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace AppServer.XtraGrid
{
    /// <summary>
    /// Shared grid set-ups: report settings, row numbers, read-only columns, lookup columns and
    /// the column sets of the payment, cheque, document and manufacturing grids.
    /// </summary>
    public static class GridHelper
    {
        /// <summary>
        /// Names the lookup column that AddSearchLookUpEdit adds (the repository item is named
        /// after the kind).
        /// </summary>
        public enum GridViewKinds
        {
            Branch,
            OrderProperty,
            CostCenter,
            Project,
            Invoice,
            ProjectInvoice,
            PricePlan,
            MaintenanceKind,
            MaintenanceDefective,
            MaintenancePart,
            MaintenanceStage
        }

        #region Settings

        /// <summary>
        /// Read-only report grid with the auto filter row and the footer. showGroupPanel shows the
        /// group panel; showFindPanel allows the find panel.
        /// </summary>
        public static void ReportSetting(GridView gridView, bool showGroupPanel = true, bool showFindPanel = true)
        {
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsView.ShowAutoFilterRow = true;
            gridView.OptionsView.ShowFooter = true;
            gridView.OptionsView.ShowGroupPanel = showGroupPanel;
            gridView.OptionsFind.AllowFindPanel = showFindPanel;
            gridView.OptionsView.EnableAppearanceEvenRow = true;
            gridView.OptionsView.EnableAppearanceOddRow = true;
        }

        /// <summary>
        /// Writes the row number (1-based) in the row indicator.
        /// </summary>
        public static void ShowRowNumber(GridView gridView)
        {
            gridView.OptionsView.ShowIndicator = true;
            gridView.CustomDrawRowIndicator -= gridView_CustomDrawRowIndicator;
            gridView.CustomDrawRowIndicator += gridView_CustomDrawRowIndicator;
        }

        private static void gridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.RowHandle >= 0)
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
        }

        /// <summary>
        /// The columns that allow no editing become read-only; editable columns stay editable.
        /// </summary>
        public static void SetColumnsReadOnly(GridView gridView)
        {
            foreach (GridColumn column in gridView.Columns)
                column.OptionsColumn.ReadOnly = !column.OptionsColumn.AllowEdit;
        }

        /// <summary>
        /// Refreshes the rows and keeps the focused row where it was.
        /// </summary>
        public static void RefreshData_RowFixed(GridView gridView)
        {
            int rowHandle = gridView.FocusedRowHandle;
            gridView.RefreshData();
            if (rowHandle >= 0 && rowHandle < gridView.RowCount)
                gridView.FocusedRowHandle = rowHandle;
        }

        /// <summary>
        /// The field names of the visible columns, in their visible order.
        /// </summary>
        public static List<string> GetFieldNames(this GridView gridView)
        {
            return gridView.Columns.Cast<GridColumn>()
                .Where(o => o.Visible && !string.IsNullOrEmpty(o.FieldName))
                .OrderBy(o => o.VisibleIndex)
                .Select(o => o.FieldName)
                .ToList();
        }

        /// <summary>
        /// The rows the view shows (after its filter), in the view's order.
        /// </summary>
        public static IList<T> GetVisibleRows<T>(this GridView gridView)
        {
            var rows = new List<T>();
            for (int rowHandle = 0; rowHandle < gridView.RowCount; rowHandle++)
            {
                object row = gridView.GetRow(rowHandle);
                if (row is T) rows.Add((T)row);
            }
            return rows;
        }

        /// <summary>
        /// The pivot grid fits its columns to their content and scrolls its whole control.
        /// </summary>
        public static void SetPivotGridControlAppearance(ref PivotGridControl pivotGridControl)
        {
            pivotGridControl.OptionsBehavior.BestFitMode = true;
            pivotGridControl.OptionsBehavior.HorizontalScrolling = PivotGridScrolling.Control;
        }

        /// <summary>
        /// Lets the user drag a row to another place: the item moves in the grid's data source
        /// list.
        /// </summary>
        public static void RowMovingByMouse(this GridView gridView, IContainer components)
        {
            int downRowHandle = GridControl.InvalidRowHandle;
            gridView.MouseDown += (s, e) =>
            {
                downRowHandle = gridView.CalcHitInfo(e.Location).RowHandle;
            };
            gridView.MouseMove += (s, e) =>
            {
                if (e.Button != MouseButtons.Left || downRowHandle < 0) return;
                int overRowHandle = gridView.CalcHitInfo(e.Location).RowHandle;
                if (overRowHandle < 0 || overRowHandle == downRowHandle) return;
                var list = gridView.GridControl?.DataSource as IList;
                if (list == null || list.IsReadOnly || list.IsFixedSize) return;
                int from = gridView.GetDataSourceRowIndex(downRowHandle);
                int to = gridView.GetDataSourceRowIndex(overRowHandle);
                if (from < 0 || to < 0) return;
                object row = list[from];
                list.RemoveAt(from);
                list.Insert(to, row);
                gridView.RefreshData();
                gridView.FocusedRowHandle = overRowHandle;
                downRowHandle = overRowHandle;
            };
        }

        #endregion

        #region Lookup Columns

        /// <summary>
        /// Adds a lookup column on fieldName's Id listing dataSource by Name. allowEdit decides whether
        /// the user may change it; caption is the header (the kind's name when empty).
        /// </summary>
        public static GridColumn AddSearchLookUpEdit(GridView gridView, GridViewKinds kind, object dataSource, string fieldName, int visibleIndex, DefaultBoolean allowEdit, string caption)
        {
            var lookUp = new RepositoryItemLookUpEdit
            {
                Name = "rep" + kind,
                DataSource = dataSource,
                DisplayMember = "Name",
                ValueMember = "Id",
                NullText = string.Empty
            };
            gridView.GridControl?.RepositoryItems.Add(lookUp);

            var column = new GridColumn
            {
                Name = fieldName,
                FieldName = fieldName + ".Id",
                Caption = string.IsNullOrEmpty(caption) ? kind.ToString() : caption,
                ColumnEdit = lookUp,
                VisibleIndex = visibleIndex
            };
            column.OptionsColumn.AllowEdit = allowEdit != DefaultBoolean.False;
            gridView.Columns.Add(column);
            return column;
        }

        /// <summary>
        /// Shows the enum field fieldName through a lookup of the enum's values.
        /// </summary>
        public static void AddEnumLookUpEdit(GridView gridView, string fieldName, Type enumType, ref GridControl gridControl)
        {
            var lookUp = new RepositoryItemLookUpEdit
            {
                Name = "rep" + enumType.Name,
                DataSource = Enum.GetValues(enumType).Cast<object>().Select(o => new { Value = o, Name = o.ToString() }).ToList(),
                DisplayMember = "Name",
                ValueMember = "Value",
                NullText = string.Empty
            };
            gridControl.RepositoryItems.Add(lookUp);

            var column = gridView.Columns.Cast<GridColumn>().FirstOrDefault(o => o.FieldName == fieldName);
            if (column != null) column.ColumnEdit = lookUp;
        }

        #endregion

        #region Grids

        /// <summary>
        /// The payments (vouchers) of a lease or an enrollment.
        /// </summary>
        public static void createPaymentGrid(ref GridView gridView)
        {
            gridView.Columns.Clear();
            int i = 0;
            gridView.Columns.Add(new GridColumn { Name = "Number", FieldName = "Number", Caption = HelperName.Number, VisibleIndex = i++ });
            gridView.Columns.Add(new GridColumn { Name = "VoucherDate", FieldName = "VoucherDate", Caption = HelperName.Date, VisibleIndex = i++ });
            gridView.Columns.Add(new GridColumn { Name = "LocalTotal", FieldName = "LocalTotal", Caption = HelperName.Amount, VisibleIndex = i++ });
            gridView.Columns.Add(new GridColumn { Name = "Note", FieldName = "Note", Caption = HelperName.Note, VisibleIndex = i++ });
            ReportSetting(gridView, false, false);
            SetColumnsReadOnly(gridView);
        }

        /// <summary>
        /// The cheques of a lease or an enrollment.
        /// </summary>
        public static void createVoucherChequeGrid(ref GridView gridView)
        {
            gridView.Columns.Clear();
            int i = 0;
            gridView.Columns.Add(new GridColumn { Name = "Number", FieldName = "Number", Caption = HelperName.Number, VisibleIndex = i++ });
            gridView.Columns.Add(new GridColumn { Name = "ChequeNumber", FieldName = "ChequeNumber", Caption = HelperName.Document, VisibleIndex = i++ });
            gridView.Columns.Add(new GridColumn { Name = "ChequeDate", FieldName = "ChequeDate", Caption = HelperName.Date, VisibleIndex = i++ });
            gridView.Columns.Add(new GridColumn { Name = "BankName", FieldName = "BankName", Caption = HelperName.Name, VisibleIndex = i++ });
            gridView.Columns.Add(new GridColumn { Name = "MainAmount", FieldName = "MainAmount", Caption = HelperName.Amount, VisibleIndex = i++ });
            gridView.Columns.Add(new GridColumn { Name = "chequeStatus", FieldName = "chequeStatus", Caption = HelperName.Status, VisibleIndex = i++ });
            ReportSetting(gridView, false, false);
            SetColumnsReadOnly(gridView);
        }

        /// <summary>
        /// The documents of an employee.
        /// </summary>
        public static void CreateDocumentGrid(GridView gridView)
        {
            gridView.Columns.Clear();
            int i = 0;
            gridView.Columns.Add(new GridColumn { Name = "Code", FieldName = "Code", Caption = HelperName.Code, VisibleIndex = i++ });
            gridView.Columns.Add(new GridColumn { Name = "Name", FieldName = "Name", Caption = HelperName.Name, VisibleIndex = i++ });
            gridView.Columns.Add(new GridColumn { Name = "DocumentCode", FieldName = "DocumentCode", Caption = HelperName.Document, VisibleIndex = i++ });
            gridView.Columns.Add(new GridColumn { Name = "IssueDate", FieldName = "IssueDate", Caption = HelperName.Date, VisibleIndex = i++ });
            gridView.Columns.Add(new GridColumn { Name = "ExpiryDate", FieldName = "ExpiryDate", Caption = HelperName.ExpiryDate, VisibleIndex = i++ });
            gridView.Columns.Add(new GridColumn { Name = "Status", FieldName = "Status", Caption = HelperName.Status, VisibleIndex = i++ });
            gridView.Columns.Add(new GridColumn { Name = "Note", FieldName = "Note", Caption = HelperName.Note, VisibleIndex = i++ });
            ReportSetting(gridView, false, false);
        }

        /// <summary>
        /// The manufacturing properties list.
        /// </summary>
        public static void Create_ManufacturingProperties_Grid(GridView gridView)
        {
            gridView.Columns.Clear();
            int i = 0;
            gridView.Columns.Add(new GridColumn { Name = "Code", FieldName = "Code", Caption = HelperName.Code, VisibleIndex = i++ });
            gridView.Columns.Add(new GridColumn { Name = "Number", FieldName = "Number", Caption = HelperName.Number, VisibleIndex = i++ });
            gridView.Columns.Add(new GridColumn { Name = "Name", FieldName = "Name", Caption = HelperName.Name, VisibleIndex = i++ });
            gridView.Columns.Add(new GridColumn { Name = "IsDefault", FieldName = "IsDefault", Caption = HelperName.Kind, VisibleIndex = i++ });
            ReportSetting(gridView, false, false);
        }

        #endregion
    }
}
