/*
 * Lists the customer or supplier records of kind _Kind: a tree of category records on the left and
 * a grid of matching records on the right. On load the toolbar, grid columns, tree and footer sums
 * are built in that order; selecting a tree node sets the parent filter and calls refreshGrid.
 * refreshGrid loads rows on a background task and binds them to the grid. The filter handlers
 * (tree, search text, to-date, representatives) all write into the shared _search object, and
 * refreshGrid sends it as a whole. _listGrid is the list the grid, the lease-info checkbox, row
 * heights, printing and single-row refreshes all read or change. Toolbar and radial-menu actions
 * open dialogs, then reload either the whole tree or just the affected row.
 */
using AppServer;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using AppServer.Commons.Messages;
using AppServer.XtraGrid;
using Data;
using Data.CommonMethods;
using Data.VO;
using Data.VO.Accounts;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using FDM;
using FDM.Accounts;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WinControls;
namespace AccountsProj.Accounts
{
    public partial class frmCustSuppIndex : AppFormBase
    {
        /// <summary>
        /// Static, so every open instance of this form shares one kind; it must be set before the
        /// form loads because the title, the layout key and every search use it.
        /// </summary>
        public static CustomerSupplierVO.Kinds _Kind;
        /// <summary>
        /// Source for building the tree; after tvRefresh it is narrowed to root-node records only.
        /// </summary>
        private IList<CustomerSupplierVO> _list = new List<CustomerSupplierVO>();
        /// <summary>
        /// Rows bound to the grid: replaced on each refreshGrid, changed in place by the lease-info
        /// checkbox and refreshOneRow.
        /// </summary>
        private IList<CustomerSupplierVO> _listGrid = new List<CustomerSupplierVO>();
        private CustomerSupplierFDM _fdm = new CustomerSupplierFDM();
        /// <summary>
        /// Filter criteria built up across handlers; each load sends every field as it stands at
        /// that moment.
        /// </summary>
        private CustomerSupplierFDM.Search _search = new CustomerSupplierFDM.Search();
        private string msg = "";
        /// <summary>
        /// Registered in the grid's repository in createGrid and used as the editor of the Photo
        /// column.
        /// </summary>
        private RepositoryItemPictureEdit photoEditor = new RepositoryItemPictureEdit();
        /// <summary>
        /// Remembers the lease checkbox state so refreshGrid can apply lease info again after each
        /// reload replaces _listGrid.
        /// </summary>
        private bool _isLeaseInfoChecked;
        /// <summary>
        /// The load in flight; refreshGrid and gvCustSuppIndex_CalcRowHeight both check it before
        /// touching _listGrid.
        /// </summary>
        private Task taskGetCustomers;
        public frmCustSuppIndex()
        {
            InitializeComponent();
        }

