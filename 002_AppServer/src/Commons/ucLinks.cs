/*
 * A user control that lists the files attached to one owner record, binds them to a grid, and lets
 * the user add, open, delete, scan, link from the cloud dialog and export them from PDF. The bound
 * list `_fileList` is shared by every action: the grid shows it, the add and cloud paths append to
 * it, and delete removes from it through the grid's data source. The owner must be set before Load
 * for rows to be read; while `OwnerId` is `Guid.Empty` new files are only kept in memory until
 * `updateLinksGrid` persists the whole list. On Load the columns are built first, then the rows
 * are bound, then the buttons are enabled by permission.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Data.VO.Commons;
using FDM.Commons;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.IO;
using AppServer.AppCode;

namespace AppServer.Commons
{
    public partial class ucLinks : UserControl
    {
        /// <summary>
        /// The same list instance is the grid's data source, so adding to it and then calling
        /// `RefreshData` is how new rows appear.
        /// </summary>
        public IList<FileVO> _fileList;
        /// <summary>
        /// `Guid.Empty` marks an owner with no id yet; several methods skip saving in that case.
        /// </summary>
        public Guid OwnerId
        {
            set
            {
                _ownerId = value;
            }
            get
            {
                return _ownerId;
            }
        }

        private Guid _ownerId;
        /// <summary>
        /// Reused for each file being built; each add replaces it with a new instance before
        /// filling it.
        /// </summary>
        private FileVO _file = new FileVO();
        private FileFDM _fdm = new FileFDM();

        public ucLinks()
        {
            InitializeComponent();
        }

        private void ucLinks_Load(object sender, EventArgs e)
        {
            createGrid();
            refresgLinksGrid();
            setUserPermission();
        }

        private void setUserPermission()
        {
            // Only the four buttons below are governed by this lookup. A button with no matching
            // entry, or every button when the list is empty, keeps its designer state (enabled).
            // `Single` throws if two entries share a tab id.
            var tabList = _fdm.GetUserFormTab("Attachments", AppServer.AppCode.AppHelper.CurrentUser.Id);

            if (tabList.Count > 0)
            {
                if (tabList.Any(o => o.FormTabItem.TabId.Equals("btnAdd")))
                {
                    btnAdd.Enabled = tabList.Single(o => o.FormTabItem.TabId.Equals("btnAdd")).IsShow;
                }

                if (tabList.Any(o => o.FormTabItem.TabId.Equals("btnView")))
                {
                    btnView.Enabled = tabList.Single(o => o.FormTabItem.TabId.Equals("btnView")).IsShow;
                }

                if (tabList.Any(o => o.FormTabItem.TabId.Equals("btnDelete")))
                {
                    btnDelete.Enabled = tabList.Single(o => o.FormTabItem.TabId.Equals("btnDelete")).IsShow;
                }

                if (tabList.Any(o => o.FormTabItem.TabId.Equals("btnScann")))
                {
                    btnScann.Enabled = tabList.Single(o => o.FormTabItem.TabId.Equals("btnScann")).IsShow;
                }
            }
        }

        /// <summary>
        /// With no owner there is nothing to read, so a fresh empty list is bound for `AddFile` to
        /// fill. `createGrid` returns early if the columns already exist.
        /// </summary>
        public void refresgLinksGrid()
        {
            if (OwnerId == Guid.Empty)
            {
                _fileList = new List<FileVO>();
                createGrid();
            }
            else
            {
                _fileList = _fdm.GetFiles(OwnerId);
            }
            gcLinks.DataSource = _fileList;

        }

        /// <summary>
        /// `CloseEditor` commits a cell still being edited (such as a note) into the row before the
        /// whole bound list is persisted.
        /// </summary>
        public void updateLinksGrid()
        {
            gvLinks.CloseEditor();
            _fileList = (IList<FileVO>)gcLinks.DataSource;
            _fdm.Persist(_fileList);
        }

        private void createGrid()
        {

            // Guards against adding the four columns twice, since both Load and `refresgLinksGrid`
            // call this method.
            if (gvLinks.Columns.Count > 1)
            {
                return;
            }

            int j = 1;
            new GridColumn();

            GridColumn colName = new GridColumn();
            colName.VisibleIndex = j++;
            colName.Name = "Name";
            colName.FieldName = "Name";
            colName.OptionsColumn.AllowEdit = false;

            gvLinks.Columns.Add(colName);

            GridColumn colPath = new GridColumn();
            colPath.VisibleIndex = j++;
            colPath.Name = "Path";
            colPath.FieldName = "Path";
            colPath.OptionsColumn.AllowEdit = false;
            gvLinks.Columns.Add(colPath);

            GridColumn colNote = new GridColumn();
            colNote.VisibleIndex = j++;
            colNote.Name = "Note";
            colNote.FieldName = "Note";
            colNote.Caption = Data.CommonMethods.HelperName.Note;
            colNote.OptionsColumn.AllowEdit = true;
            gvLinks.Columns.Add(colNote);

            GridColumn colUploadDate = new GridColumn();
            colUploadDate.VisibleIndex = j++;
            colUploadDate.Name = "UploadDate";
            colUploadDate.FieldName = "UploadDate";
            colUploadDate.Caption = Data.CommonMethods.HelperName.UploadDate;
            // Only the Note column is editable; its edits are saved one row at a time by
            // `gvLinks_CellValueChanged`.
            colUploadDate.AddDateTimeFormat();
            colUploadDate.OptionsColumn.AllowEdit = false;
            gvLinks.Columns.Add(colUploadDate);

            if (!AppCode.AppHelper.RightToLeft)
            {
                gvLinks.Columns["Name"].Caption = "Name";
                gvLinks.Columns["Path"].Caption = "Path";
            }
            else
            {
                gvLinks.Columns["Name"].Caption = "الاسم";
                gvLinks.Columns["Path"].Caption = "مسار الملف";
            }

            gvLinks.OptionsView.ShowAutoFilterRow = true;


        }

        private void AddFile()
        {
            string message = "";
            // Files are copied into the current user's folder, so adding cannot proceed without
            // one.
            if (string.IsNullOrEmpty(AppCode.AppHelper.CurrentUser.FilesPath))
            {
                message = "Please select a folder for the user from the user form : " + AppCode.AppHelper.CurrentUser.Name +
                          " \n يرجى تحديد مسار لحفظ الملفات من بطاقة المستخدم";
                MessageBox.Show("Info: " + message);
                return;
            }
            var openFileDialog = new OpenFileDialog();
            openFileDialog.RestoreDirectory = true;
            openFileDialog.ReadOnlyChecked = true;
            openFileDialog.ShowReadOnly = true;
            openFileDialog.Multiselect = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                IList<FileVO> tempList = new List<FileVO>();
                try
                {
                    foreach (string selectedPath in openFileDialog.FileNames)
                    {
                        _file = new FileVO();
                        _file.OwnerId = _ownerId;
                        _file.LocalName = System.IO.Path.GetFileName(selectedPath);
                        // On a name clash the timestamp goes in before the first dot: "report.pdf"
                        // becomes "report", then the 14-digit day-month-year-hour-minute-second
                        // stamp, then ".pdf". For "a.b.pdf" the stamp lands after "a". A name with
                        // no dot makes `IndexOf` return -1, so `Insert` throws, and the catch
                        // below shows the error.
                        if (File.Exists(AppCode.AppHelper.CurrentUser.FilesPath + "\\" + _file.LocalName))
                        {
                            _file.LocalName = _file.LocalName.Insert(_file.LocalName.IndexOf("."),
                                                                     DateTime.Now.ToString("ddMMyyyyHHmmss"));
                        }

                        _file.Path = AppCode.AppHelper.CurrentUser.FilesPath + "\\" + _file.LocalName;
                        // The third argument is `true`, so this copy overwrites any file already
                        // at the target path.
                        File.Copy(selectedPath, _file.Path, true);

                        _fileList.Add(_file);
                        gvLinks.RefreshData();

                        // Only an owner with an id is saved right away. Otherwise the file waits
                        // in `_fileList` for `updateLinksGrid`.
                        if (_ownerId != Guid.Empty)
                        {
                            tempList.Add(_file);
                            message = _fdm.Persist(tempList);
                        };
                    }
                }
                catch (Exception ex)
                {
                    // `message` holds the last `Persist` result, or is empty if the failure came
                    // before any save. Files copied before the failure stay in the list and on
                    // disk.
                    MessageBox.Show("Error: " + message + " \n " + ex.Message);
                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddFile();
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            viewFile();
        }

        private void viewFile()
        {
            try
            {
                // The focused row handle is turned into a list index, because sorting or filtering
                // the view changes row order relative to the list. The stored path is opened with
                // the system's default handler. With no rows, the bad index throws and is shown by
                // the catch.
                System.Diagnostics.Process.Start(((IList<FileVO>)(gcLinks.DataSource))[gvLinks.GetDataSourceRowIndex(gvLinks.FocusedRowHandle)].Path);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            deleteFile();
        }

        private void gcLinks_DoubleClick(object sender, EventArgs e)
        {
            viewFile();
        }

        private void deleteFile()
        {
            try
            {
                // A negative handle means no data row is focused, for example when the auto-filter
                // row has focus.
                if (gvLinks.FocusedRowHandle < 0)
                {
                    return;
                }
                string question = "Are you sure Do you want to delete this file ? \n هل انت متأكد من حذف هذا الملف ؟";
                if (DialogResult.Yes == MessageBox.Show(question, "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
                {
                    // The record is deleted from storage before it is taken out of the list. If
                    // `Delete` throws, the row stays in the grid and the catch shows the message.
                    _fdm.Delete(((IList<FileVO>)(gcLinks.DataSource))[gvLinks.GetDataSourceRowIndex(gvLinks.FocusedRowHandle)]);

                    ((IList<FileVO>)(gcLinks.DataSource)).Remove(((IList<FileVO>)(gcLinks.DataSource))[gvLinks.GetDataSourceRowIndex(gvLinks.FocusedRowHandle)]);
                    gvLinks.RefreshData();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n Please Save the Object First");
            }
        }

        private void btnScann_Click(object sender, EventArgs e)
        {
            try
            {
                // With no scanner program configured, the built-in WIA scan runs. A configured
                // path is launched only if that file exists; otherwise nothing happens.
                if (string.IsNullOrEmpty(AppCode.AppHelper.CurrentUser.ScannerPath))
                    new WIAScan.WIAScannDoc().ScanDoc();
                else if (File.Exists(AppCode.AppHelper.CurrentUser.ScannerPath))
                    System.Diagnostics.Process.Start(AppCode.AppHelper.CurrentUser.ScannerPath);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void gvLinks_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Only Note is editable, so this saves each note change as soon as the cell value is
            // committed.
            if (e.Column.Name.Equals("Note"))
            {
                var file = (FileVO)gvLinks.GetRow(e.RowHandle);
                updateCurrentRow(file);
            }
        }

        private void updateCurrentRow(FileVO file)
        {
            _fdm.UpdateCurrentRow(file);
        }

        private void btnCloud_Click(object sender, EventArgs e)
        {
            using (var frmFileCloud = new AppServer.Commons.Documents.frmFileCloud())
            {
                frmFileCloud.ShowDialog();

                // The dialog leaves the chosen name in `btnURL.Tag`; an empty or null tag means
                // nothing was picked.
                if (frmFileCloud.btnURL.Tag == null ||
                    string.IsNullOrEmpty(Convert.ToString(frmFileCloud.btnURL.Tag)))
                    return;
                _file = new FileVO();
                _file.OwnerId = _ownerId;
                _file.LocalName = Convert.ToString(frmFileCloud.btnURL.Tag);
                _file.Path = frmFileCloud.dropBoxURL;

                // Unlike `AddFile`, a cloud link picked while the owner has no id is not added to
                // the list at all.
                if (_ownerId != Guid.Empty)
                {
                    _fileList.Add(_file);
                    gvLinks.RefreshData();
                    AppCode.AppHelper.ShowMessage(_fdm.Persist(_file));
                }
                ;

            }

        }

        private void ExportToExcel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Uses the same row-handle-to-index lookup as `viewFile`; any failure, including
                // no rows, is shown in a message box.
                string filepath = ((IList<FileVO>)(gcLinks.DataSource))[gvLinks.GetDataSourceRowIndex(gvLinks.FocusedRowHandle)].Path;
                new Business.Commons.PDF.PdfBE().convertPdfToExcel(filepath, "");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void ExportToWord_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // The focused file's path is passed to the PDF text extraction along with an empty
                // second argument.
                string filepath = ((IList<FileVO>)(gcLinks.DataSource))[gvLinks.GetDataSourceRowIndex(gvLinks.FocusedRowHandle)].Path;
                new Business.Commons.PDF.PdfBE().ExtractPdfTextToWordDoc(filepath, "");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void dbtnExportPdfTo_Click(object sender, EventArgs e)
        {
        }
    }
}
