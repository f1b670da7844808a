/*
 * Lists the stored report layouts for the form that opened this dialog, and prints, previews,
 * designs, saves, deletes or signs them against the object in currentObj. When the form is first
 * shown, dgSearch loads the rows. Each default row with a layout path then goes through
 * printReport, which loads the layout, binds data through FillReportDataSource, passes the report
 * to PrintHelper for mail, and prints or previews it. Designing runs through reportDesign or
 * gvPrintDialog_RowUpdated. The nested SaveCommandHandler writes the designer's layout through
 * static fields that those methods set before opening the designer and read after it closes. A
 * Receivers tab edits the focused row's mail settings, which endEditFocusedReport copies back
 * before a save.
 */
#region

using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using AppServer.Commons.Reports;
using Data;
using Data.CommonMethods;
using Data.VO.Commons;
using Data.VO.Store;
using Data.VO.Store.StockTransfer;
using DevExpress.Utils;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using FDM.Commons;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using static AppServer.AppCode.ExtensionMethods;
using System.Drawing;

#endregion

namespace AppServer.Commons
{
    
    public partial class frmPrintDialog : AppFormBase
    {
     
        #region Methods

        /// <summary>
        /// Loads the layout for currentReport, binds data, prepares mail, then chooses how to
        /// output it. The branches, in order: a printer name prints straight to it and closes the
        /// dialog. During the first-show auto-print, a row without ShowDialog opens a non-modal
        /// preview and closes the dialog. After first show, a print opens a modal preview.
        /// Otherwise a row with ShowDialog gets a non-modal preview. Errors are shown, not thrown.
        /// </summary>
        public void printReport(ReportVO currentReport)
        {
            try
            {
                // With nothing to print there is no data to bind, so nothing is loaded or shown.
                if (currentObj == null)
                    return;

                // An empty path clears the first-show flag, so the auto-close preview branch below
                // can no longer be taken.
                if (string.IsNullOrEmpty(_reportPath))
                    _firstInitialise = false;

                // getXtraReport overwrites _reportPath when it loads from a file.
                var report = getXtraReport(currentReport);

                // Bound without signing; TimesByQuantity is read from currentReport rather than
                // from the focused grid row.
                FillReportDataSource(ref report, false,currentReport);

                // Cleared so this print's path is not reused; every caller sets _reportPath again
                // before calling printReport.
                _reportPath = null;

                // Refreshes _focusedReport; the mail goes to the printed report's own recipients.
                getFocusedReport();

                PrintHelper.ExportToMail(ref report, currentReport);

                // Stored for PrintingSystem_StartPrint, which applies it when the print job
                // starts.
                _copiesNumber = currentReport.CopiesNumber;

                report.PrinterName = currentReport.PrinterName;

                // The handler is added to this report's own printing system, so it fires only for
                // jobs from this report.
                report.PrintingSystem.StartPrint += PrintingSystem_StartPrint;

                // ShowDialogAnyway makes one call prepare the report without printing or
                // previewing it; the flag is cleared so the next call produces output normally.
                if (_showDialogAnyway)
                {
                    _showDialogAnyway = false;
                    return;
                }

                if (!string.IsNullOrEmpty(report.PrinterName))
                {
                    report.Print(report.PrinterName);
                    this.Close();
                }
                else if (isMultiPrint && _firstInitialise && !_showDialog)
                {
                    report.ShowPreview();
                    this.Close();
                }
                else if (!_firstInitialise && !_showDialog)
                {
                    // Modal, so the call returns only after the preview closes, and the dialog
                    // stays open for further prints.
                    report.ShowPreviewDialog();
                    _firstInitialise = false;
                }
                else if (currentReport.ShowDialog)
                    report.ShowPreview();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Static and shared with SaveCommandHandler, which saves file layouts to whatever path
        /// this holds when the designer's Save runs. getXtraReport, gvPrintDialog_RowUpdated and
        /// the print callers all overwrite it.
        /// </summary>
        private static string _reportPath = "";

        /// <summary>
        /// Static so the nested SaveCommandHandler can read it: a null value or one without
        /// SaveReportServer sends a save to the file path instead of memory.
        /// </summary>
        private static ReportVO _currentReport = null;
        /// <summary>
        /// The report reportDesign opened; a memory save writes this report's layout.
        /// </summary>
        private static XtraReport _xtraReport = null;
            /// <summary>
            /// Receives a layout saved to memory; reportDesign resets it before opening the
            /// designer and copies its bytes into the ReportVO afterwards.
            /// </summary>
            static MemoryStream _stream = null;

            /// <summary>
            /// Builds the report from the server-stored bytes when SaveReportServer is set and
            /// bytes exist. Otherwise it reads the .repx file at ReportPath, including when server
            /// storage is set but nothing has been saved yet; the user is told, and the file is
            /// still tried. The file branch also records the path in _reportPath for later saves.
            /// </summary>
            private XtraReport getXtraReport(ReportVO currentReport)
        {
            XtraReport report = null;

            if (currentReport.SaveReportServer && currentReport.ReportFile != null)
            {
                // The stream is needed only while FromStream reads it, so it is disposed right
                // after.
                using (var ms = new MemoryStream(currentReport.ReportFile))
                    report = XtraReport.FromStream(ms, true);
            }
            else
            {
                if (currentReport.SaveReportServer && currentReport.ReportFile == null)
                    AppHelper.ShowMessage("The Report has NOT been saved yet");

                // Registers the assemblies that hold the entity types as trusted, so layouts that
                // refer to those types may deserialize from the file.
                DevExpress.Utils.DeserializationSettings.RegisterTrustedAssembly("Data, Version=x.x.x.x, Culture=neutral, PublicKeyToken=xxxxxxxxxxxxxxxx");
                DevExpress.Utils.DeserializationSettings.RegisterTrustedAssembly(typeof(EntityBase).Assembly);
                _reportPath = currentReport.ReportPath;
                report = XtraReport.FromFile(_reportPath, true);
            }

            return report;
        }

        /// <summary>
        /// Adds the Design button, named btnDesign to match tsPrintDialog_ItemClicked. initControls
        /// calls this only for users without PrintDesignLock, after inserting btnEdit at index 2,
        /// so index 4 is counted with Edit already in place.
        /// </summary>
        private void tsPrintDialogModify()
        {
            var btnDesign = new ToolStripButton
            {
                Text = "Design"
            };
            if (RightToLeft == RightToLeft.Yes) btnDesign.Text = "تصميم";
            btnDesign.Name = "btnDesign";
            btnDesign.TextImageRelation = TextImageRelation.ImageAboveText;
            btnDesign.ImageTransparentColor = Color.Magenta;
            btnDesign.Image = Properties.Resources.update16;
            tsPrintDialog.Items.Insert(4, btnDesign);
        }

        /// <summary>
        /// Builds the report grid's columns in code; each FieldName must match a ReportVO property
        /// for binding. Captions follow AppHelper.RightToLeft, except SaveReportServer and
        /// IsProperty, which take their captions from HelperName in both languages.
        /// </summary>
        private void CraeteGrid()
        {
            //Number

            var numberColumn = new GridColumn()
            {
                VisibleIndex = 1,
                Name = "Number",
                FieldName = "Number",
            };
            numberColumn.OptionsColumn.AllowEdit = false;
            numberColumn.OptionsColumn.ReadOnly = true;

            // With the designer width of 726, 726 × 0.25 = 181.5, which Convert.ToInt32 rounds to
            // the even 182.
            var LocalNameColumn = new GridColumn()
            {
                VisibleIndex = 2,
                Name = "LocalName",
                FieldName = "LocalName",
                Width = Convert.ToInt32(gcPrintDialog.Width * 0.25),
            };
            var PrinterNameColumn = new GridColumn()
            {
                VisibleIndex = 3,
                Name = "PrinterName",
                FieldName = "PrinterName",
            };

            var CopiesNumberColumn = new GridColumn()
            {
                VisibleIndex = 4,
                Name = "CopiesNumber",
                FieldName = "CopiesNumber",
            };

            var TimesByQuantityColumn = new GridColumn()
            {
                VisibleIndex = 5,
                Name = "TimesByQuantity",
                FieldName = "TimesByQuantity",
            };

            var ShowDialogColumn = new GridColumn()
            {
                VisibleIndex = 5,
                Name = "ShowDialog",
                FieldName = "ShowDialog",
            };

            var IsDefaultColumn = new GridColumn()
            {
                VisibleIndex = 6,
                Name = "IsDefault",
                FieldName = "IsDefault",
            };
            var SaveReportServerColumn = new GridColumn()
            {
                VisibleIndex = 6,
                Name = "SaveReportServer",
                FieldName = "SaveReportServer",
                Caption = HelperName.ServerReportSave,
            };
           
            var IsPropertyColumn = new GridColumn()
            {
                VisibleIndex = 7,
                Name = "IsProperty",
                FieldName = "IsProperty",
                Caption = HelperName.Property,
            };

            gvPrintDialog.Columns.Add(numberColumn);
            gvPrintDialog.Columns.Add(LocalNameColumn);
            gvPrintDialog.Columns.Add(PrinterNameColumn);
            gvPrintDialog.Columns.Add(CopiesNumberColumn);
            gvPrintDialog.Columns.Add(TimesByQuantityColumn);
            gvPrintDialog.Columns.Add(ShowDialogColumn);
            gvPrintDialog.Columns.Add(IsDefaultColumn);
            gvPrintDialog.Columns.Add(SaveReportServerColumn);
            gvPrintDialog.Columns.Add(IsPropertyColumn);

            // Shown only for the item list types that FillReportDataSource can duplicate by
            // quantity.
            TimesByQuantityColumn.Visible = IsVisiableTimesByQuantity();


            if (!AppHelper.RightToLeft)
            {
                gvPrintDialog.Columns["Number"].Caption = "Number";
                gvPrintDialog.Columns["LocalName"].Caption = "Name";
                gvPrintDialog.Columns["PrinterName"].Caption = "PrinterName";
                gvPrintDialog.Columns["CopiesNumber"].Caption = "Copies Number";
                gvPrintDialog.Columns["TimesByQuantity"].Caption = "Times By Quantity";
                gvPrintDialog.Columns["ShowDialog"].Caption = "ShowDialog";
                gvPrintDialog.Columns["IsDefault"].Caption = "IsDefault";
            }
            else
            {
                gvPrintDialog.Columns["Number"].Caption = "كود";
                gvPrintDialog.Columns["LocalName"].Caption = "الاسم ";
                gvPrintDialog.Columns["PrinterName"].Caption = "اسم الطابعه";
                gvPrintDialog.Columns["CopiesNumber"].Caption = "تكرار";
                gvPrintDialog.Columns["TimesByQuantity"].Caption = "تكرار * الكمية";
                gvPrintDialog.Columns["ShowDialog"].Caption = "أضهار ملفات";
                gvPrintDialog.Columns["IsDefault"].Caption = "افتراضي";
            }

            gvPrintDialog.Columns["Number"].DisplayFormat.FormatType = FormatType.Numeric;
            gvPrintDialog.Columns["Number"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;

            gvPrintDialog.BestFitColumns(true);
        }

        /// <summary>
        /// True only when currentObj is one of the three item lists that have a
        /// DuplicateRowsByQuantity variant in FillReportDataSource; any other object, including
        /// null, hides the column.
        /// </summary>
        private bool IsVisiableTimesByQuantity()
        {
            if (currentObj is IList<InvoiceItemVO>) return true;
            if (currentObj is IList<OrderItemVO>) return true;
            if (currentObj is IList<StockTransferItemVO>) return true;

            return false;
        }

        /// <summary>
        /// Dispatches toolbar clicks by the item's Name, so buttons added at runtime, such as
        /// btnEdit and btnDesign, are matched by the Name they were given.
        /// </summary>
        private void tsPrintDialog_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnEdit":
                    gvPrintDialog.ShowEditForm();
                    break;
                case "btnDesign":
                    reportDesign();
                    break;
                case "btnSave":
                    try
                    {
                        // Copies the Receivers tab controls into the focused row first, then
                        // commits any open cell or edit form, so the list holds the latest values.
                        endEditFocusedReport();
                        gvPrintDialog.CloseEditor();
                        gvPrintDialog.CloseEditForm();
                        _reports = (IList<ReportVO>)gcPrintDialog.DataSource;
                        // Rows with an empty FormID are not persisted; _reports now holds the
                        // filtered copy while the grid keeps the full list.
                        _reports = _reports.Where(o => !string.IsNullOrEmpty(o.FormID)).ToList();
                        msg = _fdm.Persist(_reports);
                        AppHelper.ShowMessage(this, msg);
                    }
                    catch (Exception ex)
                    {
                        alert.Show(this, "Error", ex.Message, ".......", Properties.Resources.close16);
                    }
                    break;
                case "ExportReportToMenu":

                    exportReportToMenu();
                    break;

                case "btnDelete":
                    // Nothing to delete in an empty list.
                    if (_reports.Count == 0)
                        return;
                    try
                    {
                        if (MessageBox.Show("Are you sure you want to delete this Report?", "Delete",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            break;

                        // The focused row handle is used as the index into _reports. The blank row
                        // and any unsaved row have an empty Id and are refused.
                        if (_reports[gvPrintDialog.FocusedRowHandle].Id == Guid.Empty)
                        {
                            alert.Show(this, "Error", "The Report has NOT been saved yet", ".......", Properties.Resources.close16);
                            break;
                        }
                        msg = _fdm.Delete(_reports[gvPrintDialog.FocusedRowHandle]);
                        // Reloads from storage, which also appends a fresh blank row.
                        dgSearch();
                        alert.Show(this, "Notification", msg, ".......", Properties.Resources.Document_Up);
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                    // Manual printing clears _showDialog, so after first show printReport opens a
                    // modal preview unless the row names a printer.
                    _showDialog = false;
                    var rep = (ReportVO)this.gvPrintDialog.GetRow(gvPrintDialog.FocusedRowHandle);
                    _reportPath = rep.ReportPath;
                    printReport(rep);
                    break;
                case "btnSign":
                    _showDialog = false;
                    var focusedReport = gvPrintDialog.GetRow(gvPrintDialog.FocusedRowHandle);
                    // Signing always reads the layout from ReportPath, never from server-stored
                    // bytes, and only binds data with signing switched on; nothing is printed
                    // here.
                    XtraReport report = XtraReport.FromFile((focusedReport as ReportVO).ReportPath, true);
                    FillReportDataSource(ref report, true);
                    break;
                case "btnRefresh":
                    dgSearch();
                    break;
            }
        }

        /// <summary>
        /// Opens the menu-item form for the sender form's name and the focused report, which is
        /// also stored in the static _currentReport.
        /// </summary>
        private async void exportReportToMenu()
        {
            var formId = _formSender.Name;
            _currentReport = (ReportVO)this.gvPrintDialog.GetRow(gvPrintDialog.FocusedRowHandle);
            var mnuItem = new DashBoard.frmMenuItem();
            mnuItem.ShowForm(Guid.Empty, null, formId, _currentReport);
        }

            /// <summary>
            /// Applies the copy count that printReport saved when a job starts, then resets it to
            /// 1, so a later job that never set it prints once.
            /// </summary>
            private void PrintingSystem_StartPrint(object sender, PrintDocumentEventArgs e)
            {
                e.PrintDocument.PrinterSettings.Copies = _copiesNumber;
                _copiesNumber = 1;
            }

            /// <summary>
            /// Reloads the rows for the sender form by its Name, the static _mode and, when the
            /// sender's Tag is set, the Guid in that Tag. It then appends the blank row and binds
            /// the list. A Tag that does not parse as a Guid throws before binding and is shown as
            /// an exception, leaving the grid as it was.
            /// </summary>
            private void dgSearch()
        {
            try
            {
                Guid? Formid = null;

                if (_formSender.Tag != null)
                {
                    Formid = Guid.Parse(Convert.ToString(_formSender.Tag));
                }

                _reports = _fdm.GetReportsBy(_formSender.Name, _mode , Formid);
                addnewRow();
                gcPrintDialog.DataSource = _reports;
                
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Appends an unsaved row with an empty Id, one copy and the sender's FormID, so the grid
        /// always offers a row for a new report. gvPrintDialog_RowUpdated treats the empty Id as a
        /// new layout.
        /// </summary>
        private void addnewRow()
        {
            var newRow = new ReportVO();
            newRow.CopiesNumber = 1;

            newRow.FormID = _formSender.Name;

            _reports.Add(newRow);
        }

        /// <summary>
        /// Editing the printer cell opens the printer picker. Changing IsProperty either way stamps
        /// the row with the sender form's Tag Guid as PropertyId, and does nothing when the Tag is
        /// null.
        /// </summary>
        private void gvPrintDialog_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column.Name == "PrinterName")
            {
                selectPrinterName();
                return;
            }

            if (e.Column.Name == "IsProperty")
            {
                if (_formSender.Tag != null)
                {
                    Guid Formid = Guid.Parse(Convert.ToString(_formSender.Tag));

                    ((IList<ReportVO>)gvPrintDialog.DataSource)[e.RowHandle].PropertyId = Formid;
                }
            }
        }

        /// <summary>
        /// Also wired to the form's KeyDown, so Enter on the printer column opens the picker from
        /// either place.
        /// </summary>
        private void gvPrintDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && gvPrintDialog.FocusedColumn.Name == "PrinterName")
            {
                selectPrinterName();
                return;
            }
        }

        /// <summary>
        /// Shows the system print dialog and writes the chosen printer name into the focused row;
        /// cancelling leaves the row unchanged.
        /// </summary>
        private void selectPrinterName()
        {
            var dlg = new PrintDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                ((IList<ReportVO>)gvPrintDialog.DataSource)[gvPrintDialog.FocusedRowHandle].PrinterName
                    = dlg.PrinterSettings.PrinterName;

                gvPrintDialog.RefreshData();
            }
        }

        private void gvPrintDialog_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            if (e.Column.Name == "PrinterName")
            {
                selectPrinterName();
                return;
            }
        }