        private void CustSuppIndex_Load(object sender, EventArgs e)
        {
            try
            {
                // createGrid must run before tvRefresh, because tvRefresh selects a node and that
                // loads rows into the grid. InitSummaries needs the money columns that createGrid
                // adds.
                tsItems();

                createGrid();

                tvRefresh();

                InitSummaries();

                // Replaces the designer caption with the enum name of the kind.
                this.Text = _Kind.ToString();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Adds the toolbar buttons and wires their handlers. Each added item's Name is the key
        /// that tsCustSuppIndex_ItemClicked switches on.
        /// </summary>
        private void tsItems()
        {
            ToolStripButton toolStripButton = new ToolStripButton();
            tsCustSuppIndex.AddStatement();
            tsCustSuppIndex.AddCustomization();
            tsCustSuppIndex.AddTransfer();

            toolStripButton = new ToolStripButton();
            toolStripButton.Text = "Contact Report";
            // Arabic caption when the application runs right-to-left.
            if (AppHelper.RightToLeft) { toolStripButton.Text = "معلومات الاتصال"; }
            toolStripButton.Name = "btnContactReport";
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton.Image = Properties.Resources.PublicFix_32x32;
            // Inserting at Items.Count appends the button at the end; its Name must match the
            // "btnContactReport" case in the click dispatcher.
            tsCustSuppIndex.Items.Insert(tsCustSuppIndex.Items.Count, toolStripButton);

            tsCustSuppIndex.AddToolStripWhatsapp();
            tsCustSuppIndex.AddToolDateTime();
            // Looks up the date item that AddToolDateTime added, by the name "btnToDate", so that
            // any change to its text reloads the grid with a new end date.
            tsCustSuppIndex.Items["btnToDate"].TextChanged += FrmCustSuppIndex_TextChanged;

            cbRepresentative.Bind_Representative();
            // The placeholder text is set before the TextChanged handler is attached, so setting
            // it does not start a search.
            this.cbRepresentative.Text = HelperName.Representative;
            this.cbRepresentative.TextChanged += CbRepresentative_TextChanged;

            tsCustSuppIndex.AddToolStripShowLeaseUnit();
            // The lease checkbox sits inside a ToolStripControlHost; both casts are checked, so if
            // the item is missing or hosts another control, no handler is attached.
            System.Windows.Forms.ToolStripControlHost cb_LeaseInfo = tsCustSuppIndex.Items["btnShowLeaseUnit"] as System.Windows.Forms.ToolStripControlHost;
            if (cb_LeaseInfo != null)
            {
                System.Windows.Forms.CheckBox cb = cb_LeaseInfo.Control as System.Windows.Forms.CheckBox;
                if (cb != null)
                {
                    cb.CheckedChanged += CheckBox_CheckedChanged;
                }
            }

        }
        /// <summary>
        /// When checked, fetches lease data for the customers now in _listGrid and copies it onto
        /// their rows; when unchecked, only the flag is cleared and lease values already copied
        /// stay on the rows until the next reload. refreshGrid also calls this with a new CheckBox
        /// carrying the saved flag.
        /// </summary>
        private async void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox cb)
            {
                if (cb.Checked)
                {
                    _isLeaseInfoChecked = true;
                    // Only the rows already loaded are looked up, so lease data covers exactly the
                    // current grid contents.
                    var customerIds = _listGrid.Select(o => o.Id).ToList();

                    var list = _fdm.getTenantLeaseInfo(customerIds);
                    // A null result leaves the rows unchanged, but the flag stays true, so the
                    // next reload tries again.
                    if (list == null)
                        return;
                    var index = 0;
                    var indexLstGrid = 0;
                    Guid leaseId = Guid.Empty;
                    Guid customerId = Guid.Empty;
                    CustomerSupplierVO customer = null;
                    // Each result row is read by position, in the order lease id, customer id,
                    // building name, unit. For example {L, C, "Tower", "12"} sets LeaseId L,
                    // RealEstateName "Tower" and RealEstateUnit "12" on customer C. If a customer
                    // appears more than once, the last row wins.
                    foreach (object[] itemObj in list)
                    {
                        index = 0;
                        leaseId = (Guid)itemObj[index++];
                        customerId = (Guid)itemObj[index++];
                        customer = _listGrid.Where(o => o.Id == customerId).FirstOrDefault();
                        indexLstGrid = _listGrid.IndexOf(customer);
                        // Writes go to the bound objects themselves, so the grid shows them
                        // without rebinding, once it is refreshed.
                        _listGrid[indexLstGrid].LeaseId = leaseId;
                        _listGrid[indexLstGrid].RealEstateName = Convert.ToString(itemObj[index++]);
                        _listGrid[indexLstGrid].RealEstateUnit = Convert.ToString(itemObj[index++]);

                    }
                    // Needed because the row objects changed but the data source was not
                    // reassigned.
                    gvCustSuppIndex.RefreshData();
                }
                else
                {
                    _isLeaseInfoChecked = false;
                }
            }
        }
        /// <summary>
        /// Builds RepIds from the checked representatives; the helper takes the combo by ref. The
        /// grid reloads only when at least one is checked, so clearing every check leaves the
        /// previous rows in place until another filter changes.
        /// </summary>
        private void CbRepresentative_TextChanged(object sender, EventArgs e)
        {

            _search.RepIds = ExtensionMethods.GetHRDictionaryIds(ref cbRepresentative);
            if (_search.RepIds.Count > 0)
            {
                refreshGrid();
            }

            // An empty editor gets its placeholder text back.
            if (string.IsNullOrEmpty(this.cbRepresentative.Text))
            {
                this.cbRepresentative.Text = HelperName.Representative;
            }
        }
        /// <summary>
        /// Builds every column in code. FieldName binds each column to a property, and a dotted
        /// name such as "Account.LocalDebit" reads a nested property. Hidden columns can be shown
        /// through the customization form. The RealEstate columns are filled only by the lease-info
        /// checkbox.
        /// </summary>
        private void createGrid()
        {
            // Counter for VisibleIndex; Number is placed at a fixed index 1 while the other
            // columns take the next counter value.
            byte _visibleIndex = 0;

            GridColumn fieldNumber = new GridColumn() { VisibleIndex = 1, Name = "Number", FieldName = "Number" };
            gvCustSuppIndex.Columns.Add(fieldNumber);
            GridColumn fieldCode = new GridColumn() { VisibleIndex = _visibleIndex++, Name = "Code", FieldName = "Code", Visible = false };
            gvCustSuppIndex.Columns.Add(fieldCode);

            GridColumn fieldName = new GridColumn() { VisibleIndex = _visibleIndex++, Name = "Name", FieldName = "Name" };
            gvCustSuppIndex.Columns.Add(fieldName);

            GridColumn fieldParent = new GridColumn() { VisibleIndex = _visibleIndex++, Name = "Parent.Name", FieldName = "Parent.Name" };
            fieldParent.Caption = HelperName.Parent;
            fieldParent.Visible = false;
            gvCustSuppIndex.Columns.Add(fieldParent);

            // The three money columns are looked up later by these FieldName strings for captions,
            // formats and sums, so a change here must be made in every one of those places.
            GridColumn fieldDebit = new GridColumn() { VisibleIndex = _visibleIndex++, Name = "Debit", FieldName = "Account.LocalDebit" };
            gvCustSuppIndex.Columns.Add(fieldDebit);
            GridColumn fieldCredit = new GridColumn() { VisibleIndex = _visibleIndex++, Name = "Credit", FieldName = "Account.LocalCredit" };
            gvCustSuppIndex.Columns.Add(fieldCredit);
            GridColumn fieldLocalBalance = new GridColumn() { VisibleIndex = _visibleIndex++, Name = "LocalBalance", FieldName = "Account.LocalBalance" };
            gvCustSuppIndex.Columns.Add(fieldLocalBalance);

            GridColumn fieldCellPhone = new GridColumn() { VisibleIndex = _visibleIndex++, Name = "CellPhone", FieldName = "CellPhone" };
            gvCustSuppIndex.Columns.Add(fieldCellPhone);

            GridColumn fieldLandPhone = new GridColumn() { VisibleIndex = _visibleIndex++, Name = "LandPhone", FieldName = "LandPhone" };
            gvCustSuppIndex.Columns.Add(fieldLandPhone);

            GridColumn fieldFax = new GridColumn() { VisibleIndex = _visibleIndex++, Name = "Fax", FieldName = "Fax" };
            gvCustSuppIndex.Columns.Add(fieldFax);

            GridColumn fieldEmail = new GridColumn() { VisibleIndex = _visibleIndex++, Name = "Email", FieldName = "Email" };
            gvCustSuppIndex.Columns.Add(fieldEmail);

            GridColumn fieldNote = new GridColumn() { VisibleIndex = _visibleIndex++, Name = "Note", FieldName = "Note" };
            gvCustSuppIndex.Columns.Add(fieldNote);

            GridColumn fieldGender = new GridColumn() { VisibleIndex = _visibleIndex++, Name = "Gender", FieldName = "Gender" };
            fieldGender.Caption = HelperName.Gender;
            fieldGender.Visible = false;
            gvCustSuppIndex.Columns.Add(fieldGender);

            GridColumn fieldClassificationName = new GridColumn() { VisibleIndex = _visibleIndex++, Name = "Classification.Name", FieldName = "Classification.Name" };
            fieldClassificationName.Caption = HelperName.Classification;
            fieldClassificationName.Visible = false;
            gvCustSuppIndex.Columns.Add(fieldClassificationName);

            GridColumn fieldTaxNumber = new GridColumn() { VisibleIndex = _visibleIndex++, Name = "TaxNumber", FieldName = "TaxNumber" };
            fieldTaxNumber.Caption = HelperName.TaxNumber;
            fieldTaxNumber.Visible = false;
            gvCustSuppIndex.Columns.Add(fieldTaxNumber);

            GridColumn fieldRealEstateName = new GridColumn() { VisibleIndex = _visibleIndex++, Name = "RealEstateName", FieldName = "RealEstateName" };
            fieldRealEstateName.Caption = HelperName.Building;
            fieldRealEstateName.Visible = false;
            gvCustSuppIndex.Columns.Add(fieldRealEstateName);

            GridColumn fieldRealEstateUnit = new GridColumn() { VisibleIndex = _visibleIndex++, Name = "RealEstateUnit", FieldName = "RealEstateUnit" };
            fieldRealEstateUnit.Caption = HelperName.UnitName;
            fieldRealEstateUnit.Visible = false;
            gvCustSuppIndex.Columns.Add(fieldRealEstateUnit);

            // Extension method that adds the record's created-date column.
            gvCustSuppIndex.AddCreatedDateColumn("", false);

            // Photos are stretched into a column 120 wide, which matches the 120-pixel row height
            // that gvCustSuppIndex_CalcRowHeight gives rows with a photo.
            GridColumn fieldPhoto = new GridColumn() { VisibleIndex = _visibleIndex++, Name = "Photo", FieldName = "Photo" };
            photoEditor.Caption.Appearance.BackColor = Color.FromArgb(200, Color.White);
            photoEditor.Caption.Appearance.ForeColor = Color.FromArgb(40, 40, 40);
            photoEditor.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            gcCustSuppIndex.RepositoryItems.Add(photoEditor);
            fieldPhoto.BestFit();
            fieldPhoto.ColumnEdit = photoEditor;
            fieldPhoto.Width = 120;
            gvCustSuppIndex.Columns.Add(fieldPhoto);

            // Captions depend on direction; Columns[...] finds columns by FieldName, not by Name,
            // which is why the money columns are found by their "Account." paths.
            if (!AppHelper.RightToLeft)
            {
                gvCustSuppIndex.Columns["Code"].Caption = "Code";
                gvCustSuppIndex.Columns["Name"].Caption = "Name"; ;
                gvCustSuppIndex.Columns["CellPhone"].Caption = "Cell Phone"; ;
                gvCustSuppIndex.Columns["LandPhone"].Caption = "Land Phone";
                gvCustSuppIndex.Columns["Fax"].Caption = "Fax";
                gvCustSuppIndex.Columns["Email"].Caption = "Email";
                gvCustSuppIndex.Columns["Note"].Caption = "Note";
                gvCustSuppIndex.Columns["Account.LocalDebit"].Caption = "Debit";
                gvCustSuppIndex.Columns["Account.LocalCredit"].Caption = "Credit";
                gvCustSuppIndex.Columns["Account.LocalBalance"].Caption = "Balance";
            }
            else
            {
                gvCustSuppIndex.Columns["Code"].Caption = "كود";
                gvCustSuppIndex.Columns["Number"].Caption = "رقم";
                gvCustSuppIndex.Columns["Name"].Caption = "الاسم"; ;
                gvCustSuppIndex.Columns["CellPhone"].Caption = "الموبايل"; ;
                gvCustSuppIndex.Columns["LandPhone"].Caption = "الهاتف الارضي";
                gvCustSuppIndex.Columns["Fax"].Caption = "فاكس";
                gvCustSuppIndex.Columns["Email"].Caption = "البريد الالكتروني";
                gvCustSuppIndex.Columns["Note"].Caption = "البيان";
                gvCustSuppIndex.Columns["Account.LocalDebit"].Caption = "مدين";
                gvCustSuppIndex.Columns["Account.LocalCredit"].Caption = "دائن";
                gvCustSuppIndex.Columns["Account.LocalBalance"].Caption = "الرصيد";
            }
            // Money columns use AppHelper's numeric format string.
            gvCustSuppIndex.Columns["Account.LocalDebit"].DisplayFormat.FormatType = FormatType.Numeric;
            gvCustSuppIndex.Columns["Account.LocalDebit"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;
            gvCustSuppIndex.Columns["Account.LocalCredit"].DisplayFormat.FormatType = FormatType.Numeric;
            gvCustSuppIndex.Columns["Account.LocalCredit"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;
            gvCustSuppIndex.Columns["Account.LocalBalance"].DisplayFormat.FormatType = FormatType.Numeric;
            gvCustSuppIndex.Columns["Account.LocalBalance"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;


            // Read-only grid with a filter row; all edits happen in separate dialogs.
            gvCustSuppIndex.OptionsBehavior.Editable = false;
            gvCustSuppIndex.OptionsView.ShowAutoFilterRow = true;
        }
        /// <summary>
        /// Layout key for each kind, so customers and suppliers keep separate saved layouts: for
        /// Kinds.Customer the key is "frmCustSuppIndexCustomer".
        /// </summary>
        string GetFormName()
        {
            return "frmCustSuppIndex" + _Kind.ToString();
        }
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // The grid and the splitter layout are both saved under the same key; InitSummaries
            // reads them back on the next load.
            AppHelper.SaveLayoutToXml(gvCustSuppIndex, GetFormName());
            AppHelper.SaveLayoutToXml(layoutControl1, GetFormName());
        }
        /// <summary>
        /// Adds footer sums to the three money columns, formatted as "{0:n" + Fraction + "}". With
        /// Fraction 2 this gives "{0:n2}", so a sum shows as 1,234.50. The saved layout is restored
        /// after BestFitColumns, so saved widths override the fitted ones.
        /// </summary>
        private void InitSummaries()
        {
            gvCustSuppIndex.OptionsView.ShowFooter = true;
            gvCustSuppIndex.Columns["Account.LocalDebit"].Summary.Add(DevExpress.Data.SummaryItemType.Sum, "Account.LocalDebit", "{0:n" + AppHelper.Fraction + "}");
            gvCustSuppIndex.Columns["Account.LocalCredit"].Summary.Add(DevExpress.Data.SummaryItemType.Sum, "Account.LocalCredit", "{0:n" + AppHelper.Fraction + "}");
            gvCustSuppIndex.Columns["Account.LocalBalance"].Summary.Add(DevExpress.Data.SummaryItemType.Sum, "Account.LocalBalance", "{0:n" + AppHelper.Fraction + "}");
            gvCustSuppIndex.BestFitColumns();
            AppHelper.RestoreLayoutFromXml(gvCustSuppIndex, GetFormName());
            AppHelper.RestoreLayoutFromXml(layoutControl1, GetFormName());
        }



        private void tvRefresh()
        {
            // Removing the selected node selects its neighbour (Mono), whose AfterSelect would start a
            // load on the shared session while GetAll below runs here: the nodes go without it.
            this.tvCustSuppIndex.AfterSelect -= tvCustSuppIndex_AfterSelect;
            this.tvCustSuppIndex.Nodes.Clear();
            this.tvCustSuppIndex.AfterSelect += tvCustSuppIndex_AfterSelect;
            // Loads the records of this kind with the given node type to build the tree.
            _list = _fdm.GetAll(_Kind, CustomerSupplierVO.NodeTypes.ConstValue);
            // Inserted at position 0, so the "All" entry becomes the first top-level node, ahead
            // of the loaded records.
            _list.Insert(0, new CustomerSupplierVO() { LocalName = "الكل", EnglishName = "All", Code = "" });
            PopulateTreeView(null, null);

            // Once the tree is built, only root-node records are kept in _list.
            _list = _list.Where(item => item.NodeType == CustomerSupplierVO.NodeTypes.RootNode).ToList();

            // Selects the first node after "All". That selection raises AfterSelect and loads the
            // grid. With only the "All" node present, nothing is selected and the grid is not
            // reloaded here.
            if (tvCustSuppIndex.Nodes.Count > 1)
            {
                tvCustSuppIndex.SelectedNode = tvCustSuppIndex.Nodes[1];
            }
        }
        /// <summary>
        /// Builds the tree recursively: top-level nodes come from records whose Parent is null, and
        /// child nodes from records whose Parent.Id matches. Each node's key is the record Id as a
        /// string, which the action methods parse back into a Guid. The node text is Code, four
        /// spaces, four tabs and Name; btnPrintDefault strips that exact separator back out.
        /// </summary>
        void PopulateTreeView(CustomerSupplierVO parent, TreeNode parentNode)
        {
            IList<CustomerSupplierVO> childclasses = null;
            if (parent == null)
            {
                childclasses = _list.Where(item => item.Parent == parent).ToList();
            }
            else
            {
                childclasses = _list.Where(item => item.Parent != null && item.Parent.Id == parent.Id).ToList();
            }
            TreeNode node;
            foreach (CustomerSupplierVO childclass in childclasses)
            {
                if (parentNode == null)
                {
                    node = this.tvCustSuppIndex.Nodes.Add(childclass.Id.ToString(), childclass.Code + "    \t\t\t\t" + childclass.Name);
                }
                else
                {

                    // Child nodes that are themselves root-node records get image 2, and all other
                    // children get image 0; top-level nodes keep the tree's default image.
                    if (childclass.NodeType == CustomerSupplierVO.NodeTypes.RootNode)
                    {
                        node = parentNode.Nodes.Add(childclass.Id.ToString(), childclass.Code + "    \t\t\t\t" + childclass.Name, 2);
                    }
                    else
                    {
                        node = parentNode.Nodes.Add(childclass.Id.ToString(), childclass.Code + "    \t\t\t\t" + childclass.Name, 0);
                    }
                }

                PopulateTreeView(childclass, node);
            }
        }

        private void tvCustSuppIndex_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The selected node's key becomes the parent filter for the grid load.
            _search.ParentId = new Guid(tvCustSuppIndex.SelectedNode.Name);
            refreshGrid();
        }
        /// <summary>
        /// Last end date parsed from the toolbar; refreshGrid copies it into _search.To on every
        /// load.
        /// </summary>
        DateTime toDateTime;
        private void FrmCustSuppIndex_TextChanged(object sender, EventArgs e)
        {
            // Convert.ToString of a ToolStripItem returns its text. If parsing fails, TryParse
            // sets DateTime.MinValue, and that value is used as the end date.
            DateTime.TryParse(Convert.ToString(sender), out toDateTime);
            _search.To = toDateTime;
            refreshGrid();
        }

        /// <summary>
        /// Loads the grid from the current filters. If a load is still running, the call returns at
        /// once, so the request is dropped rather than queued. The query runs on the thread pool.
        /// The finally block closes the animation and applies lease info again; it runs on every
        /// path, including the early return and exceptions.
        /// </summary>
        private async void refreshGrid()
        {
            frmAnimated frm = new frmAnimated().ShowAnimation();
            try
            {
                if ((taskGetCustomers != null) && (!taskGetCustomers.IsCompleted))
                {
                    return;
                }
                // The search text is taken from the "tbSearch" toolbar item at each load.
                _search.Code = tsCustSuppIndex.Items["tbSearch"].Text;
                _search.Kind = _Kind;
                _search.To = toDateTime;

                // The task is stored before it is awaited, so any call that arrives during the
                // load sees it as running. _listGrid is replaced on the worker thread.
                await (taskGetCustomers = Task.Run(() =>
                {
                    _listGrid = _fdm.GetCustomerSupplyListBy(_search);
                }));

                // The binding is queued to the grid's UI thread, but the count label below already
                // reads the new _listGrid.
                gcCustSuppIndex.BeginInvoke((MethodInvoker)delegate ()
                {
                    gcCustSuppIndex.DataSource = _listGrid;
                });
                this.sslCount.Text = _Kind.ToString() + " : " + _listGrid.Count.ToString();

            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
            finally
            {
                frm.Close();
                // A new CheckBox carries the saved flag, so the lease handler runs its checked or
                // unchecked path against the freshly loaded rows.
                var cb = new CheckBox();
                cb.Checked = _isLeaseInfoChecked;
                CheckBox_CheckedChanged(cb, null);
            }
        }

        private void tsCustSuppIndex_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                string itemName = e.ClickedItem.Name;
                // Cases match the Name of each toolbar item; names not listed are ignored. Any
                // exception from an action is shown through ShowException.
                switch (itemName)
                {
                    case "btnExit":
                        this.Close();
                        break;
                    case "btnAdd":
                        custSupplierAdd();
                        break;
                    case "btnTransfer":
                        transfer();
                        break;
                    case "btnEdit":
                        beginEdit();
                        break;
                    case "btnLedger":
                        showLedger();
                        break;
                    case "btnDelete":
                        custSupplierDelete();
                        break;
                    case "btnPrint":
                        if (_listGrid != null && _listGrid.Count > 0)
                        {
                            // Reloads full records for the listed codes. _listGrid is replaced
                            // without being rebound, so the grid keeps its earlier list object
                            // until the next refreshGrid.
                            var codes = _listGrid.Select(o => o.Code).ToList();

                            _listGrid = _fdm.GetCustomerSuppliersBy(codes, true, _listGrid);
                        }

                        currentObj = gvCustSuppIndex.GetFilteredDataSource<CustomerSupplierVO>(_listGrid);

                        break;
                    case "btnPrintDefault":
                        // Removes the separator PopulateTreeView adds: "C01    \t\t\t\tRetail"
                        // becomes "C01Retail".
                        string selectedNodeCategory = tvCustSuppIndex.SelectedNode.Text.Replace("    \t\t\t\t", "");
                        // Header pairs for the default print: the title, the category and the
                        // to-date text, then an empty pair.
                        PrintDefaultHelper.tupleList = new List<Tuple<string, string>>
                        {
                        new Tuple<string, string>(this.Text, this.Text),
                        new Tuple<string, string>(AppHelper.RightToLeft == true?"التصنيف":"Category", selectedNodeCategory),
                        new Tuple<string, string>(AppHelper.RightToLeft == true?"إلى تاريخ":"To Date", tsCustSuppIndex.Items["btnToDate"].Text),

                        new Tuple<string, string>("", "")
                        };
                        AppHelper.ShowPrintDefault(gcCustSuppIndex);
                        break;
                    case "btnRefresh":
                        tvRefresh();
                        break;
                    case "btnShowCustomization":
                        AppHelper.ShowCustomizationGridForm(gvCustSuppIndex, GetFormName());
                        break;
                    case "btnContactReport":
                        ShowContactReport();
                        break;

                    case "btnWhatsapp":
                        string cellPhone = "";

                        // Uses the focused row's phone if a data row is focused; otherwise the
                        // phone is empty. The message form gets all visible rows and the grid's
                        // field names.
                        if (gvCustSuppIndex.FocusedRowHandle > -1)
                        {
                            cellPhone = ((CustomerSupplierVO)gvCustSuppIndex.GetRow(gvCustSuppIndex.FocusedRowHandle)).CellPhone;
                        }

                        var fieldNames = GridHelper.GetFieldNames(gvCustSuppIndex);
                        IList<CustomerSupplierVO> list = GridHelper.GetVisibleRows<CustomerSupplierVO>(gvCustSuppIndex);

                        frmWhatsAppMessage frm = new frmWhatsAppMessage();
                        frm.ShowWhatsAppForm(cellPhone, "", false, list, fieldNames.ToArray());

                        break;
                }

            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
        /// <summary>
        /// When the tree has focus, the selected node's record is the account and the record
        /// argument stays null. Otherwise the focused grid row is reloaded and its Parent becomes
        /// the account. With neither, both are null. The tree is reloaded afterwards.
        /// </summary>
        private void transfer()
        {
            CustomerSupplierVO account = null;
            CustomerSupplierVO customerSupplier = null;
            if (tvCustSuppIndex.SelectedNode != null && tvCustSuppIndex.Focused)
            {
                var customerSupplierId = new Guid(tvCustSuppIndex.SelectedNode.Name);
                account = _fdm.GetCustomerSupplierBy(customerSupplierId);
            }
            else if (gvCustSuppIndex.FocusedRowHandle >= 0)
            {
                customerSupplier = (CustomerSupplierVO)gvCustSuppIndex.GetRow(gvCustSuppIndex.FocusedRowHandle);
                customerSupplier = _fdm.GetCustomerSupplierBy(customerSupplier.Id);
                account = customerSupplier.Parent;
            }
            Common.frmCustomerSupplierTransfer frmCustomerSupplierTransfer = new Common.frmCustomerSupplierTransfer();
            frmCustomerSupplierTransfer.FormShow(_Kind, account, customerSupplier);

            tvRefresh();
        }

        private void ShowContactReport()
        {
            // Uses whatever row is focused when the button is clicked.
            var customerObj = (CustomerSupplierVO)gvCustSuppIndex.GetRow(gvCustSuppIndex.FocusedRowHandle);
            ShowReportIndex<frmContactReport>(customerObj);
        }

        /// <summary>
        /// Picks a parent to preset on the new record: the selected node's record, or none for the
        /// "All" node, whose key parses to Guid.Empty. The grid branch runs only when no node is
        /// selected, and requires a row handle above 0, so the first row is not used. Guid.Empty
        /// opens the dialog for a new record.
        /// </summary>
        private void custSupplierAdd()
        {
            CustomerSupplierVO account = null;
            if (tvCustSuppIndex.SelectedNode != null)
            {
                var customerSupplierId = new Guid(tvCustSuppIndex.SelectedNode.Name);
                if (customerSupplierId != Guid.Empty)
                {
                    account = _fdm.GetCustomerSupplierBy(customerSupplierId);
                }
            }
            else if (gvCustSuppIndex.FocusedRowHandle > 0)
            {
                account = ((CustomerSupplierVO)gvCustSuppIndex.GetRow(gvCustSuppIndex.FocusedRowHandle)).Parent;
            }
            Common.InvoiceHelper.CustomerShowForm(null, Guid.Empty, account, _Kind, true);
            tvRefresh();
        }
        private void custSupplierDelete()
        {
            try
            {
                // new Guid() is Guid.Empty; it is overwritten by one of the branches or the method
                // returns.
                Guid accountId = new Guid();
                // The tree is the target only when it is the form's active control; otherwise the
                // focused grid row is used.
                if (base.ActiveControl is TreeView)
                {
                    accountId = new Guid(tvCustSuppIndex.SelectedNode.Name);
                }
                else if (gvCustSuppIndex.FocusedRowHandle >= 0)
                {
                    accountId = ((CustomerSupplierVO)gvCustSuppIndex.GetRow(gvCustSuppIndex.FocusedRowHandle)).Id;
                }
                else
                {
                    return;
                }
                CustomerSupplierVO customerSupplier = _fdm.GetCustomerSupplierBy(accountId);
                // Delete returns the message text that is shown to the user. The tree reload then
                // reselects a node and reloads the grid.
                msg = _fdm.Delete(customerSupplier);
                AppHelper.ShowMessage(this, msg);
                tvRefresh();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
        /// <summary>
        /// Opens the record's detail form with a freshly loaded copy. Without a focused row it does
        /// nothing. A double-click and the radial menu both call it too.
        /// </summary>
        private void showLedger()
        {
            if (gvCustSuppIndex.FocusedRowHandle < 0)
            {
                return;
            }
            var customerSupplier = _fdm.GetCustomerSupplierBy((gvCustSuppIndex.GetRow(gvCustSuppIndex.FocusedRowHandle) as CustomerSupplierVO).Id);
            frmTeacher edit = new frmTeacher();
            edit.TeacherShow(null, null, null, customerSupplier);
        }
        private void beginEdit()
        {
            // Editing a tree node can change the tree, so the whole tree is reloaded; editing a
            // grid row refreshes only that row.
            if (tvCustSuppIndex.SelectedNode != null && tvCustSuppIndex.Focused)
            {
                Guid customerSupplierId = new Guid(tvCustSuppIndex.SelectedNode.Name);
                Common.InvoiceHelper.CustomerShowForm(null, customerSupplierId, null, CustomerSupplierVO.Kinds.Customer, true);
                tvRefresh();
            }
            else if (gvCustSuppIndex.FocusedRowHandle >= 0)
            {
                Guid customerId = (gvCustSuppIndex.GetRow(gvCustSuppIndex.FocusedRowHandle) as CustomerSupplierVO).Id;
                Common.InvoiceHelper.CustomerShowForm(null, customerId, null, CustomerSupplierVO.Kinds.Customer, true);
                refreshOneRow(customerId);
            }
        }
        /// <summary>
        /// Reloads one record under the current filters by setting CustomerId for a single query.
        /// The old object is removed and the new one appended, so the row moves to the end of the
        /// list. CustomerId is reset afterwards so later full loads are not limited to that record.
        /// </summary>
        private void refreshOneRow(Guid customerId)
        {
            _search.CustomerId = customerId;
            var listItem = _fdm.GetCustomerSupplyListBy(_search);
            var itemOld = _listGrid.Where(item => item.Id == customerId).FirstOrDefault();
            _listGrid.Remove(itemOld);
            var itemNew = listItem.Where(item => item.Id == customerId).FirstOrDefault();
            _listGrid.Add(itemNew);
            // Reassigning the list and calling RefreshData makes the grid show the replaced
            // object.
            gcCustSuppIndex.DataSource = _listGrid;
            gvCustSuppIndex.RefreshData();
            _search.CustomerId = Guid.Empty;
        }

        /// <summary>
        /// Rows whose record has a photo get 120 pixels, matching the photo column width. Nothing
        /// changes while a load is running, because _listGrid may be swapped. The row handle is
        /// used directly as an index into _listGrid.
        /// </summary>
        private void gvCustSuppIndex_CalcRowHeight(object sender, RowHeightEventArgs e)
        {
            try
            {
                if ((taskGetCustomers != null) && (!taskGetCustomers.IsCompleted))
                {
                    return;
                }
                // Any exception, such as a handle past the end of the list, is ignored and the
                // default row height is kept.
                if (e.RowHandle > -1 && _listGrid[e.RowHandle].Photo != null)
                    e.RowHeight = 120;
            }
            catch (Exception)
            {

            }
        }

        private void gcCustSuppIndex_DoubleClick(object sender, EventArgs e)
        {
            this.showLedger();
        }

        private void gcCustSuppIndex_MouseClick(object sender, MouseEventArgs e)
        {
            // A right-click opens the radial menu 150 pixels to the right of the cursor.
            if (e.Button == MouseButtons.Right)
            {
                radialMenu1.ItemAutoSize = DevExpress.XtraBars.Ribbon.RadialMenuItemAutoSize.None;
                Point pos = new Point(Control.MousePosition.X + 150, Control.MousePosition.Y);
                radialMenu1.ShowPopup(pos, true);
            }
        }

        private void btnMenuAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Each radial-menu handler collapses the menu first and then runs the same action as
            // the matching toolbar button.
            radialMenu1.Collapse(false);
            this.custSupplierAdd();
        }

        private void btnMenuEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            radialMenu1.Collapse(false);
            this.beginEdit();

        }

        private void btnMenuDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            radialMenu1.Collapse(false);
            this.custSupplierDelete();
        }

        private void btnMenuLedger_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            radialMenu1.Collapse(false);
            this.showLedger();
        }

        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            radialMenu1.Collapse(false);
            // Payment and receipt both reload the record and its account before opening the
            // voucher dialog, then refresh that single row to show the new balance; with no row
            // focused they do nothing.
            if (gvCustSuppIndex.FocusedRowHandle < 0)
                return;
            // The account is looked up from the reloaded record and passed to the voucher dialog
            // together with it.
            var customerSupplier = _fdm.GetCustomerSupplierBy((gvCustSuppIndex.GetRow(gvCustSuppIndex.FocusedRowHandle) as CustomerSupplierVO).Id);
            var customerSupplierAccount = _fdm.GetCustomerSupplierAccoun(customerSupplier);
            new frmVoucher().VoucherShowDialog(VoucherVO.VoucherKinds.Payment, Guid.Empty, null, true, true, null, customerSupplier, false, null, null, customerSupplierAccount);
            refreshOneRow(customerSupplier.Id);
        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            radialMenu1.Collapse(false);
            if (gvCustSuppIndex.FocusedRowHandle < 0)
                return;
            var customerSupplier = _fdm.GetCustomerSupplierBy((gvCustSuppIndex.GetRow(gvCustSuppIndex.FocusedRowHandle) as CustomerSupplierVO).Id);
            var customerSupplierAccount = _fdm.GetCustomerSupplierAccoun(customerSupplier);
            // Same as the payment handler, but opens a Receipt voucher.
            new frmVoucher().VoucherShowDialog(VoucherVO.VoucherKinds.Receipt, Guid.Empty, null, true, true, null, customerSupplier, false, null, null, customerSupplierAccount);
            refreshOneRow(customerSupplier.Id);
        }
    }
}
