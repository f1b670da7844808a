/*
 * Edits one document record in a form. DocumentFormShow stores what the caller supplies (document,
 * parent, employee, customer or supplier, id, renew flag) and opens the form, so it must run
 * before Load. Load then builds the file grid and calls beginEdit, which gets _document through
 * DocumentFDM and copies it into the controls. Save calls endEdit, which copies the controls back
 * and persists. Attached files are copied into the current user's files folder and listed in a
 * grid bound to _document.Files. The selection boxes write straight into _document, and the caller
 * reads _document after the form closes.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using FDM.HR.HRCommon;
using AppServer.AppCode;
using AppServer.Commons.Documents;
using Data.VO.Commons;
using WinControls;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using WinControls.DevExpressControls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using AppServer.Commons.WIAScan;
using AppServer.Translataion;
using AppServer.BaseForm;
using Data.VO.HR;
using Data.VO.Accounts; 
using Data.VO.HR.HRCommon;
using System.Drawing;

namespace AppServer.Commons.Documents
{
    public partial class frmDocumentItem : AppFormBase
    {
        private CustomerSupplierVO _customerSupplier;
        public EmployeeVO _employee;
        private Guid _documentId;
        /// <summary>
        /// DocumentFormShow overwrites this with its argument, which may be null. The renew path in
        /// beginEdit reads _document.Parent, so a renew call needs a document to be passed.
        /// </summary>
        public DocumentVO _document = new DocumentVO();
        public DocumentVO DocumentParent;
        public bool IsRenew;
        /// <summary>
        /// Replaced for each file picked in AddFile, so it holds only the last file added.
        /// </summary>
        FileVO _file = new FileVO(); 
        /// <summary>
        /// Every load, save, delete and image conversion goes through this one instance.
        /// </summary>
        DocumentFDM _fdm = new DocumentFDM();
        public frmDocumentItem()
        {
            InitializeComponent();
        }

        private void frmEmployeeDocument_Load(object sender, EventArgs e)
        {
            try
            {
                // The columns are built before beginEdit binds _document.Files to the grid.
                createFileGrid();
                beginEdit();
                tabsLoading();
                                   
            }
            catch (Exception ex)
            { AppHelper.ShowException(ex); }
        }

        /// <summary>
        /// Adds two columns bound to the FileVO fields Name and Path. VisibleIndex 2 and 6 only set
        /// their order, so Name comes before Path. The grid is read-only; rows change only through
        /// the add and delete buttons.
        /// </summary>
        private void createFileGrid()
        {
            var col = new GridColumn();
            col.VisibleIndex = 2;
            col.Name = "Name";
            col.FieldName = "Name";
            gvLinks.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = 6;
            col.Name = "Path";
            col.FieldName = "Path";
            gvLinks.Columns.Add(col);

            // Captions follow the form's text direction: English captions, or Arabic when
            // AppHelper.RightToLeft is set.
            if (!AppHelper.RightToLeft)
            {
                gvLinks.Columns["Name"].Caption = "Name";
                gvLinks.Columns["Path"].Caption = "Path";
            }
            else
            {
                gvLinks.Columns["Name"].Caption = "الاسم";
                gvLinks.Columns["Path"].Caption = "مسار الملف"; 
            }

            gvLinks.OptionsBehavior.Editable = false;
            gvLinks.OptionsView.ShowAutoFilterRow = false;  
        }
        private void beginEdit()
        {
            // There are three ways to get the document. Renew builds a new one from the current
            // _document, passed as a template, under its parent. A Guid.Empty id builds a blank
            // one under DocumentParent. Any other id loads the stored one. For example, documentId
            // left at default with isRenew false takes the second branch.
            if (IsRenew)
            {
                _document = _fdm.GetNewDocument(_employee, _document.Parent, AccountVO.NodeTypes.Sub, _document, _customerSupplier); 
                tbNumber.ReadOnly = false;
            }
            else if (_documentId == Guid.Empty)
            {
                _document = _fdm.GetNewDocument(_employee, DocumentParent, AccountVO.NodeTypes.Sub, null, _customerSupplier);
                tbNumber.ReadOnly = false;
            }
            else
            {
                _document = _fdm.GetEmployeeDocumentBy(_documentId);
                // A stored document keeps its number; only new and renewed ones allow editing it.
                tbNumber.ReadOnly = true;
            }

            tbCode.Text = _document.Code;
            tbNumber.Text = _document.Number.ToString();
            dtIssueDate.DateTime = _document.IssueDate;
            dtExpiryDate.DateTime = _document.ExpiryDate;
            tbIssuePlace.Text = _document.IssuePlace;
            tbLocalName.Text = _document.LocalName;
            tbEnglishName.Text = _document.EnglishName;
            tbNote.Text = _document.Note;
            tbDocumentCode.Text = _document.DocumentCode;
            // The choices come from the Statuses enum, and a Certified document cannot have its
            // status changed here.
            cbStatus.EnumDataSource = typeof(DocumentVO.Statuses);
            cbStatus.SelectedValue = _document.Status;
            if (_document.Status == DocumentVO.Statuses.Certified)
            {
                cbStatus.Enabled = false;
            }
            stbDocumentType.Text = (_document.DocumentType != null ? _document.DocumentType.Name : ""); 
            stbParent.Text = _document.Parent?.Name;

            if(_document.CostCenter != null)
            {
                stbCostCenter.Text = _document.CostCenter.Code + " : " + _document.CostCenter.Name;
            }
            else
            {
                stbCostCenter.Text = "";
            }

            // Documents that belong to an employee hide the parent picker.
            if (_document.Employee != null)
            {
                stbParent.Visible = false;               
            }

            if (_document.Photo != null)
            {
                // The stored photo bytes are decoded into the image shown in pictureEdit.
                MemoryStream memoryStream = new MemoryStream(_document.Photo);
                pictureEdit.Image = Image.FromStream(memoryStream);
            }

            gcLinks.DataSource = _document.Files;

            // The title shows the employee's name when there is one, otherwise the document's own
            // name.
            if (_document.Employee != null)
                this.Text = _document.Employee?.Name;
            else
                this.Text = _document?.Name;
        }
        private void endEdit()
        {
            try
            {
                _document.Code = tbCode.Text;
                // Empty or non-numeric text makes Convert.ToInt32 throw; the catch below shows it
                // and nothing is saved.
                _document.Number = Convert.ToInt32(tbNumber.Text);
                _document.IssueDate = dtIssueDate.DateTime; 
                _document.ExpiryDate = dtExpiryDate.DateTime;
                _document.IssuePlace = tbIssuePlace.Text;
                _document.Note = tbNote.Text;
                _document.EnglishName = tbEnglishName.Text;
                _document.LocalName = tbLocalName.Text;
                _document.DocumentCode = tbDocumentCode.Text; 
                _document.Status = (DocumentVO.Statuses)cbStatus.SelectedValue;                

                // An emptied box clears the link; a filled box keeps whatever the select handler
                // already stored.
                if (string.IsNullOrEmpty(stbDocumentType.Text))
                {
                    _document.DocumentType = null;
                }

                if (string.IsNullOrEmpty(stbCostCenter.Text))
                {
                    _document.CostCenter = null;
                }
                // Documents owned by an employee or a customer/supplier, when not renewing, are
                // saved and the form closes.
                if ((_document.Employee != null && !IsRenew) || (_document.CustomerSupplier != null && !IsRenew))
                {
                    AppHelper.ShowMessage(this, _fdm.Persist(_document));
                    // Reloading by code hands the caller the stored version, including its
                    // assigned Id.
                    _document = _fdm.GetDocumentByCode(_document.Code);
                    Close(); 
                }
                else
                { 
                    bool newDocument = false;
                    // The Id is checked before Persist, because a new document has Guid.Empty
                    // until it is stored.
                    if(_document.Id == Guid.Empty)
                    {
                        newDocument = true;
                    }
                    var msgResult = _fdm.Persist(_document);
                    AppHelper.ShowMessage(this, msgResult);
                    // After a new, non-renew document is saved, the form clears to a fresh blank
                    // document for the next entry and stays open. Setting _documentId to
                    // Guid.Empty sends beginEdit down its blank-document branch.
                    if (newDocument && !IsRenew)
                    {
                        _document = null;
                        _documentId = Guid.Empty;
                        beginEdit();
                        return;
                    }
                }
                
                this.Close();
            }
            catch (Exception er)
            {
                AppHelper.ShowException(this, er);

            }
        }

        private void tabsLoading()
        {
            if (AppHelper.RightToLeft)
            {
                tabPageLinks.Text = "ملفات";
            }

            this.tsEmployeeDocument.AddToolStripImport();
        }

        private void tsEmployeeDocument_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Toolbar items are told apart by item name, not by reference.
            switch (e.ClickedItem.Name)
            {
                case "btnImport":
                    importFromExcel();
                    break;
                case "btnPrint":
                    // Only hands _document to currentObj, a member of the base form; nothing more
                    // happens here.
                    currentObj = _document;
                    break;
                case "btnSave":
                    endEdit();
                    break;
                // This deletes the whole document and closes the form. It is separate from
                // btnDelete_Click, which removes one file row.
                case "btnDelete":
                    try
                    {
                        if (_document == null)
                        {
                            return;
                        }
                        var msgResult = _fdm.Delete(_document);
                        AppHelper.ShowMessage(this, msgResult);
                        Close();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnExit":
                    Close();
                    break; 
                default:
                    break;
            }
        }

        private void importFromExcel()
        {
            try
            {
                using (var frm = new frmImportFromExcel())
                {
                    // The current document is passed to the import form as its last argument.
                    frm.ShowImportForm(frmImportFromExcel.ImportKinds.Document, null, null, null, null, _document);
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void stbDocumentType_SelectClick(object sender, EventArgs e)
        {
            // The picked entry goes straight into _document, so it changes the in-memory document
            // even if Save is never pressed.
            _document.DocumentType = WinControlExtention.ShowEntitySelect(sender as WinButtonEdit, frmServerSelect.Kinds.HRDictionary,
                HRDictionaryVO.EntityKinds.DocumentType, Data.VO.Accounts.AccountVO.NodeTypes.None, Guid.Empty) as HRDictionaryVO;
            if (_document.DocumentType is null) _document.DocumentType = null;
        }

        private void pictureEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Every image change is re-encoded into the document's Photo bytes.
            _document.Photo = _fdm.ConvertImageToArray(pictureEdit.Image);
        }
        private void pictureEdit_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking opens the loader only while the document has no photo yet.
            if (_document.Photo == null)
            {
                pictureEdit.LoadImage();
            }
        }

        /// <summary>
        /// Copies the chosen files into the current user's FilesPath and adds a FileVO for each one
        /// to _document.Files. The grid is refreshed after each file. Nothing runs when the user
        /// has no files folder set.
        /// </summary>
        private void AddFile()
        {
            string errorMsg = "";
            if (string.IsNullOrEmpty( AppHelper.CurrentUser.FilesPath))
            {
                if (AppHelper.RightToLeft)
                {
                    errorMsg = AppHelper.CurrentUser.Name + " \n يرجى تحديد مسار لحفظ الملفات من بطاقة المستخدم";
                }
                else
                {
                    errorMsg = "Please select a folder for the user from the user form : " + AppHelper.CurrentUser.Name + " \n";
                }
                MessageBox.Show("Info: " + errorMsg);
                return;
            }

            OpenFileDialog fd = new OpenFileDialog();
            fd.RestoreDirectory = true;
            fd.ReadOnlyChecked = true;
            fd.ShowReadOnly = true;
            fd.Multiselect = true;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    foreach (var selectedPath in fd.FileNames)
                    {
                        _file = new FileVO();
                        // A document that is not yet saved still has Guid.Empty as its Id here.
                        _file.OwnerId = _document.Id;
                        _file.LocalName = System.IO.Path.GetFileName(selectedPath);

                        // On a name clash, a ddMMyyyyHHmmss timestamp is inserted before the first
                        // dot. For example, "scan.pdf" becomes "scan" + timestamp + ".pdf".
                        if (File.Exists(AppHelper.CurrentUser.FilesPath + "\\" + _file.LocalName))
                        {
                            _file.LocalName = _file.LocalName.Insert(_file.LocalName.IndexOf("."), DateTime.Now.ToString("ddMMyyyyHHmmss"));
                        }

                        _file.Path = AppHelper.CurrentUser.FilesPath + "\\" + _file.LocalName;
                        _file.EmployeeDocument = _document;

                        // Overwrite is true, so a target that still exists after renaming is
                        // replaced.
                        File.Copy(selectedPath, _file.Path, true);
                        _document.Files.Add(_file);
                        gvLinks.RefreshData();
                    }
                }
                catch (Exception ex)
                {
                    // errorMsg is still empty on this path, so only the exception text follows
                    // "Error:". Files copied before the failure stay in the list.
                    MessageBox.Show("Error: " + errorMsg + " \n " + ex.Message);
                }
            }
        }

        private void stbParent_SelectClick(object sender, EventArgs e)
        {
            // The parent is written straight into _document, like the other select handlers.
            _document.Parent = WinControlExtention.ShowEntitySelect(sender as WinButtonEdit, frmServerSelect.Kinds.DocumentMain, Guid.Empty) as DocumentVO;
            if (_document.Parent is null) _document.Parent = null;
        }

        private void frmDocumentItem_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A form closed without a local name leaves _document null for the caller; a save whose
            // document was not stored (GetDocumentByCode found none) has left it null already.
            if (_document != null && string.IsNullOrEmpty(_document.LocalName))
            {
                _document= null;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddFile();
        }

        private void btnScann_Click(object sender, EventArgs e)
        {           
            var scann = new WIAScannDoc();
            scann.ScanDoc();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, so there is nothing to delete.
            if( gvLinks.FocusedRowHandle  < 0)
            {
                return;
            }
            var message = "Are you sure Do you want to delete this file ? \n هل انت متأكد من حذف هذا الملف ؟";
            // Only the row is removed from the bound list; the copied file on disk is left in
            // place.
            if (DialogResult.Yes == MessageBox.Show(message, "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
            {
                (gcLinks.DataSource as IList<FileVO>).Remove(gvLinks.GetFocusedRow() as FileVO);
                gvLinks.RefreshData();
            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            viewFile();
        }

        private void viewFile()
        {
            try
            {
                // With no focused row there is no file; the resulting exception is caught and
                // shown as a message.
                System.Diagnostics.Process.Start((gvLinks.GetFocusedRow() as FileVO).Path);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        public static void ResetStaticObjects()
        {
        }
        public void DocumentFormShow(DocumentVO document = null, DocumentVO documentParent = null, EmployeeVO employee = null,
            CustomerSupplierVO customerSupplier = null, Guid documentId = default, bool isRenew = false, bool isDialog = true)
        {
            // These values are only stored here. Load runs when OpenForm shows the form, and
            // beginEdit reads them then. A default documentId, Guid.Empty, means a new document.
            this._document = document;
            this.DocumentParent = documentParent;
            this._employee = employee;
            this._customerSupplier = customerSupplier;
            this._documentId = documentId;
            this.IsRenew = isRenew;


            OpenForm(this, isDialog);
        }

        private void stbCostCenter_SelectClick(object sender, EventArgs e)
        {
            // The box shows "Code : Name", the same format beginEdit uses when it loads the
            // document.
            _document.CostCenter = WinControlExtention.ShowEntitySelect(sender as WinButtonEdit, frmServerSelect.Kinds.CostCentersSub, Guid.Empty) as CostCenterVO;
            if (_document.CostCenter is null) _document.CostCenter = null;

            if (_document.CostCenter != null)
            {
                stbCostCenter.Text = _document.CostCenter.Code + " : " + _document.CostCenter.Name;
            }

        }

        private void tbLocalName_Leave(object sender, EventArgs e)
        {
            // Leaving the local name fills the English name through the translation helper. The
            // current English text is passed in as well.
            tbEnglishName.Text = TranslatHelper.TranslateToEnglish(tbLocalName.Text, tbEnglishName.Text);
        }

        private void tbEnglishName_Leave(object sender, EventArgs e)
        {
            // The reverse of the handler above: leaving the English name fills the local name. The
            // current local text is passed to the helper.
            tbLocalName.Text = TranslatHelper.TranslateToArabic(tbEnglishName.Text, tbLocalName.Text);
        }
    }
}