        /// <summary>
        /// Runs after a row edit is committed. It rejects a row without a name, then opens the
        /// report designer. A new row with an empty Id gets the static mode, a path of
        /// StartupPath\Reports\&lt;form name&gt;_&lt;LocalName&gt;.repx and an empty bound report.
        /// An existing row is moved on disk if its name changed and is then designed through
        /// reportDesign. reportDesign also calls this for a row without a path.
        /// </summary>
        private void gvPrintDialog_RowUpdated(object sender, RowObjectEventArgs e)
        {
            if (((IList<ReportVO>)gvPrintDialog.DataSource)[e.RowHandle].LocalName == null ||
                ((IList<ReportVO>)gvPrintDialog.DataSource)[e.RowHandle].LocalName == "")
            {
                // The name is part of the file path, so an empty one stops here and focus returns
                // to that row.
                alert.Show(this, "Error", "Please set a Name for the report ", ".......", Properties.Resources.close16);
                gvPrintDialog.FocusedRowHandle = e.RowHandle;
                gvPrintDialog.FocusedColumn = gvPrintDialog.VisibleColumns[2];
                return;
            }

            var form = new XRDesignForm();
            
            // Subscribing before the report opens makes every panel this controller loads route
            // Save and Save As through SaveCommandHandler.
            mdiController = form.DesignMdiController;
            mdiController.DesignPanelLoaded += mdiController_DesignPanelLoaded;

            if (((IList<ReportVO>)gvPrintDialog.DataSource)[e.RowHandle].Id == Guid.Empty)
            {
                ((IList<ReportVO>)gvPrintDialog.DataSource)[e.RowHandle].Mode = _mode;
                // For a form named frmInvoice and a report named A4, this gives
                // ...\Reports\frmInvoice_A4.repx.
                _reportPath = Application.StartupPath + @"\Reports\" + _formSender.Name + @"_" +
                              ((IList<ReportVO>)gvPrintDialog.DataSource)[e.RowHandle].LocalName +
                              ".repx";
                ((IList<ReportVO>)gvPrintDialog.DataSource)[e.RowHandle].ReportPath = _reportPath;

                var report = new XtraReport();
                // A null _currentReport makes SaveCommandHandler write the layout to _reportPath
                // instead of memory.
                _currentReport = null;
                FillReportDataSource(ref report);
                mdiController.OpenReport(report);
                // Modal, so the lines after it run once the designer closes.
                form.ShowDialog();
                if (mdiController.ActiveDesignPanel != null) mdiController.ActiveDesignPanel.CloseReport();
            }
            else
            {
                checkReportName();
                reportDesign();
            }

            // If the designer closed without saving a new layout, an empty layout is written, so
            // ReportPath names an existing file.
            if (!File.Exists(_reportPath) && ((IList<ReportVO>)gvPrintDialog.DataSource)[e.RowHandle].Id == Guid.Empty)
            {
                var report = new XtraReport();
                report.SaveLayoutToXml(_reportPath);
            }
        }

