/*
 * Two WinForms screens list HR dictionary records of one entity kind, the first as a flat grid and
 * the second as a parent/child tree. The public Show methods store the kind before opening the
 * form, because Load uses it to title the form, build the columns and fetch rows through
 * HRDictionaryFDM.GetBy with an empty second argument. Toolbar clicks are dispatched on the item's
 * Name to add, edit, delete, print, refresh or close. Add and edit hand data to frmHRDictionary
 * through its static EntityKind and IsTreeViewChild and the shared AppHelper.Id, open it as a
 * dialog, and reload afterwards so the screen shows the change. Only the grid screen restores its
 * column layout at load and saves it on close, keyed by the form's Name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList.Nodes;
using Data.DAO.Commons;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.HR;
using Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Data.VO.Accounts;
using FDM.HR;
using System.Drawing;

namespace HRApp.Common
{
    public partial class frmHRDictionaryList : AppFormBase
    {

        #region Properties
        /// <summary>
        /// Entity kind the screen shows; it must be set by HRDictionaryListShow before Load runs,
        /// since Load, dgSearch and the print branch all read it.
        /// </summary>
        Data.VO.HR.HRDictionaryVO.EntityKinds _entityKind;
        /// <summary>
        /// Rows from the last fetch; dgSearch replaces it, and the print branch hands it to the
        /// base form as currentObj.
        /// </summary>
        IList<HRDictionaryVO> _list = new List<HRDictionaryVO>();
        HRDictionaryFDM _fdm = new HRDictionaryFDM();
        /// <summary>
        /// Message text returned by the last delete, shown to the user.
        /// </summary>
        String msg = "";
        #endregion
        #region ObjectReflection
        public frmHRDictionaryList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: createGrid adds the columns and restores the saved layout onto them,
        /// dgSearch then binds data, and tsItems adds the extra button. Any exception is shown to
        /// the user rather than left unhandled.
        /// </summary>
        private void frmHRDictionaryList_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = DataHelper.GetDescriptionResource(_entityKind);
                createGrid();
                dgSearch();
                tsItems();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Appends a Customization button whose Name, btnShowCustomization, is what the ItemClicked
        /// switch matches. Its caption follows the form's own RightToLeft property, while
        /// createGrid reads AppHelper.RightToLeft instead.
        /// </summary>
        private void tsItems()
        {
            ToolStripButton tsb = new ToolStripButton();
            tsb.Text = "Customization";
            if (this.RightToLeft == RightToLeft.Yes) { tsb.Text = "التخصيص"; }


            tsb.ToolTipText = tsb.Text + " " + "F11";
            tsb.Name = "btnShowCustomization";
            tsb.TextImageRelation = TextImageRelation.ImageAboveText;
            tsb.ImageTransparentColor = Color.Magenta;
            tsb.Image = AppServer.Properties.Resources.Customization;
            // Inserting at Items.Count places the button after every existing toolbar item.
            tsHRDictionaryTree.Items.Insert(tsHRDictionaryTree.Items.Count, tsb);
        }

        private void createGrid()
        {
            #region Add Column

            // The Code column gets a twenty-fifth of the grid's width in whole pixels; at the
            // designer width of 601 that is 601 / 25 = 24.
            GridColumn column = new GridColumn();
            column.VisibleIndex = 1;
            column.Name = "Code";
            column.FieldName = "Code";
            column.Width = gcHRDictionary.Width / 25;
            gvHRDictionary.Columns.Add(column);

            column = new GridColumn();
            column.VisibleIndex = 1;
            column.Name = "Name";
            column.FieldName = "Name";
            gvHRDictionary.Columns.Add(column);

            // Captions are set by looking the columns up by Name, so they must already be added
            // above.
            if (!AppHelper.RightToLeft)
            {
                gvHRDictionary.Columns["Code"].Caption = "Code";
                gvHRDictionary.Columns["Name"].Caption = "Name";
            }
            else
            {
                gvHRDictionary.Columns["Code"].Caption = "كود";
                gvHRDictionary.Columns["Name"].Caption = "الاسم";
            }

            gvHRDictionary.OptionsBehavior.Editable = false;

            // The layout is restored only after both columns exist, so saved settings for Code and
            // Name have columns to apply to; the key is the form's Name, the same one
            // OnFormClosing saves under.
            AppHelper.RestoreLayoutFromXml(gvHRDictionary,Name);
           

            #endregion

        }

        /// <summary>
        /// Saves the grid layout under the same key RestoreLayoutFromXml reads at the next load.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            AppHelper.SaveLayoutToXml(gvHRDictionary, Name);
        }




        /// <summary>
        /// Refetches every record of the current kind and rebinds the grid; each add, edit, delete
        /// and refresh ends here so the grid shows current data.
        /// </summary>
        void dgSearch()
        {
            _list = _fdm.GetBy(_entityKind, "");
            gcHRDictionary.DataSource = _list;
        }

        private void tsHRDictionaryTree_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnAdd":
                    // The dialog reads the static EntityKind for the new record, and
                    // IsTreeViewChild false tells it the flat list called it.
                    frmHRDictionary.EntityKind = _entityKind;
                    frmHRDictionary.IsTreeViewChild = false;
                    this.ShowFormDialog<frmHRDictionary>();
                    dgSearch();
                    break;
                case "btnEdit":
                    beginEdit();
                    break;
                case "btnDelete":
                    try
                    {
                        // A negative handle means no data row is focused, for example on an empty
                        // grid, so nothing is deleted.
                        if (gvHRDictionary.FocusedRowHandle < 0) { return; }
                        HRDictionaryVO _dictionary = (HRDictionaryVO)gvHRDictionary.GetRow(gvHRDictionary.FocusedRowHandle);
                        // Delete returns a message, which is shown before the list is reloaded.
                        msg = _fdm.Delete(_dictionary);
                        AppHelper.ShowMessage(this, msg);
                        dgSearch();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                    // This branch only sets the base form's ReportMode to the kind's name and
                    // currentObj to the loaded rows.
                    ReportMode = _entityKind.ToString();
                    currentObj = _list;
                    break;
                case "btnRefresh":
                    dgSearch();
                    break;
                case "btnPrintDefault":
                    // The first pair carries the form title into PrintDefaultHelper before the
                    // grid is printed.
                    PrintDefaultHelper.tupleList = new List<Tuple<string, string>>
                    {
                    new Tuple<string, string> (this.Text, this.Text),
                    new Tuple<string, string> (AppHelper.RightToLeft ? "" : "", ""),
                    };
                    AppHelper.ShowPrintDefault(gcHRDictionary);
                    break;

                case "btnShowCustomization":
                    AppHelper.ShowCustomizationGridForm(gvHRDictionary, Name);
                    break;


            }
        }
        /// <summary>
        /// Passes the focused record's Id to the dialog through the shared AppHelper.Id, then
        /// reloads. With nothing focused it returns without opening the dialog.
        /// </summary>
        private void beginEdit()
        {

            if (gvHRDictionary.FocusedRowHandle < 0) { return; }
            AppHelper.Id = ((HRDictionaryVO)gvHRDictionary.GetRow(gvHRDictionary.FocusedRowHandle)).Id;
            frmHRDictionary.IsTreeViewChild = false;
            this.ShowFormDialog<frmHRDictionary>();
            dgSearch();

        }



        /// <summary>
        /// Stores the kind first so that Load, raised when OpenReportForm opens this form, sees it.
        /// </summary>
        public void HRDictionaryListShow(HRDictionaryVO.EntityKinds entityKind)
        { 
            _entityKind = entityKind;
            this.OpenReportForm(this);
        }
        #endregion
    }

    public partial class frmHRDictionaryTree : AppFormBase
    {
        public frmHRDictionaryTree()
        {
            InitializeComponent();
        }

        #region Properties
        /// <summary>
        /// Same role as in the list form: set by HRDictionaryTreeShow and read by Load, dgSearch
        /// and print.
        /// </summary>
        Data.VO.HR.HRDictionaryVO.EntityKinds _entityKind;

        IList<HRDictionaryVO> _list = new List<HRDictionaryVO>();
        HRDictionaryFDM _fdm = new HRDictionaryFDM();


        #endregion
        #region ObjectReflection


        /// <summary>
        /// Columns and the key and parent fields are set up in createTreeList before dgSearch binds
        /// data, so the tree can build its hierarchy.
        /// </summary>
        private void HRDictionaryTree_Load(object sender, EventArgs e)
        {
            try
            {
                #region Style
                this.Text = DataHelper.GetDescriptionResource(_entityKind);

                createTreeList();
                dgSearch();

                #endregion

            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }

        }
        /// <summary>
        /// ExpandAll after binding shows every level at once, and it runs again after each reload.
        /// </summary>
        void dgSearch()
        {

            _list = _fdm.GetBy(_entityKind, "");

            treeListHRDictionary.DataSource = _list;
            treeListHRDictionary.ExpandAll();


        }

        private void createTreeList()
        {
            #region Parent
            // A hidden column for Parent.Id, the same path used as ParentFieldName below.
            TreeListColumn Parent = new TreeListColumn();
            Parent.Caption = "Parent Id";
            Parent.FieldName = "Parent.Id";
            Parent.OptionsColumn.AllowEdit = false;
            Parent.Visible = false;
            treeListHRDictionary.Columns.Add(Parent);
            #endregion
            #region Name
            TreeListColumn Name = new TreeListColumn();
            Name.Caption = "Name";
            Name.FieldName = "Name";
            Name.OptionsColumn.AllowEdit = false;
            Name.VisibleIndex = 6;
            treeListHRDictionary.Columns.Add(Name);
            #endregion
            #region Code
            TreeListColumn Code = new TreeListColumn();
            Code.Caption = "Code";
            Code.FieldName = "Code";
            Code.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // Code cells are centered and formatted as numbers.
            Code.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            Code.VisibleIndex = 7;
            treeListHRDictionary.Columns.Add(Code);
             #endregion

            // The tree builds its hierarchy by matching each record's Parent.Id to another
            // record's Id.
            treeListHRDictionary.ParentFieldName = "Parent.Id";
            treeListHRDictionary.KeyFieldName = "Id";

            // Filtering, the filter editor and the auto-filter row let users search the tree in
            // place.
            treeListHRDictionary.OptionsBehavior.EnableFiltering = true;
            treeListHRDictionary.OptionsFilter.AllowFilterEditor = true;
            treeListHRDictionary.OptionsView.ShowAutoFilterRow = true;
        }

        private void tsHRDictionaryTree_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnAdd":
                    // The focused node's record goes to the dialog together with true, and
                    // IsTreeViewChild true marks the tree as the caller.
                    HRDictionaryVO _dictionary = (HRDictionaryVO)treeListHRDictionary.GetDataRecordByNode(treeListHRDictionary.FocusedNode);
                    frmHRDictionary.EntityKind = _entityKind;
                    frmHRDictionary.IsTreeViewChild = true;
                    this.ShowFormDialog<frmHRDictionary>(_dictionary, true);
                    dgSearch();
                    break;

                case "btnEdit":
                    beginEdit();
                    break;
                case "btnDelete":
                    try
                    {
                        // The focused node's record is deleted, the returned message is shown, and
                        // the tree is reloaded; errors are reported to the user.
                        HRDictionaryVO _object = (HRDictionaryVO)treeListHRDictionary.GetDataRecordByNode(treeListHRDictionary.FocusedNode);
                        string msg = _fdm.Delete(_object);
                        AppHelper.ShowMessage(this, msg);
                        dgSearch();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                    ReportMode = _entityKind.ToString();
                    currentObj = _list;
                    break;
                // Prints the tree control through AppHelper without setting
                // PrintDefaultHelper.tupleList, unlike the list form.
                case "btnPrintDefault":
                    AppHelper.ShowPrintDefault(treeListHRDictionary);
                    break;
                case "btnRefresh":
                    dgSearch();
                    break;
            }

        }
        /// <summary>
        /// Returns when no node is focused; otherwise it passes the record's Id through
        /// AppHelper.Id, opens the dialog and reloads.
        /// </summary>
        void beginEdit()
        {
            if (treeListHRDictionary.FocusedNode == null) { return; }
            AppHelper.Id = ((HRDictionaryVO)treeListHRDictionary.GetDataRecordByNode(treeListHRDictionary.FocusedNode)).Id;
            frmHRDictionary.IsTreeViewChild = true;
            this.ShowFormDialog<frmHRDictionary>();
            dgSearch();
        }

        /// <summary>
        /// Stores the kind before OpenReportForm so that Load can title the form and fetch the
        /// rows.
        /// </summary>
        public void HRDictionaryTreeShow(HRDictionaryVO.EntityKinds entityKind)
        {
            _entityKind = entityKind;
            this.OpenReportForm(this);
        }
        #endregion
    }
}
