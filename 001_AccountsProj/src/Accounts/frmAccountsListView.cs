/*
 * Shows a chart of accounts as a tree of groups beside a list of the accounts under the selected
 * group, with a toolbar to add, edit, delete, refresh and search. On load it fills the view-style
 * combo, builds the columns and wires the search box and header dropdowns, then tvRefresh loads
 * groups into _list and PopulateMainTreeView builds the tree from each item's Parent. Selecting a
 * node stores its Id, and populateListView asks AccountFDM.GetAllBy for its contents using the
 * search text and the three filter fields, recursing into sub-groups. Header dropdowns build
 * checkbox filters from the rows on screen, and ticking one updates those fields and reruns the
 * search.
 */
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.Accounts;
using FDM.Accounts;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WinControls;
using static Data.VO.Accounts.AccountVO;

namespace AccountsProj.Accounts
{
    public partial class frmAccountsListView : AppFormBase
    {
        /// <summary>
        /// Holds the groups last fetched by tvRefresh; PopulateMainTreeView reads it, and btnPrint
        /// hands it to currentObj.
        /// </summary>
        private IList<AccountVO> _list = new List<AccountVO>();
        private AccountFDM _fdm = new AccountFDM();
        private FDM.Accounts.AccountFDM.Search _search = new FDM.Accounts.AccountFDM.Search();
        /// <summary>
        /// Id of the account behind the selected tree node. It stays Guid.Empty until a node is
        /// selected, which stops a style change from loading rows.
        /// </summary>
        private Guid _tvMainSelectedId;


        /// <summary>
        /// Created here rather than in InitializeComponent, so addItems has to fill it, wire its
        /// handler and add it to the toolbar.
        /// </summary>
        ToolStripComboBox cbStyle = new ToolStripComboBox();
        public frmAccountsListView()
        {
            InitializeComponent();
        }
        private void cbStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rows are cleared because each style change rebuilds the list from the data layer
            // below instead of keeping the current rows.
            lvAccounts.Items.Clear();

            // Matching is on display text, so these cases must equal the strings added in
            // addItems; any other text leaves View unchanged.
            switch (cbStyle.Text)
            {
                case "Large Icons":

                    lvAccounts.View = View.LargeIcon;
                    // Only Large Icons, Small Icons and Details attach an image list; List and
                    // Tile keep whatever lists were attached before.
                    lvAccounts.LargeImageList = ilLargeimages;
                    break;
                case "Small Icons":
                    lvAccounts.View = View.SmallIcon;
                    lvAccounts.SmallImageList = ilSmallImages;

                    break;
                case "List":
                    lvAccounts.View = View.List;

                    break;
                case "Tile":
                    lvAccounts.View = View.Tile;

                    break;
                case "Details":
                    lvAccounts.View = View.Details;
                    lvAccounts.SmallImageList = ilSmallImages;

                    break;

            }

            // During load, addItems triggers this handler before any node is selected, so the list
            // stays empty here.
            if (this._tvMainSelectedId != Guid.Empty)
            {
                this.populateListView(_tvMainSelectedId);
            }
        }

