// Stand-in for DevExpress.XtraReports and DevExpress.XtraPrinting (DevExpress.XtraReports.vXX.dll,
// DevExpress.Printing.vXX.Core.dll): a report holds its layout file, data source and parameters, with no rendering
// engine; previews show the data as a table, exports write it as text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;

namespace DevExpress.XtraPrinting
{
    /// <summary>Preview, print and export of a table of text (the grid's rows, a report's data).</summary>
    internal static class PrintPreviewStandIn
    {
        public static void Show(string title, List<string[]> table)
        {
            var form = new Form { Text = string.IsNullOrEmpty(title) ? "Print Preview" : title, Size = new Size(800, 600), StartPosition = FormStartPosition.CenterScreen };
            var grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };
            if (table.Count > 0)
            {
                foreach (string h in table[0]) grid.Columns.Add(h, h);
                if (grid.Columns.Count > 0) foreach (string[] row in table.Skip(1)) grid.Rows.Add(row);
            }
            form.Controls.Add(grid);
            form.Show();
        }
        public static void Print(string title, List<string[]> table)
        {
            int line = 0;
            using (var doc = new PrintDocument { DocumentName = title ?? "" })
            {
                doc.PrintPage += (s, e) =>
                {
                    float y = e.MarginBounds.Top;
                    float h = Control.DefaultFont.GetHeight(e.Graphics);
                    while (line < table.Count && y + h <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(string.Join("    ", table[line]), Control.DefaultFont, Brushes.Black, e.MarginBounds.Left, y);
                        y += h; line++;
                    }
                    e.HasMorePages = line < table.Count;
                };
                doc.Print();
            }
        }
        public static void WriteCsv(string path, List<string[]> table)
        {
            File.WriteAllLines(path, table.Select(r => string.Join(",", r.Select(c => "\"" + (c ?? "").Replace("\"", "\"\"") + "\""))), Encoding.UTF8);
        }
        public static void WriteText(string path, List<string[]> table) { File.WriteAllLines(path, table.Select(r => string.Join("\t", r)), Encoding.UTF8); }
        public static void WriteText(Stream stream, List<string[]> table)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(string.Join(Environment.NewLine, table.Select(r => string.Join("\t", r))));
            stream.Write(bytes, 0, bytes.Length);
        }
        public static void WriteHtml(string path, List<string[]> table)
        {
            var sb = new StringBuilder("<html><body><table border=\"1\">");
            foreach (var r in table) sb.Append("<tr>").Append(string.Concat(r.Select(c => "<td>" + System.Net.WebUtility.HtmlEncode(c ?? "") + "</td>"))).Append("</tr>");
            File.WriteAllText(path, sb.Append("</table></body></html>").ToString(), Encoding.UTF8);
        }
        /// <summary>Rows of a data source as text, one column per field (collections are not fields).</summary>
        public static List<string[]> FromData(object dataSource, string dataMember)
        {
            var table = new List<string[]>();
            IList list = DataSourceRows.GetList(dataSource, dataMember);
            if (list == null) return table;
            var props = ListBindingHelper.GetListItemProperties(list).Cast<PropertyDescriptor>().Where(p => !typeof(IEnumerable).IsAssignableFrom(p.PropertyType) || p.PropertyType == typeof(string)).ToList();
            table.Add(props.Select(p => p.DisplayName).ToArray());
            foreach (object row in list) table.Add(props.Select(p => Text(p, row)).ToArray());
            return table;
        }
        /// <summary>
        /// A field as a layout shows it, loading nothing: a reference not loaded yet (an NHibernate proxy)
        /// and a field whose reading throws are blank.
        /// </summary>
        static string Text(PropertyDescriptor field, object row)
        {
            try
            {
                object value = field.GetValue(row);
                Type proxy = value?.GetType().GetInterface("NHibernate.Proxy.INHibernateProxy");
                object initializer = proxy?.GetProperty("HibernateLazyInitializer").GetValue(value);
                if (initializer != null && (bool)initializer.GetType().GetInterface("NHibernate.Proxy.ILazyInitializer").GetProperty("IsUninitialized").GetValue(initializer)) return "";
                return Convert.ToString(value);
            }
            catch (Exception) { return ""; }
        }
    }

    /// <summary>The document of a report or link; StartPrint is raised when printing starts.</summary>
    public class PrintingSystem : Component
    {
        public event PrintDocumentEventHandler StartPrint;
        public event EventHandler EndPrint;
        internal void RaiseStartPrint(PrintDocument document) { StartPrint?.Invoke(this, new PrintDocumentEventArgs(document)); }
        internal void RaiseEndPrint() { EndPrint?.Invoke(this, EventArgs.Empty); }
    }
    public class PrintDocumentEventArgs : EventArgs
    {
        public PrintDocumentEventArgs(PrintDocument document) { PrintDocument = document; }
        public PrintDocument PrintDocument { get; private set; }
    }
    public delegate void PrintDocumentEventHandler(object sender, PrintDocumentEventArgs e);

    /// <summary>Style of a drawn brick: kept, not drawn.</summary>
    public class BrickStyle
    {
        public BrickStyle() { }
        public BrickStyle(BrickStyle src) { if (src != null) { Font = src.Font; ForeColor = src.ForeColor; BackColor = src.BackColor; } }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
    }
}


