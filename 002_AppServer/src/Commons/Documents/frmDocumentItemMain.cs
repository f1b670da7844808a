/*
 * Loads a document for editing or creating, shows its fields in text boxes, and saves or deletes
 * it through DocumentFDM. On load, AppHelper.Id picks the path: an empty Guid asks the FDM for a
 * new document under the static Parent, while any other value fetches the existing one and locks
 * its number. Save copies the text boxes back into the same _document and persists it. A picked
 * parent is written straight onto _document.
 */
using AppServer.AppCode;
using AppServer.BaseForm;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AppServer.Commons.Documents
{
    public partial class frmDocumentItemMain : AppFormBase
    {
        /// <summary>
        /// Static, so it must be set before the form opens; it is read only when a new document is
        /// created.
        /// </summary>
        public static Data.VO.HR.HRCommon.DocumentVO Parent;



        Data.VO.HR.HRCommon.DocumentVO _document=new Data.VO.HR.HRCommon.DocumentVO();
        FDM.HR.HRCommon.DocumentFDM _fdm = new FDM.HR.HRCommon.DocumentFDM();


        public frmDocumentItemMain()
        {
            InitializeComponent();
        }

        private void frmDocumentItemMain_Load(object sender, EventArgs e)
        {
            try
            {
                beginEdit();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }
        void beginEdit()
        {
            if (AppHelper.Id == Guid.Empty)
            {
                _document = _fdm.GetNewDocument(null, Parent, Data.VO.Accounts.AccountVO.NodeTypes.Root, null, null);
                tbNumber.ReadOnly = false;
            }
            else
            {
                _document = _fdm.GetEmployeeDocumentBy(AppHelper.Id);
                tbNumber.ReadOnly = true;
            }



            tbCode.Text = _document.Code;
            tbNumber.Text = _document.Number.ToString();
            tbLocalName.Text = _document.LocalName;
            tbEnglishName.Text = _document.EnglishName;
            stbParent.Text = _document.Parent?.Name;



        }
        private void tsEmployeeDocument_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    // Exit shows frmDocumentItem through DocumentFormShow before closing this
                    // form.
                    new frmDocumentItem().DocumentFormShow();
                    this.Close();
                    return;
                case "btnSave": endEdit(); return;
                case "btnDelete":
                    try
                    {
                        if (_document == null) return;
                        var message =_fdm.Delete(_document);
                        AppHelper.ShowMessage(this, message);
                        this.Close();
                    }
                    catch (Exception ex) { AppHelper.ShowException(this, ex); }
                    return;
                // Print only stores the document in the shared currentObj and prints nothing here.
                case "btnPrint": AppFormBase.currentObj = _document; break;


            }
        }
        void endEdit()
        {
            try
            {
                
                _document.Code = tbCode.Text;
                // Non-numeric text throws here and the catch below shows it, so nothing is
                // persisted, but Code stays changed in memory.
                _document.Number = Convert.ToInt32( tbNumber.Text);
                _document.LocalName = tbLocalName.Text;
                _document.EnglishName = tbEnglishName.Text;
                string message = _fdm.Persist(_document);
                AppHelper.ShowMessage(this, message);
                this.Close();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void stbParent_SelectClick(object sender, EventArgs e)
        {
            // The as cast gives null for any result that is not a DocumentVO, which clears the
            // parent.
            _document.Parent = (sender as WinControls.WinButtonEdit).ShowEntitySelect(BaseForm.frmServerSelect.Kinds.DocumentMain) as Data.VO.HR.HRCommon.DocumentVO;


        }
    }
}