        private void frmAccountsListView_Load(object sender, EventArgs e)
        {
 

            // Runs before the columns exist; setting SelectedIndex to 0 inside addItems fires
            // cbStyle_SelectedIndexChanged, which switches to Large Icons.
            addItems();
            new WinControls.ControlMove.TCResize(tvMain);



            // Arguments come in triples of title, width and alignment. The order fixes the
            // SubItems indexes 0 to 3 (Name, Code, Balance, AccountType) that the dropdown and
            // filter code rely on.
            lvAccounts.MakeColumnHeaders(
      "Name", 230, HorizontalAlignment.Left,
      "Code", 220, HorizontalAlignment.Left,
      "Balance", 130, HorizontalAlignment.Left,
      "AccountType", 230, HorizontalAlignment.Left
    );


            // The search box is found by its toolbar key "tbSearch"; each keystroke reruns
            // lvAccountsSearch, while the tree is filtered by its text only once here.
            tsAccountIndex.Items["tbSearch"].TextChanged += frmAccountIndex_TextChanged;
            tvRefresh(tsAccountIndex.Items["tbSearch"].Text);

            // Dropdowns are enabled for Code, Balance and AccountType only, the three indexes
            // listViewEx1_HeaderDropdown handles.
            lvAccounts.SetHeaderDropdown(1, true);
            lvAccounts.SetHeaderDropdown(2, true);
            lvAccounts.SetHeaderDropdown(3, true);



            lvAccounts.HeaderDropdown += listViewEx1_HeaderDropdown;
            // Both views follow the application-wide AppHelper.RightToLeft setting.
            lvAccounts.RightToLeftLayout = AppHelper.RightToLeft;
            tvMain.RightToLeftLayout = AppHelper.RightToLeft;
        }
        private void addItems()
        {


            cbStyle.ComboBox.ValueMember = "ValueMember";
            cbStyle.Items.Add("Large Icons");
            cbStyle.Items.Add("Small Icons");
            cbStyle.Items.Add("List");
            cbStyle.Items.Add("Tile");
            cbStyle.Items.Add("Details");
            cbStyle.SelectedIndexChanged += this.cbStyle_SelectedIndexChanged;
            tsAccountIndex.Items.Add(cbStyle);
            // Set last, after the handler is attached, so this assignment raises the first style
            // change.
            cbStyle.SelectedIndex = 0;
        }
        /// <summary>
        /// Account codes ticked in the Code dropdown; refreshSelectParent replaces it with an empty
        /// list on every tree selection.
        /// </summary>
        private List<long> _searchCodeParams = new List<long>();
        /// <summary>
        /// Only cells [0,0] and [0,1] are written, holding the From and To values of the balance
        /// range box that changed last.
        /// </summary>
        private decimal[,] _searchDecimalParams = new decimal[10, 10];
        /// <summary>
        /// Integer values of the AccountTypes ticked in the AccountType dropdown. All three filter
        /// fields are passed to GetAllBy on every populateListView call.
        /// </summary>
        private List<int> _searchAccountTypeParams = new List<int>();
        /// <summary>
        /// Builds the panel for a header dropdown from the rows now in lvAccounts, so the choices
        /// reflect the current result; each checkbox's Tag carries the column index that
        /// cb_CheckedChanged switches on.
        /// </summary>
        private void listViewEx1_HeaderDropdown(object sender, WinListView.HeaderDropdownArgs e)
        {
            ContainerControl ctl = new UserControl();
            ctl.AutoScaleMode = AutoScaleMode.Font;
            ctl.AutoScroll = true;

            if (e.Column == 1)
            {
                // One checkbox per row with no duplicate check, so repeated code texts produce
                // repeated boxes, and empty-folder rows add a box labelled "0".
                foreach (ListViewItem item in lvAccounts.Items)
                {
                    CheckBox checkBox = new CheckBox();
                    checkBox.Text = item.SubItems[e.Column].Text;
                    checkBox.Tag = e.Column;
                    if (ctl.Controls.Count != 0)
                    {
                        // Boxes are stacked 25 pixels below the last one added; the first keeps
                        // Top 0.
                        checkBox.Top = ctl.Controls[ctl.Controls.Count - 1].Top + 25;
                    }
                    checkBox.CheckedChanged += this.cb_CheckedChanged;
                    ctl.Controls.Add(checkBox);
                }

            }
            else if (e.Column == 2)
            {
                List<decimal> list = new List<decimal>();
                foreach (ListViewItem item in lvAccounts.Items)
                {
                    // Parses each row's Balance text, including the "0" of empty-folder rows,
                    // using the current culture.
                    list.Add(Convert.ToDecimal(item.SubItems[e.Column].Text));
                }

                ctl.Width = 250;

                // With no rows the panel stays empty. Otherwise the balances are split at the
                // minimum and the average: for 10, 20 and 60 (min 10, avg 30, max 60) the boxes
                // read 0 to 10, 10 to 30 and 30 to 60.
                if (list.Count != 0)
                {
                    decimal max = list.Max();
                    decimal min = list.Min();
                    decimal avg = list.Average();

                    var rangeCheckBox = new WinCheckBox();
                    rangeCheckBox.Text = "From: 0" + " To: " + min.ToString();
                    rangeCheckBox.FromValue = 0M;
                    rangeCheckBox.ToValue = min;
                    // Width is about 10 pixels per character of the label.
                    rangeCheckBox.Width = rangeCheckBox.Text.Length * 10;
                    rangeCheckBox.Tag = e.Column;
                    rangeCheckBox.CheckedChanged += this.cb_CheckedChanged;

                    ctl.Controls.Add(rangeCheckBox);

                    rangeCheckBox = new WinCheckBox();
                    rangeCheckBox.Text = "From: " + min.ToString() + " To: " + avg.ToString();
                    rangeCheckBox.FromValue = min;
                    rangeCheckBox.ToValue = avg;
                    rangeCheckBox.Width = rangeCheckBox.Text.Length * 10;
                    rangeCheckBox.Tag = e.Column;
                    rangeCheckBox.Top = ctl.Controls[ctl.Controls.Count - 1].Top + 25;
                    rangeCheckBox.CheckedChanged += this.cb_CheckedChanged;

                    ctl.Controls.Add(rangeCheckBox);

                    rangeCheckBox = new WinCheckBox();
                    rangeCheckBox.Text = "From: " + avg.ToString() + " To: " + max.ToString();
                    rangeCheckBox.FromValue = avg;
                    rangeCheckBox.ToValue = max;
                    rangeCheckBox.Width = rangeCheckBox.Text.Length * 10;
                    rangeCheckBox.Tag = e.Column;
                    rangeCheckBox.Top = ctl.Controls[ctl.Controls.Count - 1].Top + 25;
                    rangeCheckBox.CheckedChanged += this.cb_CheckedChanged;

                    ctl.Controls.Add(rangeCheckBox);

                }

            }





            else if (e.Column == 3)
            {
                foreach (ListViewItem item in lvAccounts.Items)
                {
                    CheckBox checkBox = new CheckBox();
                    // Name is set to the type text so ContainsKey below can spot a type already
                    // listed, leaving one box per distinct type; the empty type of a placeholder
                    // row still gets a box.
                    checkBox.Name = item.SubItems[e.Column].Text;
                    checkBox.Text = item.SubItems[e.Column].Text;
                    checkBox.Tag = e.Column;

                    if (!ctl.Controls.ContainsKey(checkBox.Text))
                    {
                        if (ctl.Controls.Count != 0)
                        {
                            checkBox.Top = ctl.Controls[ctl.Controls.Count - 1].Top + 25;
                        }
                        checkBox.CheckedChanged += this.cb_CheckedChanged;
                        ctl.Controls.Add(checkBox);
                    }
                }

            }


            // Hands the panel back to WinListView through the event arguments for display.
            e.Control = ctl;
        }
        private void cb_CheckedChanged(object sender, EventArgs e)
        {
            // Tag holds the column index set when the box was built, choosing which filter field
            // this change updates.
            if ((int)((CheckBox)sender).Tag == 1)
            {
                // The label is the Code text, parsed as a long; checking adds it once and
                // unchecking removes it.
                long searchParam = Convert.ToInt64(((CheckBox)sender).Text);

                if (!((CheckBox)sender).Checked)
                {
                    _searchCodeParams.Remove(searchParam);
                }
                else if (!_searchCodeParams.Contains(searchParam))
                {
                    _searchCodeParams.Add(searchParam);
                }
            }
            else if ((int)((CheckBox)sender).Tag == 2)
            {
                // Any change, checked or unchecked, overwrites the single stored range with this
                // box's bounds; unchecking does not reset it.
                _searchDecimalParams[0, 0] = ((WinControls.WinCheckBox)sender).FromValue;
                _searchDecimalParams[0, 1] = ((WinControls.WinCheckBox)sender).ToValue;

            }
            else if ((int)((CheckBox)sender).Tag == 3)
            {
                // The checked type's text is the AccountTypes name that the list shows; the empty
                // type of an empty folder's row filters nothing.
                AccountTypes type;
                if (!Enum.TryParse(((CheckBox)sender).Text, out type))
                    return;
                int LType = (int)type;

                if (!((CheckBox)sender).Checked)
                {
                    _searchAccountTypeParams.Remove(LType);
                }
                else if (!_searchAccountTypeParams.Contains(LType))
                {
                    _searchAccountTypeParams.Add(LType);
                }
            }

            // Every filter change reloads the list through the same path as the search box.
            lvAccountsSearch();

        }