        /// <summary>
        /// Moves the layout file when the row's name no longer appears in its path. It copies the
        /// file to StartupPath\Reports\&lt;form name&gt;_&lt;LocalName&gt;.repx, updates
        /// ReportPath, then deletes the old file; renaming A4 to A5 turns ..._A4.repx into
        /// ..._A5.repx. The test is a substring match, so a new name that is a prefix of the old
        /// one, such as A for A4, leaves the file in place. This File.Copy overload does not
        /// overwrite, so an existing target file makes it throw.
        /// </summary>
        private void checkReportName()
        {
            var rep = (ReportVO)gvPrintDialog.GetRow(gvPrintDialog.FocusedRowHandle);
            var localName = rep.LocalName;
            var reportPath = rep.ReportPath;
            var oldReportPath = rep.ReportPath;
            if (reportPath.IndexOf((_formSender.Name + @"_" + localName)) < 0)
            {
                File.Copy(oldReportPath, Application.StartupPath + @"\Reports\" + _formSender.Name + @"_" +
                              rep.LocalName +
                              ".repx");
                rep.ReportPath = Application.StartupPath + @"\Reports\" + _formSender.Name + @"_" +
                              rep.LocalName +
                              ".repx";
                File.Delete(oldReportPath);
            }
        }

        /// <summary>
        /// Attaches a SaveCommandHandler to each design panel the controller loads.
        /// </summary>
        private void mdiController_DesignPanelLoaded(object sender,DesignerLoadedEventArgs e)
        {
            XRDesignPanel panel = (XRDesignPanel)sender;
            panel.AddCommandHandler(new SaveCommandHandler(panel));
        }

