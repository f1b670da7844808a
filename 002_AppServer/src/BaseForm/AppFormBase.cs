using AppServer.AppCode;
using AppServer.Commons;
using Data.VO;
using DevExpress.XtraTab;
using FDM;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AppServer.BaseForm
{
    /// <summary>
    /// The base of every screen. It opens a form (as a dialog, an MDI child, a report or full
    /// screen), hands a value to the form it opens through currentObj, and applies the user's
    /// language (RightToLeft), translated captions, layout design and tab rights.
    /// </summary>
    public class AppFormBase : Form
    {
        #region Shared state

        /// <summary>
        /// The value handed to the next form that opens (an id or an entity), and what a form
        /// publishes for printing.
        /// </summary>
        public static object currentObj
        {
            get { return _currentObj; }
            set { _currentObj = value; _currentObjVersion++; }
        }
        static object _currentObj;

        /// <summary>
        /// Counts the assignments of currentObj, so the tool-strip switch can tell whether the
        /// form's own Print handler just published rows.
        /// </summary>
        static int _currentObjVersion;

        /// <summary>
        /// True when the form being opened is for a new record.
        /// </summary>
        public static bool _isNew;

        /// <summary>
        /// Set when the print dialog must be shown even where the form would print straight away.
        /// </summary>
        public static bool showPrintDialogAnyway;

        /// <summary>
        /// The report mode (kind) the next report or index form works in.
        /// </summary>
        public static string ReportMode;

        #endregion

        #region Properties

        /// <summary>
        /// When true the saved layout design (ControlDAO) is not applied to this form.
        /// </summary>
        public bool IgnoreLayoutDesign { get; set; }

        /// <summary>
        /// The translated controls of this form that must be validated, read by AppHelper.setLabels.
        /// </summary>
        public IList<TranslationVO> _controlsValidationList = new List<TranslationVO>();

        #endregion

        public AppFormBase()
        {
            if (AppHelper.RightToLeft)
            {
                RightToLeft = RightToLeft.Yes;
                RightToLeftLayout = true;
            }
        }

        #region Open

        /// <summary>
        /// Opens frm (this form when null). A dialog blocks until it closes; otherwise the form
        /// joins the MDI main window. addNew marks the form as opening a new record (_isNew); tabPageLinks and
        /// tabPageComments show or hide the form's pages of those names for a record opened by id;
        /// id keys the layout and the translations (Tag); isDoLayout applies captions and layout design; isUserTabSelectable
        /// hides the tab pages the current user may not see.
        /// </summary>
        public void OpenForm(Form frm = null, bool isDialog = false, bool addNew = false, bool tabPageLinks = true, bool tabPageComments = true,
            string id = null, bool isDoLayout = false, bool isUserTabSelectable = false)
        {
            try
            {
                frm = frm ?? this;
                // Only marks a new record; a flag set by the caller before is kept otherwise.
                if (addNew) _isNew = true;
                if (id != null) frm.Tag = id;

                setRightToLeft(frm);
                // The links and comments pages follow the flags for a form opened for a record
                // (an id); without one the form's own pages stay as designed.
                if (id != null)
                {
                    setPageVisible(frm, "tabPageLinks", tabPageLinks);
                    setPageVisible(frm, "tabPageComments", tabPageComments);
                }

                if (isDoLayout && frm is AppFormBase)
                    AppHelper.setLabels((AppFormBase)frm);

                if (isUserTabSelectable && AppHelper.CurrentUser != null)
                    setUserTabs(frm);

                show(frm, isDialog, false);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Opens T as a dialog. params1 reaches the new form through currentObj and show through
        /// _isNew (true: a new record).
        /// </summary>
        public Form ShowFormDialog<T>(object params1 = null, bool show = false) where T : Form, new()
        {
            currentObj = params1;
            _isNew = show;
            var frm = new T();
            setRightToLeft(frm);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
            return frm;
        }

        /// <summary>
        /// Opens T as a dialog with params1 in currentObj, and hands back the closed form so the
        /// caller reads what the user chose on it.
        /// </summary>
        public T ShowUsingFormDialog<T>(object params1 = null) where T : Form, new()
        {
            currentObj = params1;
            var frm = new T();
            setRightToLeft(frm);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
            return frm;
        }

        /// <summary>
        /// Opens an index (list) form inside the main window, below the ribbon: height and top are
        /// the main window's; 0 fills the main window.
        /// </summary>
        public Form ShowFormIndex<T>(int height, int top) where T : Form, new()
        {
            var frm = new T();
            setRightToLeft(frm);
            if (height > 0)
            {
                frm.StartPosition = FormStartPosition.Manual;
                frm.Top = top;
                frm.Height = height;
            }
            else
                frm.WindowState = FormWindowState.Maximized;
            show(frm, false);
            return frm;
        }

        /// <summary>
        /// Opens a report or list form maximized in the main window; params1 reaches it through
        /// currentObj.
        /// </summary>
        public Form ShowReportIndex<T>(object params1 = null) where T : Form, new()
        {
            currentObj = params1;
            var frm = new T();
            OpenReportForm(frm);
            return frm;
        }

        /// <summary>
        /// Opens T in the main window.
        /// </summary>
        public Form ShowForm<T>() where T : Form, new()
        {
            var frm = new T();
            setRightToLeft(frm);
            show(frm, false);
            return frm;
        }

        /// <summary>
        /// Opens a child form in the main window; params1 reaches it through currentObj.
        /// </summary>
        public Form ShowFormChild<T>(object params1 = null) where T : Form, new()
        {
            currentObj = params1;
            var frm = new T();
            setRightToLeft(frm);
            show(frm, false);
            return frm;
        }

        /// <summary>
        /// Shows a report form maximized in the main window.
        /// </summary>
        public void OpenReportForm(Form frm)
        {
            setRightToLeft(frm);
            frm.WindowState = FormWindowState.Maximized;
            show(frm, false);
        }

        /// <summary>
        /// Shows frm over the whole screen, without border.
        /// </summary>
        public void ShowFormFullScreen(Form frm)
        {
            setRightToLeft(frm);
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
        }

        #endregion

        #region Print

        /// <summary>
        /// The tool-strip switch: a form's own ItemClicked handler runs first (Print publishes the
        /// rows through currentObj), then the print dialog of this form opens for them.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (this is frmPrintDialog) return;
            foreach (var toolStrip in toolStrips(this))
            {
                toolStrip.ItemClicked -= toolStrip_ItemClicked;
                toolStrip.ItemClicked += toolStrip_ItemClicked;
            }
            _printVersion = _currentObjVersion;
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            _printVersion = _currentObjVersion;
        }

        /// <summary>
        /// The currentObj assignment count when this form last looked; Print opens the dialog only
        /// when the form's handler has assigned currentObj since.
        /// </summary>
        int _printVersion;

        private void toolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == "btnPrint" && _currentObjVersion != _printVersion)
                btnPrintClcik(this);
            // Translation edits this form's captions (frmTranslat, keyed by its Name and Tag).
            if (e.ClickedItem.Name == Data.CommonMethods.NameKeys.Translation && !(this is frmTranslat))
                using (var translat = new frmTranslat(this)) translat.ShowDialog();
            _printVersion = _currentObjVersion;
        }

        /// <summary>
        /// Opens the print dialog of formSender (this form when null) for currentObj; nothing
        /// happens when no rows were published. showPrintDialogAnyway makes the dialog wait for
        /// the user instead of printing the default reports at once.
        /// </summary>
        public void btnPrintClcik(Form formSender = null)
        {
            if (currentObj == null) return;
            frmPrintDialog.ShowDialogAnyway = showPrintDialogAnyway;
            showPrintDialogAnyway = false;
            using (var printDialog = new frmPrintDialog(formSender ?? this))
            {
                printDialog.ShowDialog();
            }
            // The rows are printed: the form's tool strip opens no second dialog for them.
            (formSender as AppFormBase ?? this)._printVersion = _currentObjVersion;
        }

        /// <summary>
        /// Called after the automatic print that follows a save: the rows published for that print
        /// are withdrawn, so the next Print click prints only what the form publishes then.
        /// </summary>
        public void PrintAfterSave(bool printAfterSave)
        {
            if (printAfterSave)
                currentObj = null;
        }

        static IEnumerable<ToolStrip> toolStrips(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is ToolStrip) yield return (ToolStrip)control;
                foreach (var child in toolStrips(control)) yield return child;
            }
        }

        #endregion

        #region Private

        void show(Form frm, bool isDialog, bool isDoLayout = true)
        {
            // The saved translations (and layout) of the form's screen, read before it opens (a
            // query of the form's Load may then run on the session in the background) and applied
            // again once its Load has built the grids' columns.
            if (isDoLayout && frm is AppFormBase)
            {
                var translations = AppHelper.setLabels((AppFormBase)frm);
                frm.Load += (s, e) => AppHelper.setLabels((AppFormBase)frm, translations);
            }
            if (isDialog)
            {
                if (frm.StartPosition == FormStartPosition.WindowsDefaultLocation)
                    frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
                return;
            }

            var mdi = mainForm();
            if (mdi != null && frm != mdi && !frm.IsMdiContainer)
                frm.MdiParent = mdi;
            frm.Show();
            frm.Activate();
        }

        /// <summary>
        /// The MDI main window: the MDI parent of this form, else the first open MDI container.
        /// </summary>
        Form mainForm()
        {
            if (MdiParent != null) return MdiParent;
            if (IsMdiContainer) return this;
            return Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.IsMdiContainer);
        }

        static void setRightToLeft(Form frm)
        {
            if (AppHelper.RightToLeft)
            {
                frm.RightToLeft = RightToLeft.Yes;
                frm.RightToLeftLayout = true;
            }
        }

        static void setPageVisible(Form frm, string pageName, bool visible)
        {
            foreach (var page in frm.Controls.Find(pageName, true).OfType<XtraTabPage>())
                page.PageVisible = visible;
        }

        static void setUserTabs(Form frm)
        {
            foreach (var userFormTab in new FDMBase().GetUserFormTab(frm.Name, AppHelper.CurrentUser.Id))
            {
                if (userFormTab.FormTabItem == null) continue;
                foreach (var page in frm.Controls.Find(userFormTab.FormTabItem.TabId, true).OfType<XtraTabPage>())
                    page.PageVisible = userFormTab.IsShow;
            }
        }

        #endregion
    }
}
