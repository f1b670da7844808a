/*
 * Shows the chart of accounts as a tree bound to a flat list from AccountFDM, filtered by the tool
 * strip's tbSearch text, with nesting built from each record's Parent.Id matched against Id. Tool
 * strip clicks and the right-click radial menu lead to the same add, edit and delete methods.
 * These pass the focused record through AppHelper.Obj or AppHelper.Account, open frmAccountItem
 * modally, then reload and restore the saved view state. The tabs choose how deep the tree is
 * expanded. Load must finish first: it builds the columns, hooks the search box, does the first
 * reload and only then creates the view state that add and edit use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using Data.VO.Accounts;
using FDM.Accounts;
using WinControls;
using AppServer.BaseForm;
using AppServer.Commons;
using AppServer.Reports;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils;
using DevExpress.Data.Extensions;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace AccountsProj.Accounts
{
    public partial class frmAccountIndex : AppFormBase
    {
        #region ===[ Private Var ]===

        /// <summary>
        /// Created at the end of Load. accountAdd and accountEdit call SaveState before their
        /// dialog and LoadState after treeListFresh, so the user's place in the tree is restored
        /// after the rebind. Add and edit rely on it being set.
        /// </summary>
        TreeListViewState treeListViewState;
        /// <summary>
        /// Holds two things over time. treeListFresh first binds the full result (branches and
        /// accounts) as DataSource, then replaces this field with only Account-type items for the
        /// count. After any refresh it is therefore the filtered list, and that is what the Print
        /// case hands to currentObj.
        /// </summary>
        private IList<AccountVO> _list = new List<AccountVO>();
        private AccountFDM _fdm = new AccountFDM();
        private AccountFDM.Search _search = new AccountFDM.Search();
        /// <summary>
        /// Scratch field overwritten by GetStateImage, NodeCellStyle and setRadialMenuVisibility
        /// each time they run, so it never holds a lasting selection.
        /// </summary>
        private AccountVO account;

        #endregion

        #region ===[ Public Methods ]===

        public frmAccountIndex()
        {
            InitializeComponent();
        }

        #endregion

        #region ===[ Private Events ]===

        /// <summary>
        /// Order matters. Columns, ParentFieldName and KeyFieldName are set by InittreeListAccount
        /// before the first treeListFresh binds data, and the tool strip must already contain an
        /// item named tbSearch for the handler hookup and the reload.
        /// </summary>
        private void frmAccountIndex_Load(object sender, EventArgs e)
        {
            try
            {
                tsAccountItemItems();
                InittreeListAccount();

                // Every text change in the search box re-queries _fdm and expands the whole tree.
                tsAccountIndex.Items["tbSearch"].TextChanged += new EventHandler(frmAccountIndex_TextChanged);

                // Mirrors the level tabs so they read right to left along with the form.
                if (RightToLeft == System.Windows.Forms.RightToLeft.Yes)
                {
                    tcAccountsLevel.RightToLeftLayout = true;
                }

                treeListFresh();
                treeListViewState = new TreeListViewState(treeListAccounts);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// A full reload plus ExpandAll, so matches at any depth are visible without opening
        /// branches by hand.
        /// </summary>
        private void frmAccountIndex_TextChanged(object sender, EventArgs e)
        {
            treeListFresh();
            treeListAccounts.ExpandAll();
        }

        /// <summary>
        /// The button's Name "frmAccountsListView" is the key tsAccountIndex_ItemClicked switches
        /// on, so it must stay in step with that case. Only Text is swapped for the Arabic caption
        /// when AppHelper.RightToLeft is set.
        /// </summary>
        private void tsAccountItemItems()
        {
            //View Report on ListView
            ToolStripButton tsbReport = new ToolStripButton();
            tsbReport.Text = "frmAccountsListView";

            if (AppHelper.RightToLeft)
            {
                tsbReport.Text = "شجرة الحسابات (قائمة عرض)";
            }

            tsbReport.Name = "frmAccountsListView";
            tsbReport.ToolTipText = "Chart of Account(ListView)";
            tsbReport.TextImageRelation = TextImageRelation.ImageAboveText;
            tsbReport.ImageTransparentColor = Color.Magenta;
            tsbReport.Image = AccountsProj.Properties.Resources.Search_30;
            tsAccountIndex.Items.Add(tsbReport);
        }

        /// <summary>
        /// Routes by item Name rather than Text, so translated captions do not affect dispatch.
        /// Names with no case fall to default and do nothing.
        /// </summary>
        private void tsAccountIndex_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    break;
                case "frmAccountsListView":
                    ShowReportIndex<frmAccountsListView>();
                    break;
                case "btnAdd":
                    accountAdd();
                    break;
                case "btnEdit":
                    accountEdit();
                    break;
                case "btnDelete":
                    accountDelete();
                    break;
                case "btnPrint":
                    // Hands over the account-only list left by the last treeListFresh (branches
                    // excluded). Nothing is printed here.
                    currentObj = _list;
                    break;
                case "btnPrintDefault":
                    AppHelper.ShowPrintDefault(treeListAccounts);
                    break;
                case "btnRefresh":
                    treeListFresh();
                    break;
                default:
                    break;
            }
        }
       
        /// <summary>
        /// Deletes the record behind the focused node and shows the string _fdm.Delete returns,
        /// after the tree has been reloaded. Any exception goes to ShowException before the reload,
        /// so the tree is left as it was.
        /// </summary>
        private void accountDelete()
        {
            try
            {
                AccountVO rec = (AccountVO)treeListAccounts.GetDataRecordByNode(treeListAccounts.FocusedNode);
                string result = _fdm.Delete(rec);
                treeListFresh();
                AppHelper.ShowMessage(this, result);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Passes a parent hint in AppHelper.Obj. A focused branch is used itself, while a focused
        /// account is replaced by its Parent, so the new account lands beside it. Example: focus an
        /// account under branch X and Obj becomes X. With no focused node, Obj is null.
        /// </summary>
        private void accountAdd()
        {
            AccountVO account = (AccountVO)treeListAccounts.GetDataRecordByNode(treeListAccounts.FocusedNode);
            
            AppHelper.Obj = account;
            // frmAccountItem edits AppHelper.Account when set; a new account starts from none.
            AppHelper.Account = null;
            
            if (account != null)
                if (account.Type == AccountVO.NodeTypes.Account)
                    AppHelper.Obj = account.Parent;

            //store Last Location of Row
            treeListViewState.SaveState();

            // Modal, so the refresh and LoadState below run only after the item form closes.
            ShowFormDialog<frmAccountItem>();

            //Restore Last Location of Row
            treeListFresh();
            treeListViewState.LoadState();
        }

        /// <summary>
        /// Hands the focused record to frmAccountItem through AppHelper.Account, the same slot
        /// accountAdd clears. Unlike add, the whole sequence is inside try, so a failure is shown
        /// and the reload is skipped.
        /// </summary>
        private void accountEdit()
        {
            try
            {
                //store Last Location of Row
                treeListViewState.SaveState();

                AppHelper.Account = (AccountVO)treeListAccounts.GetDataRecordByNode(treeListAccounts.FocusedNode);
                ShowFormDialog<frmAccountItem>(null, false);

                //Restore Last Location of Row
                treeListFresh();
                treeListViewState.LoadState();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
        
        /// <summary>
        /// Binds the unfiltered query result so branches and accounts both appear, then counts only
        /// Account-type items for the status label. Example: 3 branches and 10 accounts show all 13
        /// rows with "Quantity of Account : 10".
        /// </summary>
        private void treeListFresh()
        {
            _list = _fdm.GetAccountListBy(tsAccountIndex.Items["tbSearch"].Text);
            treeListAccounts.DataSource = _list;

            _list = _list.Where(item => item.Type == AccountVO.NodeTypes.Account).ToList();
            tssl.Text= ("Quantity of Account : " + _list.Count.ToString());
        }

        /// <summary>
        /// Tab 0 leaves everything collapsed. Tab n expands to level n-1, so tab 3 calls
        /// ExpandToLevel(2) and the "..." tab (index 7) expands to level 6.
        /// </summary>
        private void tcAccountsLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            treeListAccounts.CollapseAll();

            if (tcAccountsLevel.SelectedIndex == 0)
                return;

            treeListAccounts.ExpandToLevel(tcAccountsLevel.SelectedIndex - 1);
        }

        /// <summary>
        /// Builds all columns in code. The hidden Parent.Id column together with ParentFieldName
        /// and KeyFieldName lets the tree nest a flat list: a record whose Parent.Id equals another
        /// record's Id appears under it.
        /// </summary>
        private void InittreeListAccount()
        {
            TreeListColumn column_Parent_Id = new TreeListColumn();
            column_Parent_Id.Caption = "Parent Id";
            column_Parent_Id.FieldName = "Parent.Id";
            column_Parent_Id.Visible = false;
            treeListAccounts.Columns.Add(column_Parent_Id);

            TreeListColumn column_Code = new TreeListColumn();
            column_Code.Caption = "Account Code";
            column_Code.FieldName = "Code";
            column_Code.OptionsColumn.FixedWidth = true;
            // Starts fixed at its minimum width. treeListAccounts_AfterExpand frees it after the
            // first expand.
            column_Code.Width = column_Code.MinWidth;
            column_Code.AppearanceCell.Options.UseTextOptions = true;
            column_Code.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            column_Code.VisibleIndex = 1;
            treeListAccounts.Columns.Add(column_Code);

            TreeListColumn column_NameDisplay = new TreeListColumn();
            column_NameDisplay.Caption = "Name";
            column_NameDisplay.FieldName = "NameDisplay";
            // Sets the tree's own caption, not the column's.
            treeListAccounts.Caption = Data.CommonMethods.HelperName.Name;
            column_NameDisplay.VisibleIndex = 2;
            treeListAccounts.Columns.Add(column_NameDisplay);

            TreeListColumn column_AccountTypeDescription = new TreeListColumn();
            column_AccountTypeDescription.Caption = "Account Type";
            column_AccountTypeDescription.FieldName = "AccountTypeDescription";
            column_AccountTypeDescription.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            column_AccountTypeDescription.Format.FormatType = FormatType.None;
            column_AccountTypeDescription.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowOnlyInEditor;
            column_AccountTypeDescription.VisibleIndex = 3;
            treeListAccounts.Columns.Add(column_AccountTypeDescription);

            TreeListColumn column_Balance = new TreeListColumn();
            column_Balance.Caption = "LocalBalance";
            column_Balance.FieldName = "LocalBalance";
            column_Balance.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            column_Balance.Format.FormatType = FormatType.Numeric;
            column_Balance.Format.FormatString = AppHelper.FractionDigitHideZeroShowNegative;
            column_Balance.VisibleIndex = 4;
            treeListAccounts.Columns.Add(column_Balance);

            treeListAccounts.ParentFieldName = "Parent.Id";
            treeListAccounts.KeyFieldName = "Id";
            
            // ParentBranch filtering keeps a matching node's ancestor chain visible, so
            // auto-filter row hits stay in their place in the hierarchy.
            treeListAccounts.OptionsFilter.FilterMode = FilterMode.ParentBranch;
            treeListAccounts.OptionsBehavior.EnableFiltering = true;
            treeListAccounts.OptionsView.ShowAutoFilterRow = true;
            treeListAccounts.OptionsBehavior.Editable = false;
            treeListAccounts.OptionsMenu.ShowExpandCollapseItems = false;

            // Captions are overwritten according to language. The radial menu keeps its designer
            // English captions unless the layout is right to left.
            if (!AppHelper.RightToLeft)
            {
                treeListAccounts.Columns["Code"].Caption = "Code";
                treeListAccounts.Columns["LocalBalance"].Caption = "Balance";
                treeListAccounts.Columns["AccountTypeDescription"].Caption = "Account Type";
            }
            else
            {
                treeListAccounts.Columns["Code"].Caption = "كود";
                treeListAccounts.Columns["LocalBalance"].Caption = "الرصيد";
                treeListAccounts.Columns["AccountTypeDescription"].Caption = "النوع";
                setCationForRadialMenu();
            }
        }

        #region setCationForRadialMenu
        private void setCationForRadialMenu()
        {
            btnMenuAdd.Caption = "إضافة";
            btnMenuEdit.Caption = "تعديل";
            btnMenuDelete.Caption = "حذف";
            btnMenuLedger.Caption = "كشف الاستاذ";
            btnMenuPayment.Caption = "سند دفع";
            btnMenuReceipt.Caption = "سند قبض";
        }
        #endregion

        #region "Behind Code"

        /// <summary>
        /// Picks the state image from imageCollection1: index 0 (folder) for Branch and 1 for
        /// Account. Other types and null records keep the default.
        /// </summary>
        private void treeListAccounts_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            account = (AccountVO)treeListAccounts.GetDataRecordByNode(e.Node);
            if (account == null)
                return;
            if (account.Type == AccountVO.NodeTypes.Branch)
                e.NodeImageIndex = 0;
            else if (account.Type == AccountVO.NodeTypes.Account)
                e.NodeImageIndex = 1;
        }

        /// <summary>
        /// Branch rows are drawn bold on an AntiqueWhite background to set them apart from postable
        /// accounts.
        /// </summary>
        private void treeListAccounts_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            account = (AccountVO)treeListAccounts.GetDataRecordByNode(e.Node);
            if (account != null && account.Type == AccountVO.NodeTypes.Branch)
            {
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                e.Appearance.BackColor = Color.AntiqueWhite;
            }
        }

        private void treeListAccounts_VirtualTreeGetCellValue(object sender, VirtualTreeGetCellValueInfo e)
        {
            
        }

        /// <summary>
        /// For cells whose column FieldName is "Name", prefixes two spaces per node level and draws
        /// the text itself. Handled suppresses the default drawing. A level-2 node gets four
        /// leading spaces.
        /// </summary>
        private void treeListAccounts_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            if (e.Column.FieldName == "Name")
            {
                // Prepare the text to draw. 
                if (!String.IsNullOrEmpty(e.CellText))
                {
                    // Calculate an offset. 
                    string offset = "".PadRight(e.Node.Level * 2);

                    e.Graphics.DrawString(offset + e.CellText, e.Appearance.Font, Brushes.Black, e.Bounds, e.Appearance.GetStringFormat());
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// The count guard avoids looking up "Code" before columns exist. Once any node expands,
        /// the Code column is no longer fixed width.
        /// </summary>
        private void treeListAccounts_AfterExpand(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            if (treeListAccounts.Columns.Count > 1)
                treeListAccounts.Columns["Code"].OptionsColumn.FixedWidth = false;
        }

        #endregion
        #region RadialMenu Behind Code
        /// <summary>
        /// Focuses the node under the pointer first so every menu action applies to it. A click on
        /// empty space keeps the previous focus. The menu opens 150 pixels right of the cursor.
        /// </summary>
        private void treeListAccounts_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeListHitInfo hitinfo = (sender as TreeList).CalcHitInfo(e.Location);
                if (hitinfo.Node != null)
                    treeListAccounts.FocusedNode = hitinfo.Node;

                setRadialMenuVisibility();

                Point menuLocation = new Point(Cursor.Position.X + 150, Cursor.Position.Y);
                radialMenu1.ShowPopup(menuLocation, true);

            }
        }
        /// <summary>
        /// The tree's own context menu is not shown: a right click opens the radial menu instead
        /// (treeListAccounts_MouseClick).
        /// </summary>
        private void treeListAccounts_PopupMenuShowing(object sender, DevExpress.XtraTreeList.PopupMenuShowingEventArgs e)
        {
            e.Allow = false;
        }
        /// <summary>
        /// For a Branch, Payment and Receipt are hidden at runtime (OnlyInCustomizing). For any
        /// other type, Ledger, Payment and Receipt are shown. With no focused record, the
        /// visibilities set by the last call stay as they were.
        /// </summary>
        private void setRadialMenuVisibility()
        {
            account = (AccountVO)treeListAccounts.GetDataRecordByNode(treeListAccounts.FocusedNode);
            if (account == null)
                return;
            if (account.Type == AccountVO.NodeTypes.Branch)
            {
                // Set visibility for different items within the radial menu

                btnMenuPayment.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
                btnMenuReceipt.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            }
            //If account level != 0 Show all item
            else
            {
                // Set visibility for different items within the radial menu

                btnMenuLedger.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
                btnMenuPayment.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
                btnMenuReceipt.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
                btnMenuLedger.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            }
        }
        /// <summary>
        /// Each menu handler collapses the radial menu, then reuses the tool strip method, so both
        /// entry points behave the same.
        /// </summary>
        private void btnMenuAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Radial menu will hidden when the user click on Item
            radialMenu1.Collapse(false);
            accountAdd();
        }

        private void btnMenuEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Radial menu will hidden when the user click on Item
            radialMenu1.Collapse(false);
            accountEdit();
        }

        private void btnMenuDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Radial menu will hidden when the user click on Item
            radialMenu1.Collapse(false);
            accountDelete();

        }

        private void btnMenuLedger_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Radial menu will hidden when the user click on Item
            radialMenu1.Collapse(false);

            // A local variable that shadows the shared account field, so the ledger call is not
            // affected by later paint events.
            AccountVO account = (AccountVO)treeListAccounts.GetDataRecordByNode(treeListAccounts.FocusedNode);
            new frmTeacher().TeacherShow(accountVO: account);
        }

        /// <summary>
        /// AppHelper.Account is assigned before the checks, so even when the method returns early
        /// for a Branch or for no selection, the shared slot has already changed.
        /// </summary>
        private void btnMenuPayment_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            radialMenu1.Collapse(false);

            AppHelper.Account =
                (AccountVO)treeListAccounts.GetDataRecordByNode(treeListAccounts.FocusedNode);

            if (AppHelper.Account == null)
                return;
            if (AppHelper.Account.Type == AccountVO.NodeTypes.Branch)
                return;

            new frmVoucher().VoucherShowDialog
                (VoucherVO.VoucherKinds.Payment);
        }

        /// <summary>
        /// Same steps as the payment handler, with the Receipt voucher kind.
        /// </summary>
        private void btnMenuReceipt_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            radialMenu1.Collapse(false);

            AppHelper.Account =
                (AccountVO)treeListAccounts.GetDataRecordByNode(treeListAccounts.FocusedNode);

            if (AppHelper.Account == null)
                return;
            if (AppHelper.Account.Type == AccountVO.NodeTypes.Branch)
                return;

            new frmVoucher().VoucherShowDialog
                (VoucherVO.VoucherKinds.Receipt);
        }
        #endregion
        #endregion        
    }
}