        private void frmAccountIndex_TextChanged(object sender, EventArgs e)
        {
            lvAccountsSearch();
        }

        /// <summary>
        /// Loads groups matching code into _list, clears the tree and rebuilds it from the roots.
        /// Called with the search text on load and with "" after add, edit and delete so the whole
        /// tree returns.
        /// </summary>
        private void tvRefresh(string code)
        {
            _list = _fdm.GetBy(NodeTypes.Group, code);
            tvMain.Nodes.Clear();
            this.PopulateMainTreeView(null, null);
        }

        /// <summary>
        /// Scratch field reused across recursion levels; each Add overwrites it, so it is only
        /// meaningful right after that Add.
        /// </summary>
        TreeNode childNode = new TreeNode();
        private void PopulateMainTreeView(AccountVO parent, TreeNode parentNode)
        {

            // Children are items whose Parent equals parent under ==, so null picks the roots.
            // Each node's key is the Id string, which other handlers parse back into a Guid, and
            // all branches use image 1 with image 0 shown when selected.
            foreach (AccountVO item in _list.Where(item => item.Parent == parent).ToList())
            {

                if (parentNode == null)
                {
                    childNode = tvMain.Nodes.Add(item.Id.ToString(), item.Code.ToString() + " " + item.Name, 1);
                }
                else if (item.Type == AccountVO.NodeTypes.Account)
                {
                    childNode = parentNode.Nodes.Add(item.Id.ToString(), item.Code.ToString() + " " + item.Name, 1);
                }
                else
                {
                    childNode = parentNode.Nodes.Add(item.Id.ToString(), item.Code.ToString() + " " + item.Name, 1);
                }

                childNode.Tag = item;

                // Recurses with the new node, so nesting depth follows the Parent chain.
                this.PopulateMainTreeView(item, childNode);

            }

        }
        private void tvMain_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.refreshSelectParent();


        }
        private void refreshSelectParent()
        {

            // Only the code filter is reset on selection; the balance and type filters carry over.
            this._searchCodeParams = new List<long>();

            lvAccounts.Groups.Clear();
            lvAccounts.Items.Clear();
            lvAccounts.Refresh();
            // AfterSelect guarantees a selected node, and its Tag holds the AccountVO set in
            // PopulateMainTreeView.
            _tvMainSelectedId = ((AccountVO)tvMain.SelectedNode.Tag).Id;
            this.populateListView(_tvMainSelectedId);
        }

        /// <summary>
        /// Groups become ListViewGroup headers filled with their Account children from GetBy, which
        /// receives none of the filter fields; then the call recurses into the group so its
        /// filtered contents are added too. Non-group items become ungrouped rows.
        /// </summary>
        private void populateListView(Guid id)
        {

            IList<AccountVO> SelectItemCollection = _fdm.GetAllBy(id, this.tsAccountIndex.Items["tbSearch"].Text, _searchCodeParams, _searchDecimalParams, _searchAccountTypeParams);
            int groupIndex = 0;
            IList<AccountVO> groupAccounts = new List<AccountVO>();
            for (int i = 0; i < SelectItemCollection.Count; i++)
            {
                if (SelectItemCollection[i].Type == AccountVO.NodeTypes.Group)
                {
                    // Add returns the new group's index, used below to place this group's rows.
                    groupIndex = lvAccounts.Groups.Add(new ListViewGroup(SelectItemCollection[i].Name + " ; " + SelectItemCollection[i].Type.ToString(), HorizontalAlignment.Left));

                    groupAccounts = _fdm.GetBy(NodeTypes.Account, SelectItemCollection[i].Id, "");
                    for (int j = 0; j < groupAccounts.Count; j++)
                    {
                        ListViewItem itmx = new ListViewItem(
                            new string[]
                            {
                                groupAccounts[j].Name,
                                groupAccounts[j].Code.ToString(),
                                Decimal.Round(groupAccounts[j].LocalBalance, AppHelper.Fraction).ToString(),
                                groupAccounts[j].AccountType.ToString(),


                            }, 0);
                        itmx.Tag = groupAccounts[j];

                        lvAccounts.Items.Add(itmx);

                        lvAccounts.Groups[groupIndex].Items.Add(itmx);
                    }
                    // An empty group still shows a placeholder row with Balance "0", an empty type
                    // and no Tag, so edit and delete return on it. Its text depends on
                    // AppHelper.RightToLeft.
                    if (groupAccounts.Count == 0)
                    {
                        ListViewItem itmx = new ListViewItem(
                               new string[]
                               {
                                  !AppHelper.RightToLeft?"This folder is Empty":" لا يوجد حسابات ضمن هذا الملف",
                                   "0",
                                   "0",
                                   "",
                               }, 0);

                        // A fifth subitem beyond the four columns.
                        itmx.SubItems.Add("...");
                        lvAccounts.Items.Add(itmx);

                        lvAccounts.Groups[groupIndex].Items.Add(itmx);
                    }
                    // Rows added by this nested call are not placed into the group created above.
                    this.populateListView(SelectItemCollection[i].Id);
                }
                else if ((SelectItemCollection[i].Type != AccountVO.NodeTypes.Group))
                {
                    ListViewItem itmx;
                    // The first column shows "code : name" for these rows, unlike group members,
                    // which show the name alone.
                    itmx = new ListViewItem(
                       new string[]
                       {
                             SelectItemCollection[i].Code.ToString() +" : "+ SelectItemCollection[i].Name,
                             SelectItemCollection[i].Code.ToString(),
                            Decimal.Round(SelectItemCollection[i].LocalBalance, AppHelper.Fraction).ToString(),
                            SelectItemCollection[i].AccountType.ToString()
                       }, 0);
                    // A fifth subitem repeating the code, outside the four columns.
                    itmx.SubItems.Add(SelectItemCollection[i].Code.ToString());
                    itmx.Tag = SelectItemCollection[i];
                    // FindItemWithText matches items whose text begins with the given text, so a
                    // row is skipped when one with the same leading text is already listed, such
                    // as when recursion reaches it again.
                    if (lvAccounts.FindItemWithText(itmx.Text) == null)
                    {

                        lvAccounts.Items.Add(itmx);
                    }

                }


            }

        }

        private void lvAccounts_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void lvAccounts_DoubleClick(object sender, EventArgs e)
        {
            // A double click gives the list focus, so accountEdit takes its list branch.
            this.accountEdit();
        }

        private void tsAccountIndex_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

            string itemname = e.ClickedItem.Name;
            // Buttons are told apart by item Name.
            switch (itemname)
            {
                case "btnExit":
                    Close();
                    break;
                case "btnAdd":
                    Guid selectedNodeId = Guid.Empty;
                    if (tvMain.SelectedNode != null)
                    {
                        // The node Name is the account Id string set in PopulateMainTreeView.
                        // AppHelper.Obj passes the selected group to frmAccountItem and is cleared
                        // when the node is an Account.
                        selectedNodeId = new Guid(tvMain.SelectedNode.Name);

                        AppHelper.Obj = _fdm.GetBy(selectedNodeId);
                        if (((AccountVO)AppHelper.Obj).Type == AccountVO.NodeTypes.Account)
                        {
                            AppHelper.Obj = null;
                        }
                        ShowFormDialog<frmAccountItem>();
                        // Runs while the node is still selected; tvRefresh then clears the tree.
                        // Without a selection the dialog is shown but nothing is reloaded.
                        this.refreshSelectParent();
                        this.tvRefresh("");
                    }
                    else
                    {
                        ShowFormDialog<frmAccountItem>();

                    }
                    break;
                case "btnEdit":
                    this.accountEdit();
                    break;
                case "btnDelete":
                    AccountVO account = null;
                    // The target is chosen by whichever control has focus. If neither the tree nor
                    // the list has focus, account stays null.
                    if (ActiveControl is TreeView)
                    {
                        if (tvMain.SelectedNode == null) return;
                        account = (AccountVO)tvMain.SelectedNode.Tag;
                    }
                    else if (ActiveControl is ListView)
                    {
                        if (lvAccounts.SelectedItems.Count == 0) return;
                        ListViewItem selectedItem = lvAccounts.SelectedItems[0];
                        if (selectedItem.Tag == null) return;
                        account = (AccountVO)selectedItem.Tag;
                    }
                    try
                    {
                        // On success the tree and list are reloaded before the returned message is
                        // shown; if Delete throws, the exception is shown and nothing is reloaded.
                        string result = _fdm.Delete(account);
                        this.tvRefresh("");
                        lvAccounts.Items.Clear();
                        this.populateListView(account.Id);
                        AppHelper.ShowMessage(this, result);
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                    // Hands the loaded groups to the base class's currentObj.
                    currentObj = _list;
                    break;
                case "btnRefresh":
                    lvAccounts.Items.Clear();
   
                    this.lvAccountsSearch();
                    break;
                case "btnChartAccount":
                    // Opens non-modally, unlike the add and edit dialogs.
                    ShowForm<frmAccountIndex>();
                    break;

            }

        }

        /// <summary>
        /// Reloads the list for the parent of the first selected row. With no selection, a root
        /// account, or a placeholder row without Tag, Guid.Empty is passed instead;
        /// _tvMainSelectedId is not used here.
        /// </summary>
        private void lvAccountsSearch()
        {

            // SelectedItems is a live view of the list, so it is copied before Items.Clear empties
            // it.
            List<ListViewItem> selectedItems = lvAccounts.SelectedItems.Cast<ListViewItem>().ToList();
            lvAccounts.Items.Clear();
            if (selectedItems.Count == 0)
            {
                this.populateListView(Guid.Empty);
                return;
            }


            ListViewItem selectedItem = selectedItems[0];
            if (selectedItem.Tag != null)
            {
                this.populateListView(((AccountVO)selectedItem.Tag).Parent?.Id ?? Guid.Empty);

                return;
            }
            this.populateListView(Guid.Empty);
        }
        private void accountEdit()
        {
            // The target follows focus: the list edits the row's AccountVO and reloads the list
            // under its parent; the tree loads the account by the node's Guid and rebuilds the
            // tree with no search text.
            ListView.SelectedListViewItemCollection selectedItems = lvAccounts.SelectedItems;
            if (ActiveControl is ListView && selectedItems.Count != 0 && selectedItems[0].SubItems.Count != 0)
            {
                ListViewItem selectedItem = selectedItems[0];
                // Placeholder rows have no Tag, so they cannot be edited.
                if (selectedItem.Tag == null) return;
                AppHelper.Account = (AccountVO)selectedItem.Tag;
                ShowFormDialog<frmAccountItem>();
                lvAccounts.Items.Clear();
                this.populateListView(((AccountVO)selectedItem.Tag).Parent?.Id ?? Guid.Empty);
            }
            else if (ActiveControl is TreeView && tvMain.SelectedNode != null)
            {
                Guid accountId = new Guid(tvMain.SelectedNode.Name);
                AppHelper.Account = _fdm.GetBy(accountId);
                ShowFormDialog<frmAccountItem>();
                this.tvRefresh("");
            }
        }

        private void frmAccountsListView_SizeChanged(object sender, EventArgs e)
        {
            resizeControls();
        }
        private void tvMain_Resize(object sender, EventArgs e)
        {
            resizeControls();
        }
        private void frmAccountsListView_MaximumSizeChanged(object sender, EventArgs e)
        {
            resizeControls();
        }
        /// <summary>
        /// Places the list right after the tree at the same height, leaving 30 pixels: a form 846
        /// wide with a tree 205 wide gives a list 611 wide. Called from all three size events so
        /// the list follows a resized tree.
        /// </summary>
        private void resizeControls()
        {
            lvAccounts.Width = Width - tvMain.Width - 30;
            lvAccounts.Left = tvMain.Right;
            lvAccounts.Height = tvMain.Height;
        }
    }
    /// <summary>
    /// Helpers for ListView used by this form's column setup.
    /// </summary>
    public static class ListViewExtensions
    {
        // Extension method to simplify creating column headers
        // for a ListView control.
        public static void MakeColumnHeaders(
            this ListView lvw, params object[] header_info)
        {
            // Clearing first means repeated calls replace the headers instead of adding to them.
            lvw.Columns.Clear();
            // Steps by 3 over triples; a count not divisible by 3 runs past the array end, and a
            // width that is not a boxed int fails the cast.
            for (int i = header_info.GetLowerBound(0);
                i <= header_info.GetUpperBound(0); i += 3)
            {
                // Each width is cut by 25, so ("Name", 230, Left) yields a 205-pixel column.
                lvw.Columns.Add(
                    (string)header_info[i],
                    (int)header_info[i + 1] - 25,
                    (HorizontalAlignment)header_info[i + 2]);
            }
        }

        // Extension method to simplify creating a row
        // for a ListView control.
        public static void AddRow(
            this ListView lvw, int image_index,
            string item_title, params string[] subitem_titles)
        {
            // Adds the item with image 1, then replaces it with image_index; subitem texts follow
            // in order.
            ListViewItem item =
                lvw.Items.Add(item_title, 1);
            item.ImageIndex = image_index;
            for (int i = subitem_titles.GetLowerBound(0);
                i <= subitem_titles.GetUpperBound(0); i++)
            {
                item.SubItems.Add(subitem_titles[i]);
            }
        }
    }
}