        /// <summary>
        /// Takes over the designer's Save and Save As. It reads the form's static fields, so their
        /// values at save time decide whether the layout goes to memory or to a file.
        /// </summary>
        public class SaveCommandHandler : ICommandHandler
        {
            private XRDesignPanel panel;
            public SaveCommandHandler(XRDesignPanel panel)
            {
                this.panel = panel;
            }
            public void HandleCommand(ReportCommand command, object[] args)
            {
                reportSave();
            }

            /// <summary>
            /// Claims only SaveFile and SaveFileAs; for any other command useNextHandler stays true
            /// and the designer's own handling runs.
            /// </summary>
            public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler)
            {
                useNextHandler = !(command == ReportCommand.SaveFile || command == ReportCommand.SaveFileAs);
                return !useNextHandler;
            }

            /// <summary>
            /// A server-stored report is saved into a MemoryStream kept in _stream. ToArray on a
            /// disposed MemoryStream still returns its bytes, and reportDesign reads them that way
            /// after the designer closes. Any other report, including a new one with _currentReport
            /// null, is written as XML to _reportPath. Marking the panel Saved stops the designer
            /// treating the layout as changed.
            /// </summary>
            public void reportSave()
            {
                if (_currentReport != null && _currentReport.SaveReportServer) 
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        ms.Position = 0;
                        // Writes _xtraReport, the report reportDesign loaded and opened, rather
                        // than panel.Report.
                        _xtraReport.SaveLayout(ms);
                        _stream = ms;
                    }
                }
                else
                {
                    panel.Report.SaveLayoutToXml(_reportPath);
                }

