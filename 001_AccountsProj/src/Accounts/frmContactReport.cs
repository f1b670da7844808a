/*
 * Shows a filterable grid of contacts fetched through TeacherFDM.GetContactBy, limited by a date
 * range, the toolbar search text and a set of selected customer ids. The state shared across
 * methods is the _search object and the _list it last returned. On load the grid columns are
 * built, and any saved layout is applied. The form's currentObj can carry a customer object or a
 * Guid; either one preselects customers and runs a search straight away. Picking customers in the
 * side panel, or pressing Refresh, fills _search from the editors and rebinds the grid. Printing
 * reuses the last search's dates for its header.
 */
using Data.VO.Accounts;
using Data.VO.Commons;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using FDM;
using FDM.Accounts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static FDM.Accounts.TeacherFDM;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.Store;

namespace AccountsProj.Accounts
{
    public partial class frmContactReport : AppFormBase
    {
        /// <summary>
        /// Holds the rows from the most recent refreshGrid call; the grid is bound to this same
        /// list, and printing passes it on through currentObj.
        /// </summary>
        private IList<ContactVO> _list = new List<ContactVO>();
        TeacherFDM _fdm = new TeacherFDM();
        /// <summary>
        /// Filter state that persists between searches; CustomerIds survives refreshes, but Code,
        /// From and To are overwritten from the editors on each refresh.
        /// </summary>
        TeacherFDM.Search _search = new TeacherFDM.Search();
        /// <summary>
        /// A single memo editor, shared by both address columns, so that multi-line addresses
        /// display in full.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit memoEdit =
                new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();

