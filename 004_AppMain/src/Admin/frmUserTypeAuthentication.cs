/*
 * Lets an administrator pick a user type and edit that type's menu permissions in a tree. Choosing
 * a type in cbUserType fetches its UserTypeMenuVO record through UserTypeMenuFDM, or a new one if
 * GetBy returns null, and binds the record's UserMenus list to treeListMenu, whose columns are
 * built in code at load. Save commits the open cell edit, copies the chosen type and the bound
 * list back into the record, persists it, and shows the returned message in an alert.
 * _userTypeMenu is replaced on every selection change, so the tree always edits the record of the
 * current type.
 */
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraTreeList.Columns;
using FDM.UserAccess;
using System;
using System.Windows.Forms;
using Data.VO.UserAccess;
using static Data.UserVO;
using WinControls;

namespace AppMain.Admin
{
    public partial class frmUserTypeAuthentication : AppServer.BaseForm.AppFormBase
    {
        /// <summary>
        /// Starts as a fresh instance only so Load can read its UserType for the initial combo
        /// selection; the selection handler then swaps in the stored record.
        /// </summary>
        UserTypeMenuVO _userTypeMenu = new UserTypeMenuVO();
        UserTypeMenuFDM _fdm = new UserTypeMenuFDM();
        AlertControl alert = new AlertControl();
        public frmUserTypeAuthentication()
        {
            InitializeComponent();
        }

        private void frmUserTypeAuthentication_Load(object sender, EventArgs e)
        {
            // Columns must exist before any data is bound, and binding happens only in beginEdit,
            // called from the combo's selection handler.
            createTreeList();
            cbUserType.EnumDataSource = typeof(UserTypes);
            cbUserType.SelectedValue = _userTypeMenu.UserType;
            // Hidden because the btnDelete case in the toolbar handler only closes the form.
            tsUserTypeAuthentication.Items["btnDelete"].Visible = false;
        }

        void beginEdit()
        {
            // The tree edits the record's own UserMenuVO objects, and EndEdit reads the same list
            // back through DataSource.
            treeListMenu.DataSource = _userTypeMenu.UserMenus;
        }

