/*
 * Lists, adds and deletes the files attached to one owner record, and shows the focused entry
 * beside the grid as an image when its content decodes as one. LoadFiles stores the owner id,
 * owner type and kind in fields that refreshFiles, fileSave and deleteFile all reuse, so it should
 * run before the others. Every change goes through FileFDM and is followed by refreshFiles. That
 * method reloads the list from the store instead of editing the bound list, then redraws the
 * preview for whichever row now has focus.
 */
using AppServer.AppCode;
using Data.CommonMethods;
using Data.VO.Commons;
using DevExpress.XtraGrid.Columns;
using FDM.Commons;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace AppServer.Commons
{
    /// <summary>
    /// The files (or images) attached to one record: LoadFiles lists those of an owner, fileSave
    /// stores a new one and deleteFile removes the focused one. An image shows beside the list.
    /// </summary>
    public class frmFile : UserControl
    {
        private readonly FileFDM _fdm = new FileFDM();
        private IList<FileVO> _files = new List<FileVO>();
        private Guid _ownerId;
        private string _ownerType;
        private FileVO.Kinds _kind;

        private DevExpress.XtraGrid.GridControl gcFiles;
        private DevExpress.XtraGrid.Views.Grid.GridView gvFiles;
        private PictureBox pbImage;

        public frmFile()
        {
            InitializeComponent();
            gvFiles.Columns.Add(new GridColumn { Name = "LocalName", FieldName = "LocalName", Caption = HelperName.Name, VisibleIndex = 0 });
            gvFiles.Columns.Add(new GridColumn { Name = "Note", FieldName = "Note", Caption = HelperName.Note, VisibleIndex = 1 });
            gvFiles.OptionsBehavior.Editable = false;
            gvFiles.OptionsView.ShowGroupPanel = false;
            // Each focus move redraws the preview, and refreshFiles also calls showImage itself
            // after rebinding.
            gvFiles.FocusedRowChanged += (s, e) => showImage();
        }

        /// <summary>
        /// Lists the files of ownerId whose owner type and kind match.
        /// </summary>
        public void LoadFiles(Guid ownerId, string ownerType, FileVO.Kinds kind)
        {
            _ownerId = ownerId;
            _ownerType = ownerType;
            _kind = kind;
            refreshFiles();
        }

        /// <summary>
        /// Stores file for the owner last loaded (its content read from FileName when that file
        /// exists) and lists it. A record not saved yet (empty owner) keeps no files.
        /// </summary>
        public void fileSave(FileVO file)
        {
            try
            {
                if (file.OwnerId == Guid.Empty)
                {
                    AppHelper.ShowMessage(AppHelper.RightToLeft ? "احفظ السجل اولا" : "Save the record first");
                    return;
                }
                // Content is read only when the path names an existing file; otherwise
                // ArrayContent stays as the caller set it.
                if (!string.IsNullOrEmpty(file.FileName) && File.Exists(file.FileName))
                    file.ArrayContent = File.ReadAllBytes(file.FileName);
                // The kind is always overwritten with the loaded kind, so the new file falls
                // inside the list being shown; the owner type is filled in only when the caller
                // left it empty.
                file.Kind = _kind;
                if (string.IsNullOrEmpty(file.OwnerType)) file.OwnerType = _ownerType;
                AppHelper.ShowMessage(_fdm.Persist(new List<FileVO> { file }));
                // If the control was loaded with an empty owner, adopting the saved file's owner
                // lets the refresh below list it instead of showing nothing.
                if (_ownerId == Guid.Empty) _ownerId = file.OwnerId;
                refreshFiles();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Removes the focused file after the user confirms.
        /// </summary>
        public void deleteFile()
        {
            try
            {
                // A negative handle means no data row has focus, for example when the list is
                // empty.
                if (gvFiles.FocusedRowHandle < 0) return;
                var file = (FileVO)gvFiles.GetRow(gvFiles.FocusedRowHandle);
                // A true result means the user declined.
                if (AppHelper.GetResultDialogResultDelete(file.LocalName)) return;
                _fdm.Delete(file);
                refreshFiles();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        private void refreshFiles()
        {
            // An empty owner lists nothing without querying the store. Otherwise an empty owner
            // type matches every type while the kind must match exactly: owner type "Invoice" with
            // an image kind keeps only that owner's invoice images.
            _files = _ownerId == Guid.Empty
                ? new List<FileVO>()
                : _fdm.GetFiles(_ownerId).Where(o => (string.IsNullOrEmpty(_ownerType) || o.OwnerType == _ownerType) && o.Kind == _kind).ToList();
            gcFiles.DataSource = _files;
            gvFiles.RefreshData();
            showImage();
        }

        private void showImage()
        {
            // Cleared first so that an empty or non-image row never keeps the previous row's
            // picture.
            pbImage.Image = null;
            if (gvFiles.FocusedRowHandle < 0) return;
            var file = gvFiles.GetRow(gvFiles.FocusedRowHandle) as FileVO;
            if (file?.ArrayContent == null || file.ArrayContent.Length == 0) return;
            try
            {
                // The stream is left open because an Image read by FromStream needs its stream for
                // its whole lifetime; data that is not an image throws ArgumentException.
                pbImage.Image = Image.FromStream(new MemoryStream(file.ArrayContent));
            }
            catch (ArgumentException)
            {
                // Not an image: only the list entry is shown.
            }
        }

        private void InitializeComponent()
        {
            this.gcFiles = new DevExpress.XtraGrid.GridControl();
            this.gvFiles = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pbImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.gcFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            this.SuspendLayout();
            this.gcFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcFiles.MainView = this.gvFiles;
            this.gcFiles.Name = "gcFiles";
            this.gcFiles.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvFiles });
            this.gvFiles.GridControl = this.gcFiles;
            this.gvFiles.Name = "gvFiles";
            this.pbImage.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new System.Drawing.Size(200, 200);
            this.pbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Controls.Add(this.gcFiles);
            this.Controls.Add(this.pbImage);
            this.Name = "frmFile";
            this.Size = new System.Drawing.Size(500, 250);
            ((System.ComponentModel.ISupportInitialize)(this.gcFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