namespace DevExpress.XtraReports.Parameters
{
    /// <summary>A report parameter: Name and Value.</summary>
    public class Parameter : Component
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public object Value { get; set; }
        public Type Type { get; set; } = typeof(string);
        public bool Visible { get; set; } = true;
    }
    public class ParameterCollection : Collection<Parameter>
    {
        public Parameter this[string name] { get { return this.FirstOrDefault(p => p.Name == name); } }
        public void AddRange(Parameter[] parameters) { foreach (var p in parameters) Add(p); }
    }
}

namespace DevExpress.XtraReports.UI
{
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.Parameters;

    /// <summary>
    /// A report: its layout file (.repx) is kept as bytes, its DataSource and Parameters are what the callers give.
    /// Preview shows the data as a table; exports write the parameters and the data as text.
    /// </summary>
    public class XtraReport : Component
    {
        byte[] layout;
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public ParameterCollection Parameters { get; } = new ParameterCollection();
        public PrintingSystem PrintingSystem { get; } = new PrintingSystem();
        public string SourceFile { get; private set; }
        public string PrinterName { get; set; }
        public object Tag { get; set; }

        /// <summary>
        /// loadState is ignored and the .repx bytes are never parsed. No bands, controls,
        /// parameters or data source come from the file, unlike DevExpress, so Parameters and
        /// DataSource hold only what callers set.
        /// </summary>
        public static XtraReport FromFile(string path, bool loadState)
        {
            // No saved layout yet: an empty one, as a new report in the designer.
            bool saved = !string.IsNullOrEmpty(path) && File.Exists(path);
            var report = new XtraReport { SourceFile = path, layout = saved ? File.ReadAllBytes(path) : null, Name = saved ? Path.GetFileNameWithoutExtension(path) : null };
            return report;
        }
        public static XtraReport FromStream(Stream stream, bool loadState)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            return new XtraReport { layout = ms.ToArray() };
        }
        public void LoadLayout(string path) { layout = File.ReadAllBytes(path); SourceFile = path; }
        public void LoadLayout(Stream stream) { var ms = new MemoryStream(); stream.CopyTo(ms); layout = ms.ToArray(); }
        public void SaveLayout(string path) { File.WriteAllBytes(path, layout ?? new byte[0]); }
        public void SaveLayout(Stream stream) { if (layout != null) stream.Write(layout, 0, layout.Length); }
        public void SaveLayoutToXml(string path) { SaveLayout(path); }

        List<string[]> Table()
        {
            var table = new List<string[]>();
            foreach (Parameter p in Parameters) table.Add(new[] { p.Name, Convert.ToString(p.Value) });
            table.AddRange(PrintPreviewStandIn.FromData(DataSource, DataMember));
            return table;
        }
        /// <summary>
        /// CreateDocument does nothing here, because ShowPreview, Print and the exports rebuild
        /// their table from the parameters and data on every call.
        /// </summary>
        public void CreateDocument() { }
        public void CreateDocument(bool buildPagesInBackground) { }
        public void ShowPreview() { PrintPreviewStandIn.Show(DisplayName ?? Name, Table()); }
        public void ShowPreviewDialog() { ShowPreview(); }
        public void Print()
        {
            // The StartPrint handler receives a fresh PrintDocument that is disposed at once and
            // never printed. Settings a handler changes on it do not reach
            // PrintPreviewStandIn.Print, unlike DevExpress, which prints with that document.
            using (var doc = new PrintDocument()) PrintingSystem.RaiseStartPrint(doc);
            PrintPreviewStandIn.Print(DisplayName ?? Name, Table());
            PrintingSystem.RaiseEndPrint();
        }
        /// <summary>
        /// PrinterName is stored but Print never reads it, so output goes to the default printer of
        /// the PrintDocument that PrintPreviewStandIn.Print creates.
        /// </summary>
        public void Print(string printerName) { PrinterName = printerName; Print(); }
        /// <summary>A mail message with the report attached (as the export's text).</summary>
        public System.Net.Mail.MailMessage ExportToMail(string from, string to, string subject)
        {
            var ms = new MemoryStream();
            ExportToPdf(ms);
            ms.Position = 0;
            var msg = new System.Net.Mail.MailMessage(from, to) { Subject = subject };
            msg.Attachments.Add(new System.Net.Mail.Attachment(ms, (Name ?? "report") + ".pdf"));
            return msg;
        }
        /// <summary>
        /// No dialog is shown: this prints at once and always returns OK. DevExpress shows the
        /// print dialog and returns the user's choice.
        /// </summary>
        public DialogResult PrintDialog() { Print(); return DialogResult.OK; }
        /// <summary>
        /// Both ExportToPdf overloads write UTF-8 tab-separated text (parameter name and value
        /// rows, then a header row and data rows), not a PDF document. The ".pdf" attached by
        /// ExportToMail is that text too.
        /// </summary>
        public void ExportToPdf(string path) { PrintPreviewStandIn.WriteText(path, Table()); }
        public void ExportToPdf(Stream stream) { PrintPreviewStandIn.WriteText(stream, Table()); }
        /// <summary>
        /// ExportToXlsx and ExportToXls write quoted CSV text, not an Excel workbook as DevExpress
        /// does.
        /// </summary>
        public void ExportToXlsx(string path) { PrintPreviewStandIn.WriteCsv(path, Table()); }
        public void ExportToXls(string path) { PrintPreviewStandIn.WriteCsv(path, Table()); }
        /// <summary>
        /// ExportToHtml writes one bordered table of the same text rows, with none of the report's
        /// layout.
        /// </summary>
        public void ExportToHtml(string path) { PrintPreviewStandIn.WriteHtml(path, Table()); }
    }
}