        public frmContactReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Dispatches on the toolbar item's Name; names not listed here are ignored.
        /// </summary>
        private void tsTeacher_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    break;
                case "btnPrint":
                case "btnPrintDefault":
                    // The header dates come from _search, which only refreshGrid updates, so a
                    // date changed in the editors without a refresh prints the previously searched
                    // range.
                    getSearchParamerterForPrint();
                    currentObj = _list;
                    // The client name comes from the first bound contact whose CustomerSupplier
                    // code is not empty; if the grid has no data source, or no contact matches,
                    // the name is null.
                    PrintDefaultHelper.tupleList = new List<Tuple<string, string>>()
            {
                new Tuple<string, string>(this.Text, this.Text),
                 new Tuple<string,string>( AppHelper.RightToLeft ? "اسم العميل" :"Client Name",((IList<ContactVO>)gcContactReport.DataSource)?.FirstOrDefault(o=>o.CustomerSupplier?.Code!= "") ?.CustomerSupplier?.Name),
                new Tuple<string,string>(AppHelper.RightToLeft ? dtFromDate.LabelArabic:dtFromDate.Label, _search.From.ToShortDateString()),
                 new Tuple<string,string>(AppHelper.RightToLeft ? dtToDate.LabelArabic:dtToDate.Label, _search.To.ToShortDateString() ),
                   new Tuple<string,string>(  AppHelper.RightToLeft ? "":"", "" )
            };
                    AppHelper.ShowPrintDefault(gcContactReport);
                    break;
                case "btnRefresh":
                    refreshGrid();
                    break;
                case "btnShowCustomization":
                    AppHelper.ShowCustomizationGridForm(gvContactReport, Name);
                    break;
                default:
                    break;
            }
        }

        void getSearchParamerterForPrint()
        {
            SearchParameterVO.Instance.FromDate = _search.From;
            SearchParameterVO.Instance.ToDate = _search.To;
        }

        /// <summary>
        /// Order matters: columns must exist before beginEdit can trigger refreshGrid, and the
        /// saved layout is restored inside createGrid before any data is bound.
        /// </summary>
        private void frmTeacher_Load(object sender, EventArgs e)
        {
            createGrid();
            beginEdit();
            // A Guid passed in is added to the existing CustomerIds rather than replacing them;
            // beginEdit has already run, so a customer object passed in has been handled and
            // currentObj cleared by then.
            if (currentObj is Guid)
            {
                _search.CustomerIds.Add((Guid)currentObj);
                refreshGrid();
            }
            navBarControl.ActiveGroup = navBarGroup1;
            if (AppHelper.RightToLeft)
            {
                // In right-to-left mode every control in the options panel is moved to the same
                // left offset, and the Arabic title replaces the designer text.
                foreach (var item in navBarGroupControlContainer1.Controls)
                     ((Control)item).Left= AppHelper.ControlLeftShift - 10;
                Text = "معلومات الاتصال";
            }
            gvContactReport.BestFitColumns();
        }

        void beginEdit()
        {
            createSelectedCustomerGrid();
            // The From date defaults to one year before now; the To date keeps its designer value
            // until the user changes it.
            dtFromDate.DateTime = DateTime.Now.AddYears(-1);
            if (currentObj is CustomerSupplierVO)
            {
                // Feeds the passed customer through the same path a dialog selection uses, so
                // getCustomerAccount sees a one-item list.
                AppHelper.ObjectList = new List<object>();
                AppHelper.ObjectList.Add(currentObj);
                getCustomerAccount();
            }
        }

        private void createGrid()
        {
            // colIndex increments once per column, so the on-screen order from 0 to 9 matches the
            // order in which the columns are added here.
            byte colIndex = 0;
            DevExpress.XtraGrid.Columns.GridColumn col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = colIndex++;
            col.Name = "Name";
            col.FieldName = "Name";
            col.OptionsColumn.AllowEdit = false;
            gvContactReport.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = colIndex++;
            col.Name = "LandPhone";
            col.FieldName = "LandPhone";
            gvContactReport.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = colIndex++;
            col.Name = "CellPhone";
            col.FieldName = "CellPhone";
            gvContactReport.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = colIndex++;
            col.Name = "Email";
            col.FieldName = "Email";
            gvContactReport.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = colIndex++;
            col.Name = "Fax";
            col.FieldName = "Fax";
            gvContactReport.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = colIndex++;
            // Field names such as HomeAdrees must match the ContactVO property names exactly,
            // otherwise the column stays empty.
            col.Name = "HomeAdrees";
            col.FieldName = "HomeAdrees";
            col.OptionsColumn.AllowEdit = false;
            col.ColumnEdit = memoEdit;
            gvContactReport.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = colIndex++;
            col.Name = "WorkAdrees";
            col.FieldName = "WorkAdrees";
            col.OptionsColumn.AllowEdit = false;
            col.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            col.ColumnEdit = memoEdit;
            gvContactReport.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = colIndex++;
            col.Name = "PostCode";
            col.FieldName = "PostCode";
            gvContactReport.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = colIndex++;
            col.Name = "WebSite";
            col.FieldName = "WebSite";
            gvContactReport.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = colIndex++;
            col.Name = "CustomerSupplier.Name";
            col.FieldName = "CustomerSupplier.Name";
            gvContactReport.Columns.Add(col);
            if (!AppHelper.RightToLeft)
            {
                // CellPhone and Fax receive no English caption, so they keep the grid's default
                // captions in left-to-right mode.
                gvContactReport.Columns["PostCode"].Caption = "postal Code";
                gvContactReport.Columns["Email"].Caption = "Email";
                gvContactReport.Columns["LandPhone"].Caption = "Land Phone";
                gvContactReport.Columns["Name"].Caption = "Name";
                gvContactReport.Columns["WorkAdrees"].Caption = "Work Adrees";
                gvContactReport.Columns["HomeAdrees"].Caption = "Home Adrees";
                gvContactReport.Columns["CustomerSupplier.Name"].Caption = "Customer Name";
                gvContactReport.Columns["WebSite"].Caption = "WebSite";

            }
            else
            {
                gvContactReport.Columns["PostCode"].Caption = "الرقم البريدي";
                gvContactReport.Columns["WorkAdrees"].Caption = "عنوان العمل";
                gvContactReport.Columns["HomeAdrees"].Caption = "عنوان البيت";
                gvContactReport.Columns["CustomerSupplier.Name"].Caption = "إسم العميل";
                gvContactReport.Columns["Name"].Caption = "الاسم";
                gvContactReport.Columns["LandPhone"].Caption = "الهاتف الارضي";
                gvContactReport.Columns["CellPhone"].Caption = "المحمول";
                gvContactReport.Columns["Fax"].Caption = "فاكس";
                gvContactReport.Columns["Email"].Caption = "البريد الالكتروني";
                gvContactReport.Columns["WebSite"].Caption = "الموقع الالكتروني";
            }
            gvContactReport.OptionsBehavior.Editable = false;
            gvContactReport.OptionsView.ShowAutoFilterRow = true;
            // Restoring after the columns are built lets a user's saved layout override the
            // defaults set above; it uses the same Name key as SaveLayoutToXml in OnFormClosing.
            AppHelper.RestoreLayoutFromXml(gvContactReport, Name);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // The layout is saved after the base handler runs, whether or not closing was
            // cancelled.
            AppHelper.SaveLayoutToXml(gvContactReport, Name);
        }



        void refreshGrid()
        {
            // Reads the toolbar's search box by item name, so the toolbar must contain an item
            // named tbSearch.
            _search.Code = tsContactReport.Items["tbSearch"].Text;
            _search.From = dtFromDate.DateTime;
            _search.To = dtToDate.DateTime;
            _list = _fdm.GetContactBy(_search);
            gcContactReport.DataSource = _list;
            // Clearing currentObj stops a later load check from seeing the original parameter
            // again.
            currentObj = null;
            if (_search.accountIds.Count == 1)
            {
                gvContactReport.OptionsView.ShowGroupPanel = false;
                gvContactReport.OptionsView.ShowGroupExpandCollapseButtons = false;
                gvContactReport.Columns["Account.CodeName"].GroupIndex = -1;
                gvContactReport.Columns["Account.Code"].Visible = false;
                gvContactReport.Columns["Account.CodeName"].Visible = false;
                gvContactReport.ExpandAllGroups();
                return;
            }
            // With any account count other than one, the group panel is shown so users can group
            // rows themselves.
            gvContactReport.OptionsView.ShowGroupPanel = true;
            gvContactReport.ExpandAllGroups();

        }

        /// <summary>
        /// Keeps the grid beside the options panel with a margin of 1% of the form width. Example:
        /// Width 1000 and panel width 241 give 1000 - 241 - 10 = 749; Convert.ToInt16 rounds half
        /// to even, so a width of 1050 gives a 10-pixel margin, not 11. The height leaves room for
        /// three toolbar heights, e.g. 780 - 38*3 = 666.
        /// </summary>
        private void navBarControl1_SizeChanged(object sender, EventArgs e)
        {
            navBarControl.Left = 0;
            gcContactReport.Width = Width - navBarControl.Width - Convert.ToInt16(Width * .01);
            gcContactReport.Left = navBarControl.Right;
            gcContactReport.Height = Height - tsContactReport.Height * 3;
        }

        private void stbCustomer_SelectClick(object sender, EventArgs e)
        {
            // The shared list is reset before the dialog opens, so a cancelled dialog leaves it
            // empty and triggers the early return below, which keeps the previous selection.
            AppHelper.ObjectList = new List<object>();
            frmServerSelect frmselect = new frmServerSelect(frmServerSelect.Kinds.Customer);
            // MultiSelect is a static setting on frmServerSelect, so it is set for the class, not
            // just for this dialog instance.
            frmServerSelect.MultiSelect = true;
            frmselect.ShowDialog();
            if (AppHelper.ObjectList.Count == 0)
                return;
            getCustomerAccount();

        }

        void getCustomerAccount()
        {
            // Replaces CustomerIds outright with the ids of the current selection, so a new pick
            // discards earlier ones rather than adding to them.
            _search.CustomerIds = AppHelper.ObjectList.Select(o => o as CustomerSupplierVO).ToList().Select(o => o.Id).ToList();
            // The side grid is bound to the same shared list object, so it shows exactly the
            // customers the search is using.
            gcCustomerSelected.DataSource = AppHelper.ObjectList;
            refreshGrid();
        }

        /// <summary>
        /// Builds the Code and Name columns for the selected-customer grid; it must run before
        /// getCustomerAccount binds data to that grid.
        /// </summary>
        void createSelectedCustomerGrid()
        {
            DevExpress.XtraGrid.Columns.GridColumn col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = 0;
            col.Name = "Code";
            col.FieldName = "Code";
            gvCustomerSelected.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = 1;
            col.Name = "Name";
            col.FieldName = "Name";
            gvCustomerSelected.Columns.Add(col);
            if (!AppHelper.RightToLeft)
            {
                gvCustomerSelected.Columns["Code"].Caption = "Code";
                gvCustomerSelected.Columns["Name"].Caption = "Name";
            }
            else
            {
                gvCustomerSelected.Columns["Code"].Caption = "كود";
                gvCustomerSelected.Columns["Name"].Caption = "الاسم";
            }

            gvCustomerSelected.OptionsBehavior.Editable = false;
        }

        private void gvTeacher_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {

        }

        private void gvTeacher_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {

        }

        private void GvTeacher_RowCountChanged(object sender, EventArgs e)
        {

        }

        private void gvTeacher_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {

        }

        private void gvTeacher_CustomDrawRowFooterCell(object sender, FooterCellCustomDrawEventArgs e)
        {

        }
    }
}