        void createTreeList()
        {
            TreeListColumn column = new TreeListColumn();
            column.Caption = "Menu Type";
            // The dotted field name reads MenuType from each row's Menu object, not from the row
            // itself.
            column.FieldName = "Menu.MenuType";
            column.OptionsColumn.AllowEdit = false;
            column.VisibleIndex = 1;
            treeListMenu.Columns.Add(column);


            column = new TreeListColumn();
            column.Caption = "Name";
            column.FieldName = "Menu.Name";
            column.OptionsColumn.AllowEdit = false;
            column.VisibleIndex = 2;
            treeListMenu.Columns.Add(column);

            column = new TreeListColumn();
            column.Caption = "Show";
            // From here on, the columns are the editable flags; the two menu columns above are
            // read-only.
            column.FieldName = "IsShow";
            column.OptionsColumn.AllowEdit = true;
            column.VisibleIndex = 3;
            treeListMenu.Columns.Add(column);

            column = new TreeListColumn();
            column.Caption = "Allow All";
            column.FieldName = "AllowAll";
            column.OptionsColumn.AllowEdit = true;
            column.VisibleIndex = 4;
            treeListMenu.Columns.Add(column);

            column = new TreeListColumn();
            column.Caption = "Allow Add";
            column.FieldName = "AllowAdd";
            column.OptionsColumn.AllowEdit = true;
            column.VisibleIndex = 5;
            treeListMenu.Columns.Add(column);

            column = new TreeListColumn();
            column.Caption = "Allow Edit";
            column.FieldName = "AllowEdit";
            column.OptionsColumn.AllowEdit = true;
            column.VisibleIndex = 6;
            treeListMenu.Columns.Add(column);

            column = new TreeListColumn();
            column.Caption = "Allow Delete";
            column.FieldName = "AllowDelete";
            column.OptionsColumn.AllowEdit = true;
            column.VisibleIndex = 7;
            treeListMenu.Columns.Add(column);

            column = new TreeListColumn();
            column.Caption = "Allow Print";
            column.FieldName = "AllowPrint";
            column.OptionsColumn.AllowEdit = true;
            column.VisibleIndex = 8;
            treeListMenu.Columns.Add(column);

            column = new TreeListColumn();
            column.Caption = "Allow Search";
            column.FieldName = "AllowSearch";
            column.OptionsColumn.AllowEdit = true;
            column.VisibleIndex = 9;
            treeListMenu.Columns.Add(column);

            column = new TreeListColumn();
            column.Caption = "Allow Translation";
            column.FieldName = "AllowTranslation";
            column.OptionsColumn.AllowEdit = true;
            column.VisibleIndex = 10;
            treeListMenu.Columns.Add(column);

            // Each row is keyed by its Menu.Id and placed under the row whose key equals its
            // Menu.Parent.Id, which gives the menu its nesting.
            treeListMenu.ParentFieldName = "Menu.Parent.Id";
            treeListMenu.KeyFieldName = "Menu.Id";

            // Captions are set again by layout direction, so in left-to-right mode the Name column
            // ends up titled "Description".
            if (!AppServer.AppCode.AppHelper.RightToLeft)
            {
                treeListMenu.Columns["IsShow"].Caption = "Show";
                treeListMenu.Columns["Menu.MenuType"].Caption = "Menu Type";
                treeListMenu.Columns["Menu.Name"].Caption = "Description";
                treeListMenu.Columns["AllowAll"].Caption = "Allow All";
                treeListMenu.Columns["AllowAdd"].Caption = "Allow Add";
                treeListMenu.Columns["AllowEdit"].Caption = "Allow Edit";
                treeListMenu.Columns["AllowDelete"].Caption = "Allow Delete";
                treeListMenu.Columns["AllowPrint"].Caption = "Allow Print";
                treeListMenu.Columns["AllowSearch"].Caption = "Allow Search";
                treeListMenu.Columns["AllowTranslation"].Caption = "Allow Translation";
            }
            else
            {
                treeListMenu.Columns["IsShow"].Caption = "إضهار";
                treeListMenu.Columns["Menu.MenuType"].Caption = "الصنف";
                treeListMenu.Columns["Menu.Name"].Caption = "الاسم";
                treeListMenu.Columns["AllowAll"].Caption = "الكل";
                treeListMenu.Columns["AllowAdd"].Caption = "اضافه";
                treeListMenu.Columns["AllowEdit"].Caption = "تعديل";
                treeListMenu.Columns["AllowDelete"].Caption = "حذف";
                treeListMenu.Columns["AllowPrint"].Caption = "طباعة";
                treeListMenu.Columns["AllowSearch"].Caption = "بحث";
                treeListMenu.Columns["AllowTranslation"].Caption = "ترجمة";
            }

            // With ParentBranch, a node matching the auto-filter row keeps its parent nodes
            // visible, so a match still shows its menu path.
            treeListMenu.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.ParentBranch;
            treeListMenu.OptionsBehavior.EnableFiltering = true;
                treeListMenu.OptionsFilter.AllowFilterEditor = true;
                treeListMenu.OptionsView.ShowAutoFilterRow = true;

    }

    private void tsUserTypeAuthentication_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnSave":
                    EndEdit();
                    break;
                case "btnDelete":
                    this.Close();
                    break;
                case "btnPrint":
                    // Print only hands the current record to the base form's currentObj and does
                    // nothing else here.
                    currentObj = _userTypeMenu;
                    break;
                case "btnPrintDefault":
                    AppServer.AppCode.AppHelper.ShowPrintDefault(treeListMenu);
                    break;
            }


        }

        void EndEdit()
        {
            string msg = "";
            try
            {
                // Commits the cell being edited, so a checkbox ticked just before Save is included
                // in the saved list.
                treeListMenu.CloseEditor();
                // Set from the combo here as well, because a record from GetNew is saved under
                // whatever type is currently selected.
                _userTypeMenu.UserType = (UserTypes)cbUserType.SelectedValue;
                _userTypeMenu.UserMenus = (System.Collections.Generic.IList<UserMenuVO>)treeListMenu.DataSource;
                // Persist returns the text shown in the alert. Any exception in these steps goes
                // to ShowException instead, and no alert appears.
                msg = _fdm.Persist(_userTypeMenu);
                alert.Show(this, "Notification", msg, ".......", global::AppServer.Properties.Resources._checked);
            }
            catch (Exception x)
            {
                AppServer.AppCode.AppHelper.ShowException(this, x);
            }
        }

        private void cbUserType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected type is written to the old record only to read it back for the lookup,
            // since the next line replaces the record.
            _userTypeMenu.UserType = (UserTypes)cbUserType.SelectedValue;
            _userTypeMenu = _fdm.GetBy(_userTypeMenu.UserType);
            if (_userTypeMenu == null)
            {
                // A null from GetBy means no stored record for this type, so an empty one is
                // edited instead.
                _userTypeMenu = _fdm.GetNew();
            }
            beginEdit();
        }
    }
}
