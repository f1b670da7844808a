/*
 * Edits one user record in a tabbed form. On load the form fetches the user for AppHelper.Id from
 * UserFDM, or asks for a new one, builds the tree and grid columns, and lets beginEdit copy the
 * user's fields into the controls and bind the menu-access, item-group, real-estate, followup and
 * hidden-account views. The entity pickers write what the user chooses straight onto _user, but
 * the text boxes and check boxes are only read back when the toolbar's save runs EndEdit. EndEdit
 * commits pending tree edits, copies the bound lists back into the user's collections in place,
 * persists the user together with the item-group list, and closes the form. Form-tab permissions
 * are loaded only when their tab is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AppServer.BaseForm;
using Data;
using Data.VO.Accounts;
using Data.VO.Accounts.Representative;
using Data.VO.RealEstate;
using Data.VO.Store;
using Data.VO.UserAccess;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraGrid.Columns;
using FDM;
using AppServer.AppCode;
using AppServer.Commons;
using AppServer.UserCommon;
using Data.VO.Commons;
using DevExpress.XtraTreeList.Columns;
using AppServer.Properties;
using WinControls;

namespace AppMain.Admin
{
    public partial class frmUserItem : AppFormBase
    {
        #region [ Declaration ]
        /// <summary>
        /// The entity being edited, shared by every handler. It is replaced on load, and again when
        /// loading the form tabs fails.
        /// </summary>
        private UserVO _user = new UserVO();
        private UserFDM _fdm = new UserFDM();
        /// <summary>
        /// Item-group rows bound to tvStore. EndEdit reads them back from tvStore.DataSource and
        /// passes them to Persist together with the user.
        /// </summary>
        private IList<StoreVO> _itemGrouplist = new List<StoreVO>();
        /// <summary>
        /// Search criteria for the item-group query; UserGrouptreeViewFresh fills Code from the
        /// toolbar's tbSearch item.
        /// </summary>
        private UserFDM.Search _search = new UserFDM.Search();
        /// <summary>
        /// Errors from loading, saving and tab switching go to this alert rather than to a modal
        /// dialog.
        /// </summary>
        private AlertControl alert = new AlertControl();

        #endregion

        #region [ Constructor ]
        public frmUserItem()
        {
            InitializeComponent();
        }
        #endregion

        #region [ Methods ]
        private void btnSave_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Refills a mapped collection of the user in place: NHibernate refuses a replaced one.
        /// </summary>
        private static void refill<T>(IList<T> target, IList<T> rows)
        {
            // A null rows leaves target as it is. When both arguments are the same list the method
            // returns early, because clearing target would also empty rows before anything could
            // be copied.
            if (rows == null || ReferenceEquals(target, rows)) return;
            // The snapshot is taken before Clear, so the rows are kept even if rows shares storage
            // with target. For example, target [a,b] and rows [b,c] end as target [b,c].
            var copy = rows.ToList();
            target.Clear();
            foreach (T row in copy) target.Add(row);
        }
        private void newUser()
        {
            _user = new UserVO();
            // The form edits the user returned by GetNewUser. beginEdit and
            // cbUserType_SelectedIndexChanged treat an Id of Guid.Empty as a user that has not
            // been saved yet.
            _user = _fdm.GetNewUser();
        }
        private void beginEdit()
        {
            try
            {

                #region [ General Information]

                tbNumber.Text = _user.Number.ToString();
                tbCode.Text = _user.Code;
                tbLocalName.Text = _user.LocalName;
                tbEnglishName.Text = _user.EnglishName;
                tbUserName.Text = _user.UserName;
                // The password box is filled only when an encrypted value is stored; otherwise it
                // keeps whatever text it already holds.
                if (!string.IsNullOrEmpty(_user.PasswordEncrypt))
                {
                    tbPassword.Text = Data.Validation.DataEncryptor.DecryptString(_user.PasswordEncrypt);
                }

                // The enum list is set before SelectedValue so that the user's type can be matched
                // to an item.
                cbUserType.EnumDataSource = typeof(UserVO.UserTypes);
                cbUserType.SelectedValue = _user.UserType;
                tbMaxDiscount.Text = AppServer.AppCode.AppHelper.ConvertToString(_user.MaxDiscount);
                // An empty picker text stands for "no account". EndEdit turns an empty text into a
                // null reference, so the text and the entity must change together.
                stbCashSale.Text = _user.CashSale != null ? _user.CashSale.Name : "";
                stbCashShortage.Text = _user.CashShortage != null ? _user.CashShortage.Name : "";
                stbAccountPaymentCashBox.Text = _user.AccountPaymentCashBox?.Name;
                stbAccountReceiptCashBox.Text = _user.AccountReceiptCashBox?.Name;

                cbQuantityLock.Checked = _user.QuantityLock;
                cbItemPriceLock.Checked = _user.ItemPriceLock;
                stbFolderPath.Text = _user.FilesPath;
                stbTemplateFilePath.Text = _user.TemplateFilePath;
                cbTemplateDirectPath.Checked = _user.TemplateDirectPath;
                cbPrintDesignLock.Checked = _user.PrintDesignLock;
                cbTouchUIMode.Checked = _user.IsTouchUIMode;
                cbReportDesignLock.Checked = _user.ReportDesignLock;
                tbEmail.Text = _user.Email;
                tbCellPhone.Text = _user.CellPhone;
                // This "Code : Name" format matches the one stbRepresentative_SelectClick writes
                // after a new pick.
                stbRepresentative.Text = _user.Representative != null ? _user.Representative.Code + " : " + _user.Representative.Name : "";
                stbBranch.Text = _user.Branch?.Name;
                cbUnlockCustomerLimit.Checked = _user.UnlockCustomerLimit;

                // An empty ScannerPath falls back to a fixed default executable. EndEdit stores
                // that default unless the box is cleared.
                if (string.IsNullOrEmpty(_user.ScannerPath))
                    stbScannerPath.Text = @"C:\Windows\system32\WFS.exe";
                else
                    stbScannerPath.Text = _user.ScannerPath;

                #endregion

                #region [ User Access ]
                // The menu rows from GetMenuUser are copied into the mapped collection in place.
                // The tree is then bound to that same list, so ticks made in the tree land
                // directly in _user.UserMenu.
                refill(_user.UserMenu, _fdm.GetMenuUser(_user));
                treeListMenu.DataSource = _user.UserMenu;
                UserGrouptreeViewFresh();
                // Admin users do not get the hidden-accounts panel.
                if (_user.UserType == UserVO.UserTypes.AdminUser)
                    panelUserAccounts.Visible = false;
                // Rebuilds the hidden-accounts grid from _user. It relies on the columns set up by
                // PropertyHelper in frmUserItem_Load.
                UserHelper.gridViewUserAccounts_Referesh(ref _user, ref gvUserAccounts);
                #endregion

                #region [ Followup ]
                // The grid is bound to the collection itself, so the add and delete followup
                // buttons change _user.FollowupUsers directly.
                gcFollowupUsers.DataSource = _user.FollowupUsers;
                #endregion


                // A user whose Id is Guid.Empty gets a "new user" caption; a saved user shows its
                // name.
                if (_user.Id == Guid.Empty)
                {
                    Text = AppHelper.RightToLeft ? "مستخدم جديد" : "new User";
                }
                else
                {
                    Text = _user.Name;
                }

            }
            catch (Exception ex)
            {
                // The error is reported and the form stays open, possibly with only part of the
                // fields filled.
                AppHelper.ShowException(this, ex);
            }
        }

        private void EndEdit()
        {
            try
            {
                // The Number box is disabled, so its text comes from beginEdit. Convert.ToInt16
                // throws on empty text, non-numeric text or values above 32767, and the catch then
                // leaves the form open and unsaved.
                _user.Number = Convert.ToInt16(tbNumber.Text);
                _user.Code = tbCode.Text;
                _user.LocalName = tbLocalName.Text;
                _user.EnglishName = tbEnglishName.Text;
                _user.UserName = tbUserName.Text;
                // The typed password goes into Password; PasswordEncrypt is not set here.
                _user.Password = tbPassword.Text;
                _user.UserType = (UserVO.UserTypes)cbUserType.SelectedValue;
                // Empty or non-numeric text throws here. Fields assigned above this line stay
                // changed on _user in memory.
                _user.MaxDiscount = Convert.ToDecimal(tbMaxDiscount.Text);
                _user.Email = tbEmail.Text;
                _user.CellPhone = tbCellPhone.Text;
                _user.ScannerPath = stbScannerPath.Text;
                _user.TemplateDirectPath = cbTemplateDirectPath.Checked;
                _user.PrintDesignLock = cbPrintDesignLock.Checked;
                _user.IsTouchUIMode = cbTouchUIMode.Checked;
                _user.QuantityLock = cbQuantityLock.Checked;
                _user.ItemPriceLock = cbItemPriceLock.Checked;
                _user.ReportDesignLock = cbReportDesignLock.Checked;
                _user.UnlockCustomerLimit = cbUnlockCustomerLimit.Checked;

                // The pickers have already placed the entities on _user. Here a text emptied with
                // the close button clears the reference; any other text keeps the entity as
                // picked.
                _user.CashSale = stbCashSale.Text == "" ? null : _user.CashSale;
                _user.CashShortage = stbCashShortage.Text == "" ? null : _user.CashShortage;
                _user.Branch = string.IsNullOrEmpty(stbBranch.Text) ? null : _user.Branch;
                // ScannerPath was copied from the text above; this line only turns an empty path
                // into null.
                _user.ScannerPath = string.IsNullOrEmpty(stbScannerPath.Text) ? null : _user.ScannerPath;

                #region [ User Access ]
                // Closing the editors pushes a cell that is still being edited, such as a check
                // box, into its bound row. Without this the last toggle could be missing from the
                // lists copied below.
                treeListMenu.CloseEditor();
                treeListMenu.EndCurrentEdit();
                tvRealEstate.CloseEditor();
                tvRealEstate.EndCurrentEdit();
                treeListFormTab.CloseEditor();
                treeListFormTab.EndCurrentEdit();
                #endregion


                #region [ General Information]
                // FilesPath is taken from the text itself, while the other pickers keep the entity
                // they selected.
                _user.FilesPath = string.IsNullOrEmpty(stbFolderPath.Text) ? null : stbFolderPath.Text;
                _user.Representative = string.IsNullOrEmpty(stbRepresentative.Text) ? null : _user.Representative;
                _user.TemplateFilePath = string.IsNullOrEmpty(stbTemplateFilePath.Text) ? null : _user.TemplateFilePath;
                _user.AccountPaymentCashBox = string.IsNullOrEmpty(stbAccountPaymentCashBox.Text) ? null : _user.AccountPaymentCashBox;
                _user.AccountReceiptCashBox = string.IsNullOrEmpty(stbAccountReceiptCashBox.Text) ? null : _user.AccountReceiptCashBox;
                #endregion

                // Usually the tree's list is UserMenu itself, so refill returns at once. After a
                // user-type change on a new user the tree holds a fresh list from GetMenuUser, and
                // its rows are copied in here.
                refill(_user.UserMenu, (IList<UserMenuVO>)treeListMenu.DataSource);
                // The real-estate rows come from GetUserRealEsates, bound in
                // createRealEstateTreeList, and are copied into the user's mapped collection here.
                refill(_user.UserRealEsates, (IList<UserRealEsateVO>)tvRealEstate.DataSource);
                tvStore.CloseEditor();
                // The item-group list, including any edits made in tvStore, is what Persist
                // receives next to the user.
                _itemGrouplist = (IList<StoreVO>)tvStore.DataSource;

                // Shows the result message returned by Persist.
                AppHelper.ShowMessage(this, _fdm.Persist(_user, _itemGrouplist));

                // Copies the saved FilesPath onto AppHelper.CurrentUser.
                AppHelper.CurrentUser.FilesPath = _user.FilesPath;

                Close();

            }
            catch (Exception ex)
            {
                // Any failure during the save shows in the alert and keeps the form open for
                // correction.
                alert.Show(this, "Error", ex.Message, ex.Message, Resources.close16);
            }
        }
        private void frmUserItem_Load(object sender, EventArgs e)
        {
            try
            {
                // The followup grid columns are created before beginEdit binds the collection.
                createSkillsGrid();
                // AppHelper.Id selects the user to edit; when no user is found, a new one is
                // created.
                _user = _fdm.GetUserById(AppHelper.Id);
                if (_user == null)
                    newUser();
                // Columns and key fields must exist before beginEdit binds data.
                // createRealEstateTreeList also binds its own data, so _user has to be loaded
                // before it runs.
                createTreeList();
                createRealEstateTreeList();
                createUserGroupTreeList();
                createUserFormTabTreeList();

                // Configures the hidden-accounts view that beginEdit refreshes.
                PropertyHelper.CreateUserAccountView(ref gvUserAccounts, false);
                beginEdit();
                tabsLoading();
            }
            catch (Exception ex)
            {
                alert.Show(this, "Error", ex.Message, ex.Message, Resources.close16);
            }
        }

        private void tabsLoading()
        {
            // Only the right-to-left layout replaces the captions; the real-estate tab keeps its
            // designer text.
            if (AppHelper.RightToLeft)
            {
                tabGeneralInfo.Text = "عام";
                tabAccounts.Text = "حسابات";
                tabUserAccess.Text = "القوائم";
                tabFollowupUsers.Text = "متابعة";
                tabItemGroup.Text = "مجموعات المواد";
                tabFormTabs.Text = "صلاحيات خاصة";
            }
        }
        #region [ ItemGroupsTreeList]
        private void createUserGroupTreeList()
        {
            AppServer.AppCode.ExtensionMethods.CreateItemGroupTree(ref tvStore);
            // The level tabs above the item-group tree are laid out right to left.
            tcStoresLevel.RightToLeftLayout = true;
        }
        private void UserGrouptreeViewFresh()
        {
            // Clears the nodes before rebinding so that no rows from an earlier query remain.
            tvStore.Nodes.Clear();
            // The search code is read from the toolbar item named tbSearch.
            _search.Code = tsUserItem.Items["tbSearch"].Text;
            // Loads the item-kind groups for this user; the list is kept in _itemGrouplist for
            // saving.
            _itemGrouplist = _fdm.GetGroupsForUser(_search, StoreVO.Kinds.Items, _user);
            tvStore.DataSource = _itemGrouplist;
            // Turns off the focused-row and focused-cell highlighting for this tree.
            tvStore.OptionsSelection.EnableAppearanceFocusedCell = false;
            tvStore.OptionsSelection.EnableAppearanceFocusedRow = false;
        }

        #endregion
        private void tsUserItem_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatches on the Name of the clicked toolbar item.
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    {
                        this.Close();
                        break;
                    }
                case "btnSave":
                    {
                        EndEdit();
                        break;
                    }
                case "btnDelete":
                    {
                        // The delete result is shown and the form closes whether or not the delete
                        // succeeded.
                        if (_user == null) return;
                        AppHelper.ShowMessage(this, _fdm.Delete(_user));
                        this.Close();
                        break;
                    }
                case "btnPrintDefault":
                    {
                        // Prints the menu-access tree.
                        AppHelper.ShowPrintDefault(treeListMenu);
                        break;
                    }
                case "btnPrint":
                    {
                        break;
                    }
            }
        }

        private void frmUserItem_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void stbCashSale_SelectClick(object sender, EventArgs e)
        {
            // ShowEntitySelect opens the account picker for this editor. A result that is not an
            // AccountVO becomes null through "as", which clears CashSale.
            _user.CashSale = WinControlExtention.ShowEntitySelect(sender as WinButtonEdit, frmServerSelect.Kinds.Account) as AccountVO;
        }

        private void stbCashShortage_SelectClick(object sender, EventArgs e)
        {
            _user.CashShortage = WinControlExtention.ShowEntitySelect(sender as WinButtonEdit, frmServerSelect.Kinds.Account) as AccountVO;
        }

        private void xtraTabControl1_TabIndexChanged(object sender, EventArgs e)
        {

        }

        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            try
            {
                // The form tabs are reloaded from UserFDM each time this tab is selected,
                // replacing _user.UserFormTabs and the tree's data.
                if (e.Page.Name == tabFormTabs.Name)
                {
                    _user.UserFormTabs = _fdm.FormTabsLoad(_user);
                    treeListFormTab.DataSource = _user.UserFormTabs;
                }
            }
            catch (Exception ex)
            {
                // On failure the user is re-read from the store and beginEdit runs again, so
                // unsaved changes made in the form are dropped before the alert appears.
                _user = _fdm.GetUserById(AppHelper.Id);
                beginEdit();
                alert.Show(this, "Error", ex.Message, ex.Message, Resources.close16);
            }
        }

        #region [ Tab Setup UserAccess ]
        private void createUserFormTabTreeList()
        {

            // Only the IsShow column can be edited; the tab name is read-only.
            TreeListColumn gridColumn;
            gridColumn = new TreeListColumn();
            gridColumn.Caption = "Tab";
            gridColumn.FieldName = "FormTabItem.Name";
            gridColumn.OptionsColumn.AllowEdit = false;
            gridColumn.VisibleIndex = 2;
            treeListFormTab.Columns.Add(gridColumn);

            gridColumn = new TreeListColumn();
            gridColumn.Caption = "Show";
            gridColumn.FieldName = "IsShow";
            gridColumn.OptionsColumn.AllowEdit = true;
            gridColumn.VisibleIndex = 3;
            treeListFormTab.Columns.Add(gridColumn);

            // The tree hierarchy comes from FormTabItem.Id and the Id of its Parent.
            treeListFormTab.ParentFieldName = "FormTabItem.Parent.Id";
            treeListFormTab.KeyFieldName = "FormTabItem.Id";

            if (AppHelper.RightToLeft)
            {
                treeListFormTab.Columns["IsShow"].Caption = "إضهار";
            }

            // Enables extended filtering with an auto-filter row, so a match deep in the tree
            // still shows its parent nodes.
            treeListFormTab.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Extended;
            treeListFormTab.OptionsBehavior.EnableFiltering = true;
            treeListFormTab.OptionsFilter.AllowFilterEditor = true;
            treeListFormTab.OptionsView.ShowAutoFilterRow = true;

        }
        private void createTreeList()
        {
            TreeListColumn col;

            // Menu type and name are read-only. The IsShow and Allow* flags are the editable
            // permissions, with VisibleIndex setting the column order.
            col = new TreeListColumn();
            col.Caption = "Menu Type";
            col.FieldName = "Menu.MenuType";
            col.OptionsColumn.AllowEdit = false;
            col.VisibleIndex = 1;
            treeListMenu.Columns.Add(col);

            col = new TreeListColumn();
            col.Caption = "Name";
            col.FieldName = "Menu.Name";
            col.OptionsColumn.AllowEdit = false;
            col.VisibleIndex = 2;
            treeListMenu.Columns.Add(col);

            col = new TreeListColumn();
            col.Caption = "Show";
            col.FieldName = "IsShow";
            col.OptionsColumn.AllowEdit = true;
            col.VisibleIndex = 3;
            treeListMenu.Columns.Add(col);

            col = new TreeListColumn();
            col.Caption = "Allow All";
            col.FieldName = "AllowAll";
            col.OptionsColumn.AllowEdit = true;
            col.VisibleIndex = 4;
            treeListMenu.Columns.Add(col);


            col = new TreeListColumn();
            col.Caption = "Allow Add";
            col.FieldName = "AllowAdd";
            col.OptionsColumn.AllowEdit = true;
            col.VisibleIndex = 5;
            treeListMenu.Columns.Add(col);

            col = new TreeListColumn();
            col.Caption = "Allow Edit";
            col.FieldName = "AllowEdit";
            col.OptionsColumn.AllowEdit = true;
            col.VisibleIndex = 6;
            treeListMenu.Columns.Add(col);

            col = new TreeListColumn();
            col.Caption = "Allow Delete";
            col.FieldName = "AllowDelete";
            col.OptionsColumn.AllowEdit = true;
            col.VisibleIndex = 7;
            treeListMenu.Columns.Add(col);

            col = new TreeListColumn();
            col.Caption = "Allow Print";
            col.FieldName = "AllowPrint";
            col.OptionsColumn.AllowEdit = true;
            col.VisibleIndex = 8;
            treeListMenu.Columns.Add(col);

            col = new TreeListColumn();
            col.Caption = "Allow View";
            col.FieldName = "AllowView";
            col.OptionsColumn.AllowEdit = true;
            col.VisibleIndex = 9;
            treeListMenu.Columns.Add(col);

            col = new TreeListColumn();
            col.Caption = "Allow Translation";
            col.FieldName = "AllowTranslation";
            col.OptionsColumn.AllowEdit = true;
            col.VisibleIndex = 10;
            treeListMenu.Columns.Add(col);

            // Nodes are nested by Menu.Id under Menu.Parent.Id.
            treeListMenu.ParentFieldName = "Menu.Parent.Id";
            treeListMenu.KeyFieldName = "Menu.Id";

            // Captions are replaced by column field name. In English the name column is shown as
            // "Description".
            if (!AppHelper.RightToLeft)
            {
                treeListMenu.Columns["IsShow"].Caption = "Show";
                treeListMenu.Columns["Menu.MenuType"].Caption = "Menu Type";
                treeListMenu.Columns["Menu.Name"].Caption = "Description";
                treeListMenu.Columns["AllowAll"].Caption = "Allow All";
                treeListMenu.Columns["AllowAdd"].Caption = "Allow Add";
                treeListMenu.Columns["AllowEdit"].Caption = "Allow Edit";
                treeListMenu.Columns["AllowDelete"].Caption = "Allow Delete";
                treeListMenu.Columns["AllowPrint"].Caption = "Allow Print";
                treeListMenu.Columns["AllowView"].Caption = "Allow View";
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
                treeListMenu.Columns["AllowView"].Caption = "معاينة";
                treeListMenu.Columns["AllowTranslation"].Caption = "ترجمة";
            }
            treeListMenu.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Extended;
            treeListMenu.OptionsBehavior.EnableFiltering = true;
            treeListMenu.OptionsFilter.AllowFilterEditor = true;
            treeListMenu.OptionsView.ShowAutoFilterRow = true;

        }
        #endregion

        private void treeListMenu_GetStateImage_1(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
        {
            // Rows that are not UserMenuVO get no state image.
            var uAccess = treeListMenu.GetDataRecordByNode(e.Node) as UserMenuVO;
            if (uAccess == null) return;

            // Chooses the image index from the menu type: Menu gives 0, Page gives 1, and any
            // other type gives 2, matching the order in imageCollection1.
            if (uAccess.Menu.MenuType == MenuVO.MenuTypes.Menu)
            {
                e.NodeImageIndex = 0;
            }
            else if (uAccess.Menu.MenuType == MenuVO.MenuTypes.Page)
            {
                e.NodeImageIndex = 1;
            }
            else
            {
                e.NodeImageIndex = 2;
            }
            return;
        }

        private void cbUserType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a user that has not been saved yet picks up the template for the new type. The
            // tree gets a fresh list, which EndEdit later copies into UserMenu.
            if (_user.Id == Guid.Empty)
            {
                _user.UserType = (UserVO.UserTypes)cbUserType.SelectedValue;
                treeListMenu.DataSource = _fdm.GetMenuUser(_user);
            }
        }

        private void stbFolderPath_SelectClick(object sender, EventArgs e)
        {
            using (var dlg = new FolderBrowserDialog())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Both the folder and the template pickers use this handler. The sender's Name
                    // decides which path property receives the chosen folder.
                    if (sender is WinButtonEdit item)
                    {
                        if (item.Name.Equals(stbFolderPath.Name))
                        {
                            _user.FilesPath = dlg.SelectedPath;
                        }
                        else if (item.Name.Equals(stbTemplateFilePath.Name))
                        {
                            _user.TemplateFilePath = dlg.SelectedPath;
                        }
                        // The editor shows the chosen path for either picker.
                        item.Text = dlg.SelectedPath;
                    }
                }
            }
        }


        #region [ Follow Users ] 
        private void createSkillsGrid()
        {
            GridColumn gridColumn;
            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = 1;
            // Each column's Name is its field path, so it can be found by that string for the
            // captions below.
            gridColumn.Name = "SeenUser.Code";
            gridColumn.FieldName = "SeenUser.Code";
            gridColumn.OptionsColumn.AllowEdit = false;
            gvFollowupUsers.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = 2;
            gridColumn.Name = "SeenUser.Name";
            gridColumn.FieldName = "SeenUser.Name";
            gridColumn.OptionsColumn.AllowEdit = false;
            gvFollowupUsers.Columns.Add(gridColumn);

            if (AppHelper.RightToLeft)
            {
                gvFollowupUsers.Columns["SeenUser.Code"].Caption = "كود";
                gvFollowupUsers.Columns["SeenUser.Name"].Caption = "الاسم";
            }

            // The grid is read-only; rows are changed only through the add and delete buttons.
            gvFollowupUsers.OptionsBehavior.Editable = false;
            gvFollowupUsers.OptionsView.ShowGroupPanel = false;
        }
        private void btnAddFollowupUser_Click(object sender, EventArgs e)
        {
            var userSelect = new frmServerSelect(frmServerSelect.Kinds.User);
            // MultiSelect is a static flag on frmServerSelect. The chosen users are read from
            // AppHelper.ObjectList after the dialog closes.
            frmServerSelect.MultiSelect = true;
            userSelect.ShowDialog();

            // Selected objects that are not UserVO become null and are skipped below.
            var users = AppHelper.ObjectList.Select(o => o as UserVO).ToList();
            for (var i = 0; i < users.Count(); i++)
            {
                if (users[i] != null)
                {
                    // Users already followed, matched by SeenUser.Id, are skipped. For example,
                    // picking A and B when A is already listed adds only B.
                    if (!_user.FollowupUsers.Any(o => o.SeenUser.Id == users[i].Id))
                    {
                        var seenUser = new FollowupUserVO();
                        seenUser.OwnerUser = _user;
                        seenUser.SeenUser = users[i];
                        _user.FollowupUsers.Add(seenUser);
                    }
                }
            }
            gvFollowupUsers.RefreshData();

        }

        private void btnDeleteFollowupUser_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, for example when the grid is empty.
            if (gvFollowupUsers.FocusedRowHandle < 0) return;
            ((IList<FollowupUserVO>)gvFollowupUsers.DataSource).RemoveAt(gvFollowupUsers.GetDataSourceRowIndex(gvFollowupUsers.FocusedRowHandle));
            // The focused row handle is mapped to its list index because sorting can make the two
            // differ. The removal happens on the bound list, which is _user.FollowupUsers.
            gvFollowupUsers.RefreshData();
        }
        #endregion

        #region [ Store Level]
        private void tcStoresLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab index 0 leaves only the root nodes visible. Index n expands the tree down to
            // level n-1; for example the tab labelled "3" (index 2) calls ExpandToLevel(1) and
            // shows three levels.
            tvStore.CollapseAll();
            if (tcStoresLevel.SelectedIndex != 0)
                tvStore.ExpandToLevel(tcStoresLevel.SelectedIndex - 1);

        }

        #endregion

        #region [ Setting Accounts]
        private void stbRepresentative_SelectClick(object sender, EventArgs e)
        {
            _user.Representative = WinControlExtention.ShowEntitySelect(sender as WinButtonEdit, frmServerSelect.Kinds.Representative) as RepresentativeVO;
            // The text is rewritten in the "Code : Name" format that beginEdit uses; a null pick
            // empties it.
            stbRepresentative.Text = _user.Representative != null ? _user.Representative.Code + " : " + _user.Representative.Name : "";
        }

        private void stbBranch_SelectClick(object sender, EventArgs e)
        {
            _user.Branch = WinControlExtention.ShowEntitySelect(sender as WinButtonEdit, frmServerSelect.Kinds.Branch) as BranchVO;
        }
        #endregion

        #region [ Hidden Accounts]
        private void btnAddAccount_Click(object sender, EventArgs e)
        {
            // Hidden accounts are added and removed by UserHelper, which gets _user and the grid
            // by ref.
            UserHelper.AddHiddenAccounts(ref _user, _fdm, ref gcUserAccounts);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            UserHelper.DeleteHiddenAccounts(ref _user, _fdm, ref gvUserAccounts);
        }

        private void stbAccountReceiptCashBox_SelectClick(object sender, EventArgs e)
        {
            _user.AccountReceiptCashBox = WinControlExtention.ShowEntitySelect(sender as WinButtonEdit, frmServerSelect.Kinds.Account) as AccountVO;
        }

        private void stbAccountPaymentCashBox_SelectClick(object sender, EventArgs e)
        {
            _user.AccountPaymentCashBox = WinControlExtention.ShowEntitySelect(sender as WinButtonEdit, frmServerSelect.Kinds.Account) as AccountVO;
        }
        #endregion

        #region [ Real Estate TreeList]
        private void createRealEstateTreeList()
        {
            TreeListColumn col;

            col = new TreeListColumn();
            col.Caption = "Code";
            col.FieldName = "RealEstate.Code";
            col.OptionsColumn.AllowEdit = false;
            col.VisibleIndex = 1;
            tvRealEstate.Columns.Add(col);

            col = new TreeListColumn();
            col.Caption = "Name";
            col.FieldName = "RealEstate.Name";
            col.OptionsColumn.AllowEdit = false;
            col.VisibleIndex = 2;
            tvRealEstate.Columns.Add(col);

            col = new TreeListColumn();
            col.Caption = "Show";
            col.FieldName = "IsShow";
            col.OptionsColumn.AllowEdit = true;
            col.VisibleIndex = 3;
            tvRealEstate.Columns.Add(col);

            tvRealEstate.ParentFieldName = "RealEstate.Parent.Id";
            tvRealEstate.KeyFieldName = "RealEstate.Id";
            tvRealEstate.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Extended;
            tvRealEstate.OptionsBehavior.EnableFiltering = true;
            tvRealEstate.OptionsFilter.AllowFilterEditor = true;
            tvRealEstate.OptionsView.ShowAutoFilterRow = true;

            // Unlike the menu tree, this tree binds its data here, so the load order must set
            // _user before this method is called.
            tvRealEstate.DataSource = _fdm.GetUserRealEsates(_user);
        }

        private void tvRealEstate_GetStateImage(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
        {
            var uAccess = tvRealEstate.GetDataRecordByNode(e.Node) as UserRealEsateVO;
            if (uAccess == null) return;

            // Real estates of the Node type get image 0; all others get image 1.
            if (uAccess.RealEstate.NodeType == RealEstateVO.NodeTypes.Node)
                e.NodeImageIndex = 0;
            else
                e.NodeImageIndex = 1;
        }
        private void realEstateLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            tvRealEstate.CollapseAll();
            if (realEstateLevel.SelectedIndex != 0)
                tvRealEstate.ExpandToLevel(realEstateLevel.SelectedIndex - 1);
        }

        private void tvRealEstate_CellValueChanging(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            // This handler fires while the cell is still changing, so userRealEsate.IsShow still
            // holds the old value. Setting each child to its negation gives the new value. For
            // example, ticking a parent whose IsShow was false sets its children to true.
            var userRealEsate = tvRealEstate.GetDataRecordByNode(e.Node) as UserRealEsateVO;

            // Only direct children, matched by Parent.Id, are updated; grandchildren are not
            // reached.
            foreach (var item in ((IList<UserRealEsateVO>)tvRealEstate.DataSource).Where(o => o.RealEstate.Parent != null
                    && o.RealEstate.Parent.Id == userRealEsate.RealEstate.Id).ToList())
            {
                item.IsShow = !userRealEsate.IsShow;
            }
            // Redraws the tree so the children's changed check boxes become visible.
            tvRealEstate.Refresh();
        }
        #endregion

        #region [ Settings]
        private void stbScannerPath_SelectClick(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog { Multiselect = false, InitialDirectory = @"C:\Windows\system32", Filter = "Exe Files (.exe)|*.exe|All Files (*.*)|*.*" };
            if (fd.ShowDialog() != DialogResult.OK) return;

            string fileName = fd.FileName;
            // A missing file only triggers a warning; the path is still placed in the editor and
            // saved by EndEdit.
            if (File.Exists(fileName) == false)
                MessageBox.Show("File not found");

            stbScannerPath.Text = fileName;
        }
        #endregion
        #endregion
    }
}
