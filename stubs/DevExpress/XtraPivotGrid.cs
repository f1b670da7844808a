// Stand-in for DevExpress.XtraPivotGrid (DevExpress.XtraPivotGrid.vXX.dll): PivotGridControl on Panel hosting a
// DataGridView. Rows are the distinct values of the row-area fields, columns the distinct values of the column-area
// fields times the data-area fields, cells their summaries (Sum, Count, Average, Min, Max, or CustomSummary).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;

namespace DevExpress.XtraPivotGrid
{
    public enum PivotArea { RowArea, ColumnArea, FilterArea, DataArea }
    public enum PivotGridScrolling { Control, CellsArea }
    public enum PivotSortOrder { Ascending, Descending }
    public enum PivotGroupInterval { Default, Date, DateDay, DateDayOfWeek, DateDayOfYear, DateWeekOfMonth, DateWeekOfYear, DateMonth, DateMonthYear, DateQuarter, DateYear, YearAge, MonthAge, WeekAge, DayAge, Alphabetical, Numeric, Hour, Custom }
    public class PivotGridFieldAppearances
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject Cell { get; } = new AppearanceObject();
        public AppearanceObject Value { get; } = new AppearanceObject();
    }
    public enum PivotSummaryType { Count, Sum, Min, Max, Average, StdDev, StdDevp, Var, Varp, Custom }

    public class PivotGridField : Component
    {
        public PivotGridField() { }
        public PivotGridField(string fieldName, PivotArea area) { FieldName = fieldName; Area = area; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public string Name { get; set; }
        public PivotArea Area { get; set; }
        public int AreaIndex { get; set; } = -1;
        public bool Visible { get; set; } = true;
        /// <summary>
        /// Width is never applied to the grid columns RefreshData creates, so every column keeps
        /// the DataGridView default width, unlike DevExpress, where it sets the field's column
        /// width.
        /// </summary>
        public int Width { get; set; } = 100;
        public PivotSummaryType SummaryType { get; set; } = PivotSummaryType.Sum;
        /// <summary>
        /// SortOrder is never read: RefreshData always orders rows and column keys ascending by
        /// their display text, so numbers sort as strings ("10" before "9"). DevExpress honours
        /// Descending and sorts by value.
        /// </summary>
        public PivotSortOrder SortOrder { get; set; }
        public FormatInfo CellFormat { get; } = new FormatInfo();
        public FormatInfo ValueFormat { get; } = new FormatInfo();
        public FormatInfo TotalCellFormat { get; } = new FormatInfo();
        public FormatInfo TotalValueFormat { get; } = new FormatInfo();
        public FormatInfo GrandTotalCellFormat { get; } = new FormatInfo();
        public PivotGridFieldAppearances Appearance { get; } = new PivotGridFieldAppearances();
        public PivotGroupInterval GroupInterval { get; set; }
        public int GroupIntervalNumericRange { get; set; } = 10;
        public XtraEditors.Repository.RepositoryItem FieldEdit { get; set; }
        public object Tag { get; set; }
        public string DisplayCaption { get { return Caption ?? FieldName; } }
    }
    public class PivotGridFieldCollection : Collection<PivotGridField>
    {
        public PivotGridField Add(string fieldName, PivotArea area) { var f = new PivotGridField(fieldName, area); Add(f); return f; }
        public void AddRange(PivotGridField[] fields) { foreach (var f in fields) Add(f); }
        public PivotGridField this[string fieldName] { get { return this.FirstOrDefault(f => f.FieldName == fieldName || f.Name == fieldName); } }
    }
    public class PivotGridOptionsBehavior { public PivotGridScrolling HorizontalScrolling { get; set; } public bool BestFitMode { get; set; } }

    /// <summary>The rows of the data source behind one pivot cell.</summary>
    public class PivotDrillDownDataSource : IEnumerable
    {
        readonly List<object> rows;
        internal PivotDrillDownDataSource(List<object> rows) { this.rows = rows; }
        public int RowCount { get { return rows.Count; } }
        public PivotDrillDownDataRow this[int index] { get { return new PivotDrillDownDataRow(rows[index]); } }
        public IEnumerator GetEnumerator() { return rows.Select(r => new PivotDrillDownDataRow(r)).GetEnumerator(); }
    }
    public class PivotDrillDownDataRow
    {
        readonly object row;
        internal PivotDrillDownDataRow(object row) { this.row = row; }
        public object this[string fieldName] { get { return DataSourceRows.GetValue(row, fieldName); } }
        public object this[PivotGridField field] { get { return DataSourceRows.GetValue(row, field.FieldName); } }
        /// <summary>Value of the data source's field at this index (its columns or properties in order).</summary>
        public object this[int index]
        {
            get
            {
                PropertyDescriptorCollection fields = TypeDescriptor.GetProperties(row);
                return index >= 0 && index < fields.Count ? DataSourceRows.Null(fields[index].GetValue(row)) : null;
            }
        }
        public object ListSourceRow { get { return row; } }
    }
    public class PivotGridCustomSummaryEventArgs : EventArgs
    {
        readonly List<object> rows;
        internal PivotGridCustomSummaryEventArgs(PivotGridField dataField, List<object> rows) { DataField = dataField; this.rows = rows; }
        public PivotGridField DataField { get; private set; }
        public object CustomValue { get; set; }
        public PivotDrillDownDataSource CreateDrillDownDataSource() { return new PivotDrillDownDataSource(rows); }
    }
    public delegate void PivotGridCustomSummaryEventHandler(object sender, PivotGridCustomSummaryEventArgs e);
    public class PivotCustomAppearanceEventArgs : EventArgs
    {
        public PivotCustomAppearanceEventArgs(PivotGridField dataField, object value) { DataField = dataField; Value = value; }
        public PivotGridField DataField { get; private set; }
        public object Value { get; private set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public int RowIndex { get; internal set; }
        public int ColumnIndex { get; internal set; }
    }
    public delegate void PivotCustomAppearanceEventHandler(object sender, PivotCustomAppearanceEventArgs e);

    public class PivotGridControl : Panel, ISupportInitialize
    {
        readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
        object dataSource;
        int initCount;
        public PivotGridControl() { Controls.Add(grid); }
        public PivotGridFieldCollection Fields { get; } = new PivotGridFieldCollection();
        public PivotGridOptionsBehavior OptionsBehavior { get; } = new PivotGridOptionsBehavior();
        public object DataSource { get { return dataSource; } set { dataSource = value; if (initCount == 0) RefreshData(); } }
        public string DataMember { get; set; }
        public event PivotGridCustomSummaryEventHandler CustomSummary;
        public event PivotCustomAppearanceEventHandler CustomAppearance;
        public void BeginUpdate() { initCount++; }
        public void EndUpdate() { if (--initCount <= 0) { initCount = 0; RefreshData(); } }

        /// <summary>Builds the pivot table from the data source and the fields' areas.</summary>
        public void RefreshData()
        {
            grid.Rows.Clear();
            grid.Columns.Clear();
            IList list = DataSourceRows.GetList(dataSource, DataMember);
            if (list == null) return;
            var rowFields = Fields.Where(f => f.Visible && f.Area == PivotArea.RowArea).OrderBy(f => f.AreaIndex).ToList();
            var colFields = Fields.Where(f => f.Visible && f.Area == PivotArea.ColumnArea).OrderBy(f => f.AreaIndex).ToList();
            var dataFields = Fields.Where(f => f.Visible && f.Area == PivotArea.DataArea).OrderBy(f => f.AreaIndex).ToList();
            var rows = list.Cast<object>().ToList();
            Func<object, List<PivotGridField>, string> key = (r, fs) => string.Join(" | ", fs.Select(f => f.ValueFormat.GetDisplayText(GroupValue(f, DataSourceRows.GetValue(r, f.FieldName)))));
            var colKeys = rows.Select(r => key(r, colFields)).Distinct().OrderBy(k => k).ToList();
            foreach (var f in rowFields) grid.Columns.Add(f.Name ?? f.FieldName, f.DisplayCaption);
            foreach (var ck in colKeys) foreach (var d in dataFields) grid.Columns.Add(ck + d.FieldName, (colFields.Count > 0 ? ck + " - " : "") + d.DisplayCaption);
            foreach (var d in dataFields) if (colFields.Count > 0) grid.Columns.Add("Total" + d.FieldName, "Grand Total - " + d.DisplayCaption);
            if (grid.Columns.Count == 0) return;
            foreach (var group in rows.GroupBy(r => key(r, rowFields)).OrderBy(g => g.Key))
            {
                var values = new List<object>();
                var first = group.First();
                foreach (var f in rowFields) values.Add(f.ValueFormat.GetDisplayText(GroupValue(f, DataSourceRows.GetValue(first, f.FieldName))));
                foreach (var ck in colKeys) foreach (var d in dataFields) values.Add(d.CellFormat.GetDisplayText(Summary(d, group.Where(r => key(r, colFields) == ck).ToList())));
                foreach (var d in dataFields) if (colFields.Count > 0) values.Add(d.GrandTotalCellFormat.GetDisplayText(Summary(d, group.ToList())));
                int index = grid.Rows.Add(values.ToArray());
                // CustomAppearance is raised once per row, not once per cell as in DevExpress. It
                // always passes the first data field and the row's last value, never sets
                // ColumnIndex, and colours the whole row.
                if (CustomAppearance != null && dataFields.Count > 0)
                {
                    var e = new PivotCustomAppearanceEventArgs(dataFields[0], values.LastOrDefault()) { RowIndex = index };
                    CustomAppearance(this, e);
                    if (!e.Appearance.BackColor.IsEmpty) grid.Rows[index].DefaultCellStyle.BackColor = e.Appearance.BackColor;
                    if (!e.Appearance.ForeColor.IsEmpty) grid.Rows[index].DefaultCellStyle.ForeColor = e.Appearance.ForeColor;
                }
            }
        }
        /// <summary>A row/column value grouped by the field's GroupInterval (date parts, numeric ranges).</summary>
        static object GroupValue(PivotGridField field, object value)
        {
            if (value is DateTime d)
                switch (field.GroupInterval)
                {
                    case PivotGroupInterval.Date: return d.Date.ToShortDateString();
                    case PivotGroupInterval.DateDay: return d.Day;
                    case PivotGroupInterval.DateDayOfWeek: return d.DayOfWeek;
                    case PivotGroupInterval.DateMonth: return d.Month;
                    case PivotGroupInterval.DateMonthYear: return d.ToString("yyyy-MM");
                    case PivotGroupInterval.DateQuarter: return (d.Month - 1) / 3 + 1;
                    case PivotGroupInterval.DateYear: return d.Year;
                }
            if (field.GroupInterval == PivotGroupInterval.Numeric && value != null && field.GroupIntervalNumericRange > 0)
            {
                try { decimal n = Convert.ToDecimal(value); return Math.Floor(n / field.GroupIntervalNumericRange) * field.GroupIntervalNumericRange; } catch (Exception) { }
            }
            // Intervals not handled above (weeks, ages, Alphabetical, Hour, Custom, or a date
            // interval on a non-DateTime value) return the value ungrouped here, unlike
            // DevExpress, which groups by them.
            return value;
        }
        object Summary(PivotGridField field, List<object> rows)
        {
            if (rows.Count == 0) return null;
            var values = rows.Select(r => DataSourceRows.GetValue(r, field.FieldName)).Where(v => v != null).ToList();
            Func<object, decimal> num = v => { try { return Convert.ToDecimal(v); } catch (Exception) { return 0m; } };
            switch (field.SummaryType)
            {
                case PivotSummaryType.Count: return values.Count;
                case PivotSummaryType.Average: return values.Count == 0 ? (object)null : values.Average(num);
                case PivotSummaryType.Min: return values.Count == 0 ? (object)null : values.Min(num);
                case PivotSummaryType.Max: return values.Count == 0 ? (object)null : values.Max(num);
                case PivotSummaryType.Custom:
                    if (CustomSummary == null) return null;
                    var e = new PivotGridCustomSummaryEventArgs(field, rows);
                    CustomSummary(this, e);
                    return e.CustomValue;
                // StdDev, StdDevp, Var and Varp fall through to this default and give the sum,
                // unlike DevExpress, which computes the deviation or variance.
                default: return values.Sum(num);
            }
        }
        /// <summary>The field chooser: the fields with check boxes for Visible.</summary>
        public void ShowCustomization()
        {
            var form = new Form { Text = "Customization", Size = new Size(220, 320), FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false };
            var box = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
            foreach (var f in Fields) box.Items.Add(f.DisplayCaption, f.Visible);
            box.ItemCheck += (s, e) => { Fields[e.Index].Visible = e.NewValue == CheckState.Checked; BeginInvoke((Action)RefreshData); };
            form.Controls.Add(box);
            form.FormClosed += (s, e) => CustomizationForm = null;
            CustomizationForm = form;
            form.Show(FindForm());
        }
        public Form CustomizationForm { get; private set; }
        public void SaveLayoutToXml(string xmlFile)
        {
            // Only FieldName, Area, AreaIndex and Visible are written per field; widths, sort
            // orders, summary types and formats are not, so a restore brings back less than a
            // DevExpress layout file would.
            new XElement("Layout", Fields.Select(f => new XElement("Field", new XAttribute("FieldName", f.FieldName ?? ""), new XAttribute("Area", f.Area), new XAttribute("AreaIndex", f.AreaIndex), new XAttribute("Visible", f.Visible)))).Save(xmlFile);
        }
        /// <summary>
        /// The options argument is ignored in both this overload and the restore overload below.
        /// </summary>
        public void SaveLayoutToXml(string xmlFile, OptionsLayoutBase options) { SaveLayoutToXml(xmlFile); }
        public void RestoreLayoutFromXml(string xmlFile, OptionsLayoutBase options) { RestoreLayoutFromXml(xmlFile); }
        public void RestoreLayoutFromXml(string xmlFile)
        {
            foreach (XElement e in XElement.Load(xmlFile).Elements("Field"))
            {
                var f = Fields.FirstOrDefault(x => x.FieldName == (string)e.Attribute("FieldName"));
                if (f == null) continue;
                PivotArea area;
                if (Enum.TryParse((string)e.Attribute("Area"), out area)) f.Area = area;
                f.AreaIndex = (int)e.Attribute("AreaIndex"); f.Visible = (bool)e.Attribute("Visible");
            }
            RefreshData();
        }
        public void ShowPrintPreview()
        {
            var table = new List<string[]> { grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray() };
            foreach (DataGridViewRow r in grid.Rows) table.Add(r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray());
            XtraPrinting.PrintPreviewStandIn.Show(Name, table);
        }
        public void ShowRibbonPrintPreview() { ShowPrintPreview(); }
        void ISupportInitialize.BeginInit() { initCount++; }
        void ISupportInitialize.EndInit() { if (--initCount <= 0) { initCount = 0; RefreshData(); } }
    }
}