                panel.ReportState = ReportState.Saved;
            }
        }

        /// <summary>
        /// Opens the designer for the focused row. It loads the layout with getXtraReport and binds
        /// current data so the fields are available, then copies any layout saved to memory back
        /// into the row's ReportFile.
        /// </summary>
        private void reportDesign()
        {
            try
            {
                _currentReport = (ReportVO)this.gvPrintDialog.GetRow(gvPrintDialog.FocusedRowHandle);
                // A new row with no layout file yet is designed as its naming does: the name gives
                // the file the designer saves to.
                if (string.IsNullOrEmpty(_currentReport.ReportPath))
                {
                    gvPrintDialog_RowUpdated(gvPrintDialog, new RowObjectEventArgs(gvPrintDialog.FocusedRowHandle, _currentReport));
                    return;
                }

                var form = new XRDesignForm();
              
                mdiController = form.DesignMdiController;
                mdiController.DesignPanelLoaded += mdiController_DesignPanelLoaded; ;


                var report = getXtraReport(_currentReport);
                _xtraReport = report;
                // Only a save in this session fills it, so a design closed unsaved keeps its layout.
                _stream = null;
                FillReportDataSource(ref report, false, _currentReport);


                mdiController.OpenReport(report);
                form.ShowDialog();

                // Without a save in this session, the row keeps its earlier ReportFile.
                if (_stream != null)
                    _currentReport.ReportFile = _stream.ToArray();
                ((IList<ReportVO>)gvPrintDialog.DataSource)[gvPrintDialog.FocusedRowHandle].ReportFile = _currentReport.ReportFile;

            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Binds currentObj to report.DataSource. For a list, each item gets the current user's
        /// Company and, when one exists, the shared SearchParameterVO. With TimesByQuantity on, the
        /// three item list types are expanded through ReportHelper; otherwise the list is bound as
        /// is, and PrintHelper then signs or attaches a PDF as trigerSignature asks. A single
        /// EntityBase is wrapped in a one-element list; any other value leaves the data source
        /// unset. Any error alerts and closes the form.
        /// </summary>
        private void FillReportDataSource(ref XtraReport report, bool trigerSignature=false, ReportVO currentReport = null)
        {
            try
            {
                if (currentObj is IList)
                {
                    var items = ((IList) currentObj);
              
                    // Each element must be an EntityBase; anything else throws in this cast and
                    // ends in the catch below.
                    foreach (EntityBase item in items)
                    {
                        item.Company = AppHelper.CurrentUser.Company;
                    }

                    if (SearchParameterVO.Instance != null)
                        (items as IEnumerable<EntityBase>).ForEach(o => o.SearchParameter = SearchParameterVO.Instance);

                    // A passed-in report supplies its own flag; otherwise the flag comes from the
                    // focused grid row, as for signing or a new design.
                    bool TimesByQuantity = false;

                    if (currentReport != null)
                    {
                        TimesByQuantity = currentReport.TimesByQuantity;
                    }
                    else
                    {
                        TimesByQuantity = ((ReportVO)this.gvPrintDialog.GetRow(gvPrintDialog.FocusedRowHandle)).TimesByQuantity;
                    }

                    if (TimesByQuantity && items is IList<InvoiceItemVO>)
                    {
                        report.DataSource = ReportHelper.DuplicateRowsByQuantity(items as IList<InvoiceItemVO>);
                    }
                    else if (TimesByQuantity && items is IList<OrderItemVO>)
                    {
                        report.DataSource = ReportHelper.DuplicateRowsByQuantity_Order(items as IList<OrderItemVO>);
                    }
                    else if (TimesByQuantity && items is IList<StockTransferItemVO>)
                    {
                        report.DataSource = ReportHelper.DuplicateRowsByQuantity_Transfer(items as IList<StockTransferItemVO>);
                    }
                    else {
                        report.DataSource = items;
                    }
                        PrintHelper.SignAndAttachePDFToObject(items, report, trigerSignature);
                }
                else if (currentObj is EntityBase)
                {
                    report.DataSource = new List<object> { currentObj };
                }
            }
            catch (Exception ex)
            {
                alert.Show(this, "Error",
          "Please Insert one row into the grid or add an object in order to show the Designer",
          ".......", Properties.Resources.close16);
                // Closing here also ends the dialog for the print or design call that hit the
                // error.
                this.Close();
            }
        }

        #endregion Methods

        #region Variables & Constructor


        /// <summary>
        /// When set, the first-show auto-print is skipped, and the next printReport prepares its
        /// report without output and clears the flag. Being static, it carries over to the next
        /// dialog opened by any form.
        /// </summary>
        public static bool _showDialogAnyway;

        public static bool ShowDialogAnyway
        {
            get { return _showDialogAnyway; }
            set { _showDialogAnyway = value; }
        }

        /// <summary>
        /// Static filter passed to GetReportsBy and stamped on new reports; shared by every
        /// instance of this dialog.
        /// </summary>
        private static string _mode;

        public static string Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }


        /// <summary>
        /// The form that opened the dialog. Its Name is the key for report rows, and its Tag, when
        /// set, holds a Guid used for filtering and for PropertyId.
        /// </summary>
        private readonly Form _formSender;
        private string msg = "";
        private AlertControl alert = new AlertControl();
        private IList<ReportVO> _reports = new List<ReportVO>();
        private readonly ReportFDM _fdm = new ReportFDM();
        /// <summary>
        /// True until the first-show auto-print finishes; printReport uses it to choose between the
        /// auto-close branch and the modal preview branch.
        /// </summary>
        private bool _firstInitialise = true;
        /// <summary>
        /// Copied from each default row during the auto-print and cleared for manual prints.
        /// </summary>
        private bool _showDialog;
        /// <summary>
        /// Extra address list from the caller, merged into the focused report's EmailTo by
        /// getFocusedReport.
        /// </summary>
        private string _emailTo;
        private short _copiesNumber = 1;
        /// <summary>
        /// True only inside the auto-print loop in frmPrintDialog_Shown.
        /// </summary>
        private bool isMultiPrint;
        private XRDesignMdiController mdiController = null;
        private ReportVO _focusedReport;

        /// <summary>
        /// emailTo defaults to empty, in which case getFocusedReport merges nothing.
        /// </summary>
        public frmPrintDialog(Form formSender, string emailTo = "")
        {
            InitializeComponent();

            _formSender = formSender;
            _emailTo = emailTo;
        }

        #endregion Variables & Constructor

        #region Load

        /// <summary>
        /// Columns are built before the toolbar and tabs, and CraeteGrid reads currentObj to decide
        /// on the TimesByQuantity column. Rows are loaded later, in frmPrintDialog_Shown; any error
        /// here is shown, and the form still opens.
        /// </summary>
        private void frmPrintDialog_Load(object sender, EventArgs e)
        {
            try
            {
                CraeteGrid();
                createGridReceivers();
                initControls();
                tabsLoading();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        private void tabsLoading()
        {
            if (AppHelper.RightToLeft)
            {
                TabPageInfo.Text = "عام";
                TabPageReceivers.Text = "إرسال نسخة إلى";
            }

            // Stays disabled until getFocusedReport finds a focused row.
            TabPageReceivers.PageEnabled = false;

        }

        private void initControls()
        {
            alert.FormShowingEffect = AlertFormShowingEffect.FadeInOut;

            // Locked users lose Save and Delete and never get the Edit and Design buttons.
            if (AppHelper.CurrentUser.PrintDesignLock)
            {
                tsPrintDialog.Items["btnSave"].Visible = false;
                tsPrintDialog.Items["btnDelete"].Visible = false;
            }
            else
            {
                var btnEdit = new ToolStripButton
                {
                    Text = "Edit"
                };
                if (RightToLeft == RightToLeft.Yes) btnEdit.Text = "تعديل";
                btnEdit.Name = "btnEdit";
                btnEdit.TextImageRelation = TextImageRelation.ImageAboveText;
                btnEdit.ImageTransparentColor = Color.Magenta;
                btnEdit.Image = Properties.Resources.edit;
                tsPrintDialog.Items.Insert(2, btnEdit);
                tsPrintDialogModify();
            }
            tsPrintDialog.ShowNavigation = false;
            tsPrintDialog.AddToolStripSign();
            tsPrintDialog.ExportReportToMenu();
        }

        #endregion Load

        private void frmPrintDialog_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Loads the rows, then on first show, unless ShowDialogAnyway is set, prints each default
        /// row that has a layout path, in list order. Afterwards _firstInitialise is false, so
        /// later prints from this dialog take the modal preview branch of printReport.
        /// </summary>
        private void frmPrintDialog_Shown(object sender, EventArgs e)
        {
            dgSearch();
            if (_firstInitialise && !ShowDialogAnyway)
            {
                var reports = ((IList<ReportVO>)gvPrintDialog.DataSource).Where(o => o.IsDefault && !string.IsNullOrEmpty(o.ReportPath)).ToList();
                foreach (var rep in reports)
                {
                    _reportPath = rep.ReportPath;
                    _showDialog = rep.ShowDialog;
                    isMultiPrint = true;
                    printReport(rep);
                }
                isMultiPrint = false;
                _firstInitialise = false;
            }
        }

        private void frmPrintDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Prints the focused row the same way btnPrint does, after refreshing the Receivers tab
        /// from it.
        /// </summary>
        private void gvPrintDialog_DoubleClick(object sender, EventArgs e)
        {
            _showDialog = false;
            var rep = getFocusedReport();
            _reportPath = rep.ReportPath;
            printReport(rep);
        }

        #region ReceiversTab

        /// <summary>
        /// Receiver columns bind through the nested UserReceiver path. The grid is read-only, and
        /// its rows change only through the add and delete buttons.
        /// </summary>
        private void createGridReceivers()
        {
            var CodeColumn = new GridColumn()
            {
                VisibleIndex = 1,
                Name = "Code",
                FieldName = "UserReceiver.Code",
            };

            var NameColumn = new GridColumn()
            {
                VisibleIndex = 1,
                Name = "Name",
                FieldName = "UserReceiver.Name",
            };

            gvReceivers.Columns.Add(CodeColumn);
            gvReceivers.Columns.Add(NameColumn);

            if (!AppHelper.RightToLeft)
            {
                gvReceivers.Columns["UserReceiver.Code"].Caption = "Code";
                gvReceivers.Columns["UserReceiver.Name"].Caption = "Name";
            }
            else
            {
                gvReceivers.Columns["UserReceiver.Code"].Caption = "الكود";
                gvReceivers.Columns["UserReceiver.Name"].Caption = "الاسم";
            }
            gvReceivers.OptionsBehavior.Editable = false ;
            this.gvReceivers.OptionsView.ShowAutoFilterRow = true;
        }

        /// <summary>
        /// Rebinds the receivers grid to the focused report's list after an add or delete.
        /// </summary>
        private void RfereshgvReceivers()
        {
            gcReceivers.DataSource = _focusedReport.ReportReceivers;
            this.gvReceivers.RefreshData();
        }

        /// <summary>
        /// Returns null and disables the Receivers tab when no row is focused. Otherwise it fills
        /// the tab from the focused row and merges _emailTo into the row's EmailTo. A stored A with
        /// an extra B becomes A,B, and an empty list becomes just B. A list that already contains B
        /// is left as is, so repeated clicks do not append it twice.
        /// </summary>
        private ReportVO getFocusedReport()
        {
            if(gvPrintDialog.FocusedRowHandle < 0)
            {
                TabPageReceivers.PageEnabled = false;
                return null;
            }
            else
            {
                TabPageReceivers.PageEnabled = true;
            }
            

            _focusedReport = (ReportVO)this.gvPrintDialog.GetRow(gvPrintDialog.FocusedRowHandle);

            // The text box is filled before the merge below, so it shows the stored value without
            // _emailTo.
            tbEmailTo.Text = _focusedReport.EmailTo;

            if (!string.IsNullOrEmpty(_emailTo) && (_focusedReport.EmailTo == null || !_focusedReport.EmailTo.Contains(_emailTo)))
            { 
                if(string.IsNullOrEmpty(_focusedReport.EmailTo))
                    _focusedReport.EmailTo += _emailTo;
                else
                    _focusedReport.EmailTo += "," + _emailTo;
            }

            cbSendToCustomerSupplier.Checked = _focusedReport.SendToCustomerSupplier;

            cbSendToEmployee.Checked = _focusedReport.SendToEmployee;


            gcReceivers.DataSource = _focusedReport.ReportReceivers;
            this.gvReceivers.RefreshData();

            return _focusedReport;
        }
        
        /// <summary>
        /// Writes the Receivers tab back into the focused row. btnSave calls this before
        /// persisting, so the text box content replaces EmailTo, including any merged address.
        /// </summary>
        private void endEditFocusedReport()
        {
            var rep = (ReportVO)this.gvPrintDialog.GetRow(gvPrintDialog.FocusedRowHandle);
            rep.EmailTo = tbEmailTo.Text;
            rep.SendToCustomerSupplier = cbSendToCustomerSupplier.Checked;
            rep.SendToEmployee = cbSendToEmployee.Checked;
        }

        private void btnAddReceivers_Click(object sender, EventArgs e)
        {
            var frm = new frmServerSelect(frmServerSelect.Kinds.Users);
            frm.ShowDialog();

            // The selection dialog returns the chosen user through AppHelper.Obj; a cancelled
            // dialog adds no one. A user already in the list is not added again.
            var user = AppHelper.Obj as UserVO;

            if (user == null || _focusedReport.ReportReceivers.Any(o => o.UserReceiver.Id == user.Id))
                return;

            var reportReceiver = new ReportReceiverVO();
            reportReceiver.UserReceiver = user;
            reportReceiver.Report = _focusedReport;
            
            _focusedReport.ReportReceivers.Add(reportReceiver);

            RfereshgvReceivers();
        }

        /// <summary>
        /// Does nothing without a focused receiver; otherwise removes that receiver from the
        /// focused report's list and rebinds.
        /// </summary>
        private void btnDeleteReceivers_Click(object sender, EventArgs e)
        {
            if (gvReceivers.FocusedRowHandle < 0)
                return;

            var row = (ReportReceiverVO)this.gvReceivers.GetRow(gvReceivers.FocusedRowHandle);

            _focusedReport.ReportReceivers.Remove(row);

            RfereshgvReceivers();
        }

        #endregion ReceiversTab

        /// <summary>
        /// Each click reloads the Receivers tab from whichever row is focused.
        /// </summary>
        private void gvPrintDialog_Click(object sender, EventArgs e)
        {
            getFocusedReport() ;
        }
    }
}