namespace DevExpress.XtraReports.UserDesigner
{
    using DevExpress.XtraReports.UI;

    public enum ReportState { None, Opened, Changed, Saved }
    public enum ReportCommand { None, SaveFile, SaveFileAs, OpenFile, NewReport, Closing, ShowPreviewTab }
    public interface ICommandHandler
    {
        void HandleCommand(ReportCommand command, object[] args);
        bool CanHandleCommand(ReportCommand command, ref bool useNextHandler);
    }
    /// <summary>The report designer panel: holds the open report; SaveCommand commands go to the added handlers.</summary>
    public class XRDesignPanel : Panel
    {
        readonly List<ICommandHandler> handlers = new List<ICommandHandler>();
        public XtraReport Report { get; private set; }
        public string FileName { get; set; }
        public ReportState ReportState { get; set; }
        public void CloseReport() { Report = null; ReportState = ReportState.None; }
        public void OpenReport(XtraReport report) { Report = report; }
        public void OpenReport(string fileName) { Report = XtraReport.FromFile(fileName, true); FileName = fileName; }
        public void AddCommandHandler(ICommandHandler handler) { handlers.Add(handler); }
        /// <summary>Runs command through the added handlers; a save no handler takes writes the layout to its file.</summary>
        public void ExecCommand(ReportCommand command)
        {
            foreach (var handler in handlers)
            {
                bool useNextHandler = true;
                if (handler.CanHandleCommand(command, ref useNextHandler)) handler.HandleCommand(command, null);
                if (!useNextHandler) return;
            }
            if (command == ReportCommand.SaveFile && Report != null) { Report.SaveLayout(FileName ?? Report.SourceFile); ReportState = ReportState.Saved; }
        }
    }
    public class DesignerLoadedEventArgs : EventArgs
    {
        public DesignerLoadedEventArgs(IServiceProvider host) { DesignerHost = host; }
        public IServiceProvider DesignerHost { get; private set; }
    }
    public delegate void DesignerLoadedEventHandler(object sender, DesignerLoadedEventArgs e);
    /// <summary>The report designer window: a form holding one XRDesignPanel.</summary>
    public class XRDesignForm : Form
    {
        public XRDesignForm()
        {
            Text = "Report Designer"; Size = new Size(900, 650); Controls.Add(DesignPanel); DesignPanel.Dock = DockStyle.Fill;
            var tools = new ToolStrip { Dock = DockStyle.Top };
            var save = new ToolStripButton("Save") { Name = "btnSave" };
            tools.Items.Add(save);
            save.Click += (s, e) =>
            {
                try { (DesignMdiController.ActiveDesignPanel ?? DesignPanel).ExecCommand(ReportCommand.SaveFile); }
                catch (Exception ex) { MessageBox.Show(this, ex.Message, Text); }
            };
            Controls.Add(tools);
        }
        public XRDesignPanel DesignPanel { get; } = new XRDesignPanel();
        public XRDesignMdiController DesignMdiController { get; } = new XRDesignMdiController();
        public void OpenReport(XtraReport report) { DesignPanel.OpenReport(report); }
    }
    public class XRDesignMdiController : Component
    {
        public XRDesignPanel ActiveDesignPanel { get; set; }
        public event DesignerLoadedEventHandler DesignPanelLoaded;
        /// <summary>
        /// DesignPanelLoaded passes a null DesignerHost, unlike DevExpress, which supplies the
        /// designer host services.
        /// </summary>
        public void OpenReport(XtraReport report) { ActiveDesignPanel = new XRDesignPanel(); ActiveDesignPanel.OpenReport(report); DesignPanelLoaded?.Invoke(ActiveDesignPanel, new DesignerLoadedEventArgs(null)); }
    }
}
