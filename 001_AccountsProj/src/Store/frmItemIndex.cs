/*
 * Shows the store's item catalogue as a group tree beside an item grid. Focusing a tree node,
 * typing in the toolbar search box, or the Refresh button reloads the grid through refreshGrid,
 * which drops the result of any load that a newer one has overtaken. Load builds the grid columns,
 * the tree columns, the tree data and the extra toolbar buttons in that order, then switches
 * captions to Arabic when AppHelper.RightToLeft is set. Toolbar clicks are dispatched by item Name
 * in tsItemIndex_ItemClicked, and a right click on the grid opens a radial menu that uses the same
 * add, edit and delete helpers. Add and edit open frmItem as a dialog and reload the grid
 * afterwards, and the grid layout is restored on load and saved on close under the form's Name.
 */
using AppServer;
using Data;
using Data.CommonMethods;
using Data.VO.Store;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using FDM.Store;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WinControls;
using AppServer.XtraGrid;
using DevExpress.XtraTreeList.Columns;
using static Data.VO.Store.StoreVO;
using AppServer.Commons;
using System.Runtime.InteropServices;
using static System.Windows.Forms.AxHost;
using AppServer.AppCode;
using FDM;
using DevExpress.XtraGrid.Columns;
using static Data.VO.Store.InvoiceVO;
using Data.VO.Accounts;
using AccountsProj.Store.Reports;

namespace AccountsProj.Store
{
    public class frmItemIndex : AppServer.BaseForm.AppFormBase
    {
        /// <summary>
        /// Rows bound to the grid by refreshGrid; the Print case replaces this with a reloaded copy
        /// of the filtered rows.
        /// </summary>
        IList<ItemVO> _list = new List<ItemVO>();
        /// <summary>
        /// Data access object used here for groups, filtered item lists, item lookups by Id and
        /// deletion.
        /// </summary>
        ItemFDM _fdm = new ItemFDM();
        /// <summary>
        /// Tree data source: the groups from GetAllKindBy, with an All row inserted at index 0.
        /// </summary>
        IList<StoreVO> _groupList = new List<StoreVO>();
        /// <summary>
        /// Id of the tree record focused last, set in tvDepartment_FocusedNodeChanged and passed to
        /// refreshGrid after add and edit.
        /// </summary>
        Guid _tvItemGroupSelectedId;
        /// <summary>
        /// Counter raised at the start of each refreshGrid call; a load whose number no longer
        /// matches when it returns is discarded.
        /// </summary>
        int _refreshVersion;

        /// <summary>
        /// Container for designer components, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private WinControls.WinToolStripIndex tsItemIndex;
        private System.Windows.Forms.StatusStrip ssAccountListView;
        private DevExpress.XtraGrid.GridControl gcItems;
        private DevExpress.XtraGrid.Views.Grid.GridView gvItems;
        /// <summary>
        /// Right-click menu over the grid that holds the five bar buttons declared below.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RadialMenu radialMenu1;
        private DevExpress.XtraBars.BarButtonItem barBtnAdd;
        private DevExpress.XtraBars.BarButtonItem barBtnEdit;
        private DevExpress.XtraBars.BarButtonItem barBtnDelete;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barBtnItemMovement;
        private DevExpress.XtraBars.BarButtonItem barBtnAnalysis;
        /// <summary>
        /// Shows the row count written by refreshGrid.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel tsLabelCount;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        /// <summary>
        /// Group tree; each change of its focused node triggers a grid reload.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList tvItemList;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.Utils.ImageCollection imageCollection1;

        public frmItemIndex()
        {
            InitializeComponent();
        }

        /// <summary>
        /// An exception in any setup step skips the remaining steps and is shown; for example, a
        /// failure in createTreeList leaves the tree data and the extra toolbar buttons unbuilt.
        /// </summary>
        private void frmItemIndex_Load(object sender, EventArgs e)
        {
            try
            {
                createGrid();
                createTreeList();
                tvItemGroupRefresh();
                tsItemIndexCreateItems();

                if (AppHelper.RightToLeft)
                {
                    // Only the title and radial captions are switched here. Grid captions come
                    // from HelperName, and the tree and toolbar pick their language where they are
                    // built.
                    this.Text = "دليل المواد";
                    setCationForRadialMenu();
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Arabic captions for the five radial menu buttons, replacing the English ones set in
        /// InitializeComponent.
        /// </summary>
        private void setCationForRadialMenu()
        {
            barBtnAdd.Caption = "إضافة";
            barBtnEdit.Caption = "تعديل";
            barBtnDelete.Caption = "حذف";
            barBtnItemMovement.Caption = "حركة المادة";
            barBtnAnalysis.Caption = "تحليل المادة";
        }

        private void createGrid()
        {
            // Each column takes the next VisibleIndex in the order it is added, starting at 1. Of
            // the 18 columns, only Code, Name, Number and the class name are left visible.
            int visibleIndex = 1;

            DevExpress.XtraGrid.Columns.GridColumn col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "Code";
            col.FieldName = "Code";
            // The width is 2% of the grid's current width. At the designer width of 588 that is
            // 11.76, which Convert.ToInt32 rounds to 12 pixels; the other columns keep their
            // default width.
            col.Width = Convert.ToInt32(gcItems.Width * 0.02);
            col.Caption = HelperName.Code;
            gvItems.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "Name";
            col.FieldName = "Name";
            col.Caption = HelperName.Name;
            gvItems.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "Number";
            col.FieldName = "Number";
            col.Caption = HelperName.Number;
            gvItems.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = visibleIndex++;
            // The dotted field name binds to the Name of each item's ItemClass object.
            col.Name = "ItemClass.Name";
            col.FieldName = "ItemClass.Name";
            col.Caption = HelperName.Classification;
            gvItems.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "TotalBalance";
            col.FieldName = "TotalBalance";
            col.Caption = HelperName.TotalBalance;
            col.Visible = false;
            // Price and balance columns get the display format from
            // AddDisplayFormat_HideZeroShowNegative; SalePricePolicy, EnableBarcodeFormat and
            // UnitsCount are added without it.
            col.AddDisplayFormat_HideZeroShowNegative();
            gvItems.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "PurchasePrice";
            col.FieldName = "PurchasePrice";
            col.Caption = HelperName.PurchasePrice;
            col.Visible = false;
            col.AddDisplayFormat_HideZeroShowNegative();
            gvItems.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "SalePrice";
            col.FieldName = "SalePrice";
            col.Caption = HelperName.SalePrice;
            col.Visible = false;
            col.AddDisplayFormat_HideZeroShowNegative();
            gvItems.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "CostPrice";
            col.FieldName = "CostPrice";
            col.Caption = HelperName.CostPrice;
            col.Visible = false;
            col.AddDisplayFormat_HideZeroShowNegative();
            gvItems.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "LastEntryPrice";
            col.FieldName = "LastEntryPrice";
            col.Caption = HelperName.LastEntryPrice;
            col.Visible = false;
            col.AddDisplayFormat_HideZeroShowNegative();
            gvItems.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "AveragePrice";
            col.FieldName = "AveragePrice";
            col.Caption = HelperName.AveragePrice;
            col.Visible = false;
            col.AddDisplayFormat_HideZeroShowNegative();
            gvItems.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "SpecialPrice";
            col.FieldName = "SpecialPrice";
            col.Caption = HelperName.SpecialPrice;
            col.Visible = false;
            col.AddDisplayFormat_HideZeroShowNegative();
            gvItems.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "WholesalePrice";
            col.FieldName = "WholesalePrice";
            col.Caption = HelperName.WholesalePrice;
            col.Visible = false;
            col.AddDisplayFormat_HideZeroShowNegative();
            gvItems.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "WholesalePriceHalf";
            col.FieldName = "WholesalePriceHalf";
            col.Caption = HelperName.WholesalePriceHalf;
            col.Visible = false;
            col.AddDisplayFormat_HideZeroShowNegative();
            gvItems.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "CommissionPrice";
            col.FieldName = "CommissionPrice";
            col.Caption = HelperName.CommissionPrice;
            col.Visible = false;
            col.AddDisplayFormat_HideZeroShowNegative();
            gvItems.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "SalePricePolicy";
            col.FieldName = "SalePricePolicy";
            col.Caption = HelperName.SalePricePolicy;
            col.Visible = false;
            gvItems.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "EnableBarcodeFormat";
            col.FieldName = "EnableBarcodeFormat";
            col.Caption = HelperName.EnableBarcodeFormat;
            col.Visible = false;
            gvItems.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn(); 
            col.VisibleIndex = visibleIndex++;
            col.Name = "UnitsCount";
            col.FieldName = "UnitsCount";
            col.Caption = HelperName.Units;
            col.Visible = false;
            gvItems.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "SalePriceIncludeTax";
            col.FieldName = "SalePriceIncludeTax";
            col.Caption = HelperName.SalePriceIncludeTax;
            col.Visible = false;
            col.AddDisplayFormat_HideZeroShowNegative();
            gvItems.Columns.Add(col);

            // The grid is read-only; changes go through the frmItem dialog opened by add and edit.
            // Filtering through the auto filter row also limits what the Print case reads back.
            gvItems.OptionsBehavior.Editable = false;
            gvItems.OptionsView.ShowAutoFilterRow = true;
            gvItems.OptionsView.ShowGroupPanel = false;

            // This runs after every column exists. It uses this.Name as the key, the same key that
            // frmItemIndex_FormClosing saves under and the customization form receives.
            AppHelper.RestoreLayoutFromXml(gvItems, this.Name);
        }

        /// <summary>
        /// Adds an Import drop-down and two balance buttons to the inherited toolbar. The drop-down
        /// captions follow this.Parent.RightToLeft, while the two buttons follow the form's own
        /// RightToLeft.
        /// </summary>
        private void tsItemIndexCreateItems()
        {
            ToolStripButton btn;   
            // One drop-down collects five menu items, each with its own Click handler: Items
            // Import, Item Prices Import, Units Import, Raw Items Import and Units Price.
            ToolStripDropDownButton btnImort = new ToolStripDropDownButton();
            btnImort.Text = "Import";      
            btnImort.ToolTipText = btnImort.Text + " F5";
            if (this.Parent.RightToLeft == RightToLeft.Yes)  {
                btnImort.Text = "استيراد";
            }
            btnImort.Name = "btnImports";
            btnImort.TextImageRelation = TextImageRelation.ImageAboveText;
            btnImort.ImageTransparentColor = Color.Magenta;
            btnImort.Image = AccountsProj.Properties.Resources.update16;
            ToolStripMenuItem btnimportItems = new ToolStripMenuItem();
            btnimportItems.Text = "Items Import";
            if (this.Parent.RightToLeft == RightToLeft.Yes)
            {
                btnimportItems.Text = "استيراد المواد";
            }
            btnimportItems.Name = "btnImport";
            btnimportItems.TextImageRelation = TextImageRelation.ImageAboveText;
            btnimportItems.ImageTransparentColor = Color.Magenta;
            btnimportItems.Image = AccountsProj.Properties.Resources.NewRecord;
            btnimportItems.Click += tnImport_Click;
            btnImort.DropDownItems.Add(btnimportItems);

            ToolStripMenuItem btnimportPrices = new ToolStripMenuItem();
            btnimportPrices.Text = "Item Prices Import";
            if (this.Parent.RightToLeft == RightToLeft.Yes)
            {
                btnimportPrices.Text = "استيراد أسعار المواد";
            }
            btnimportPrices.Name = "btnImport";
            btnimportPrices.TextImageRelation = TextImageRelation.ImageAboveText;
            btnimportPrices.ImageTransparentColor = Color.Magenta;
            btnimportPrices.Image = AccountsProj.Properties.Resources.NewRecord;
            btnimportPrices.Click += itemPricesImport_Click;
            btnImort.DropDownItems.Add(btnimportPrices);

            ToolStripMenuItem btnUnitsImport = new ToolStripMenuItem();
            btnUnitsImport.Text = "Units Import";
            if (this.Parent.RightToLeft == RightToLeft.Yes)
            {
                btnUnitsImport.Text = "استيراد الوحدات";
            }
            btnUnitsImport.Name = "btnUnits";
            btnUnitsImport.TextImageRelation = TextImageRelation.ImageAboveText;
            btnUnitsImport.ImageTransparentColor = Color.Magenta;
            btnUnitsImport.Image = AccountsProj.Properties.Resources.NewRecord;
            btnUnitsImport.Click += btnUnits_Click;
            btnImort.DropDownItems.Add(btnUnitsImport);

            tsItemIndex.Items.Insert(5, btnImort);
            // Hovering opens the drop-down without a click.
            btnImort.MouseHover += TsDrroDownbtn_MouseHover;

            ToolStripMenuItem btnRawImport = new ToolStripMenuItem();
            btnRawImport.Text = "Raw Items Import";
            if (this.Parent.RightToLeft == RightToLeft.Yes)
            {
                btnRawImport.Text = "استيراد المواد الخام";
            }
            btnRawImport.Name = "btnRawItemsImport";
            btnRawImport.TextImageRelation = TextImageRelation.ImageAboveText;
            btnRawImport.ImageTransparentColor = Color.Magenta;
            btnRawImport.Image = AccountsProj.Properties.Resources.NewRecord;
            btnRawImport.Click += btnRawItemsImport_Click;
            btnImort.DropDownItems.Add(btnRawImport);
            
            tsItemIndex.Items.Insert(6, btnImort);
            btnImort.MouseHover += btnRawItemsImport_MouseHover;

            ToolStripMenuItem btnUnitsPrice = new ToolStripMenuItem();
            btnUnitsPrice.Text = "Units Price";
            if (this.Parent.RightToLeft == RightToLeft.Yes)
            {
                btnUnitsPrice.Text = "أسعار الوحدات";
            }
            btnUnitsPrice.Name = "btnUnitsPrice";
            btnUnitsPrice.TextImageRelation = TextImageRelation.ImageAboveText;
            btnUnitsPrice.ImageTransparentColor = Color.Magenta;
            btnUnitsPrice.Image = AccountsProj.Properties.Resources.Tasks;
            btnUnitsPrice.Click += btnUnitsPrice_Click;
            btnImort.DropDownItems.Add(btnUnitsPrice);

            tsItemIndex.Items.Insert(6, btnImort);
            btnImort.MouseHover += btnRawItemsImport_MouseHover;

            // The two plain buttons get no Click handler here; the toolbar's ItemClicked event
            // reaches tsItemIndex_ItemClicked, which matches them by Name.
            btn = new System.Windows.Forms.ToolStripButton();
            btn.Text = "Enter Balance";
            if (this.RightToLeft == System.Windows.Forms.RightToLeft.Yes) { btn.Text = "إدخال رصيد"; }
            btn.Name = "btnItemBalance";
            btn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btn.ImageTransparentColor = System.Drawing.Color.Magenta;
            btn.Image = AccountsProj.Properties.Resources.update16;
            tsItemIndex.Items.Insert(6, btn);

            btn = new System.Windows.Forms.ToolStripButton();
            btn.Text = "Item Balance";
            if (this.RightToLeft == System.Windows.Forms.RightToLeft.Yes) { btn.Text = "رصيد المادة"; }
            btn.Name = "btnItemBalanceReport";
            btn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btn.ImageTransparentColor = System.Drawing.Color.Magenta;
            btn.Image = AccountsProj.Properties.Resources.Search_30;
            // This button is inserted at 5 after Enter Balance went in at 6, so Item Balance sits
            // at 5 and Enter Balance moves to 7.
            tsItemIndex.Items.Insert(5, btn);

            // Called once every item above has been inserted.
            tsItemIndex.AddCustomization();
        }

        /// <summary>
        /// Each Excel import handler opens a new frmImportFromExcel for one ImportKinds value and
        /// shows any failure with this form as owner; Item Prices uses ItemPrices.
        /// </summary>
        private void itemPricesImport_Click(object sender, EventArgs e)
        {
            try
            {
                frmImportFromExcel frm = new frmImportFromExcel();
                frm.ShowImportForm(frmImportFromExcel.ImportKinds.ItemPrices);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// The Units Price menu item maps to ImportKinds.ItemUnits, not to ItemPrices or Units.
        /// </summary>
        private void btnUnitsPrice_Click(object sender, EventArgs e)
        {
            try
            {
                frmImportFromExcel frm = new frmImportFromExcel();
                frm.ShowImportForm(frmImportFromExcel.ImportKinds.ItemUnits); 
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Opens the item import form directly, without the try/catch the other import handlers
        /// use; the toolbar's btnImport case opens the same form.
        /// </summary>
        private void tnImport_Click(object sender, EventArgs e)
        {
            ShowForm<Store.Imports.frmItemImport>();
        }

        /// <summary>
        /// Units Import maps to ImportKinds.Units.
        /// </summary>
        private void btnUnits_Click(object sender, EventArgs e)
        {
            try
            {
                frmImportFromExcel frm = new frmImportFromExcel();
                frm.ShowImportForm(frmImportFromExcel.ImportKinds.Units);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Raw Items Import maps to ImportKinds.ItemIngredients.
        /// </summary>
        private void btnRawItemsImport_Click(object sender, EventArgs e)
        {
            try
            {
                frmImportFromExcel frm = new frmImportFromExcel();
                frm.ShowImportForm(frmImportFromExcel.ImportKinds.ItemIngredients);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Subscribed on the Import drop-down; the type check turns any other sender into a no-op.
        /// </summary>
        private void TsDrroDownbtn_MouseHover(object sender, EventArgs e)
        {
            if (sender is ToolStripDropDownButton btn)
            {
                btn.ShowDropDown();
            }
        }

        /// <summary>
        /// Same behaviour as TsDrroDownbtn_MouseHover.
        /// </summary>
        private void btnRawItemsImport_MouseHover(object sender, EventArgs e)
        {
            if (sender is ToolStripDropDownButton btn)
            {
                btn.ShowDropDown();
            }
        }

        /// <summary>
        /// Builds three tree columns and links the records into a hierarchy: a record is placed
        /// under the one whose Id equals its Parent.Id.
        /// </summary>
        private void createTreeList()
        {
            TreeListColumn col;

            // This hidden column carries the parent link named by ParentFieldName.
            col = new TreeListColumn();
            col.Caption = "Parent Id";
            col.FieldName = "Parent.Id";
            col.OptionsColumn.AllowEdit = false;
            col.Visible = false;
            tvItemList.Columns.Add(col);

            col = new TreeListColumn();
            col.Caption = AppHelper.RightToLeft? "الكود": "Code";
            col.FieldName = "Code";
            col.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            col.Format.FormatType = FormatType.Numeric;
            // Widths are fractions of the form's width. For 848 pixels, Code gets (int)(848*0.53)
            // = 449 and Name gets 551, so both are wider than the 232-pixel tree pane and are
            // reached through the always-visible horizontal scrollbar.
            col.Width = (int)(this.Width * 0.53);
            col.VisibleIndex = 1;
            tvItemList.Columns.Add(col);

            col = new TreeListColumn();
            col.Caption = AppHelper.RightToLeft ? "القسم" : "Name";
            col.FieldName = "Name";
            col.OptionsColumn.AllowEdit = false;
            // Name is the only other visible column, so VisibleIndex 6 still places it right after
            // Code.
            col.VisibleIndex = 6;
            col.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            col.AppearanceHeader.Options.UseTextOptions = true;
            col.Width = (int)(this.Width * 0.65);
            tvItemList.Columns.Add(col);

            tvItemList.ParentFieldName = "Parent.Id";
            tvItemList.KeyFieldName = "Id";
            tvItemList.OptionsBehavior.EnableFiltering = true;
            tvItemList.OptionsFilter.AllowFilterEditor = true;
            tvItemList.OptionsView.ShowAutoFilterRow = true;
            // Overrides the designer's RowHeight of 8.
            tvItemList.RowHeight = 30;
            tvItemList.HorzScrollVisibility = DevExpress.XtraTreeList.ScrollVisibility.Always;

            // Replaces the designer's focused-row font: this one is 12 in pixel units, while the
            // designer's was 12 points.
            tvItemList.Appearance.FocusedRow.Font= new System.Drawing.Font("Comic Sans MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
        }

        /// <summary>
        /// Reloads the group tree by calling GetAllKindBy with Kinds.Group and an empty string,
        /// then putting an All row with an empty Code at the top of the list.
        /// </summary>
        private void tvItemGroupRefresh()
        {
            _groupList = _fdm.GetAllKindBy(StoreVO.Kinds.Group, "");
            // The All row is built with only its names and Code set; itemAdd refuses any record
            // whose Id is Guid.Empty or whose Type is not Leaf.
            _groupList.Insert(0, new StoreVO { EnglishName = "All", LocalName = "الكل", Code = "" });
            tvItemList.DataSource = _groupList;
            if (tvItemList.Nodes.Count > 0)
            {
                // Image 0 goes to the first root node.
                tvItemList.Nodes[0].ImageIndex = 0;
            }

            // Each call adds another TextChanged handler to the toolbar's tbSearch item; Load
            // calls this method once.
            tsItemIndex.Items["tbSearch"].TextChanged += (sender, e) =>
            {
                // refreshGrid is async and not awaited; quick typing can start overlapping loads,
                // and only the most recently started one sets _list and the grid.
                refreshGrid(Guid.Empty);
            };
        }

        /// <summary>
        /// Dispatches toolbar clicks by the clicked item's Name; names not listed fall to default
        /// and do nothing.
        /// </summary>
        private void tsItemIndex_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string itemName = e.ClickedItem.Name;
            switch (itemName)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnAdd":
                    itemAdd();
                    break;
                case "btnEdit":
                    itemEdit();
                    break;
                case "btnDelete":
                    itemDelete();
                    break;
                case "btnPrint":
                    // Print keeps only the rows that pass the grid's current filter, reloads those
                    // items by Id through GetItemsBy, and puts the result in currentObj from the
                    // base form. After this, _list holds the reloaded items while the grid stays
                    // bound to the list it already had.
                    _list = gvItems.GetFilteredDataSource<ItemVO>(_list);
                    List<Guid> itemIds = _list.Select(x => x.Id).ToList();
                    _list = _fdm.GetItemsBy(itemIds);

                    currentObj = _list;
                    break;
                case "btnRefresh":
                    refreshGrid(Guid.Empty);
                    break;
                case "btnPrintDefault":
                    AppHelper.ShowPrintDefault(gcItems);
                    break;
                case "btnImport":
                    ShowForm<Store.Imports.frmItemImport>();
                    break;
                case "btnItemBalance":
                    frmInvoice frm = new frmInvoice();
                    // Opens an invoice form in the opening item balances kind.
                    frm.InvoiceShow(InvoiceVO.Kinds.OpeningItemsBalances);
                    break;
                case "btnItemBalanceReport":
                    // The focused row is appended to AppHelper.ObjectList, which is created if
                    // null, before frmItemBalance opens; barBtnAnalysis_ItemClick replaces the
                    // list instead.
                    if (AppHelper.ObjectList == null) AppHelper.ObjectList = new List<object>();
                    AppHelper.ObjectList.Add((ItemVO)gvItems.GetRow(gvItems.FocusedRowHandle));
                    ShowReportIndex<Store.Reports.frmItemBalance>();
                    break;
                case "btnShowCustomization":
                    AppHelper.ShowCustomizationGridForm(gvItems, this.Name);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Deletes the focused item, reloads the grid and shows the message returned by DeleteById.
        /// </summary>
        private void itemDelete()
        {
            try
            {
                // A negative handle means no data row is focused, so nothing is deleted.
                if (gvItems.FocusedRowHandle < 0) return;
                var msg = _fdm.DeleteById(((ItemVO)gvItems.GetRow(gvItems.FocusedRowHandle)).Id);
                var tvIndex = (StoreVO)tvItemList.GetDataRecordByNode(tvItemList.FocusedNode);
                // refreshGrid runs synchronously only up to its first await, so the message below
                // normally appears before the reloaded rows.
                refreshGrid(tvIndex.Id);
                AppHelper.ShowMessage(this, msg);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Adding needs a focused tree record with a non-empty Id and Type Leaf; any other focus,
        /// including none, shows an error instead.
        /// </summary>
        private void itemAdd()
        {
            var group = (StoreVO)tvItemList.GetDataRecordByNode(tvItemList.FocusedNode);
            if (group != null && group.Id != System.Guid.Empty && group.Type == NodeTypes.Leaf)
            {
                // The group Id goes into AppHelper.Id, while the dialog call itself passes null as
                // its id.
                AppHelper.Id = group.Id;
                ShowFormDialog<frmItem>(null, true);
                // Runs after the dialog closes and reloads without awaiting.
                refreshGrid(_tvItemGroupSelectedId);
            }
            else 
            {
                string msg = "Please select a Group";
                if (AppHelper.RightToLeft)
                {
                    msg = "يرجى تحديد مجموعة للمادة";
                }
                // The prompt is shown through ShowException, wrapped in a new Exception.
                AppHelper.ShowException(this, new Exception(msg));
            }
        }

        /// <summary>
        /// Loads items for the tree ids returned by GetAllSubIds, filtered by the search box text
        /// as it stood when the call began, then binds them to the grid and updates the count
        /// label.
        /// </summary>
        private async Task refreshGrid(System.Guid groupId)
        {
            try
            {
                IList<Guid> ids = tvItemList.GetAllSubIds();
                // The number is taken before the await. Example: a keystroke starts load 1 and a
                // second keystroke starts load 2; if load 1 returns after load 2 began, 1 != 2 and
                // load 1's rows are dropped. In WinForms the await resumes on the UI thread, so
                // the counter is only touched there.
                int version = ++_refreshVersion;
                var loaded = await _fdm.GetItemListBy(ids, tsItemIndex.Items["tbSearch"].Text);
                if (version != _refreshVersion) return;
                _list = loaded;
                gcItems.DataSource = _list;
                // The label text is English regardless of RightToLeft.
                tsLabelCount.Text = string.Format("Count: {0}", _list.Count);
            }
            catch (Exception ex)
            {
                // Exceptions are handled here because no caller awaits the returned Task.
                AppHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Edits the focused item in frmItem, passing its Id, then reloads the grid.
        /// </summary>
        private void itemEdit()
        {
            try
            {
                if (gvItems.FocusedRowHandle < 0) return;
                var row = (ItemVO)gvItems.GetRow(gvItems.FocusedRowHandle);
                // A null row also ends the edit.
                if (row == null) return;
                ShowFormDialog<frmItem>(row.Id, false);
                refreshGrid(_tvItemGroupSelectedId);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }



        /// <summary>
        /// A double-click in the view runs the same edit as the toolbar and the radial menu.
        /// </summary>
        private void gvItems_DoubleClick(object sender, EventArgs e)
        {
            itemEdit();
        }

        /// <summary>
        /// Only the right button opens the radial menu, at a point 150 pixels right of the cursor;
        /// MousePosition is in screen coordinates.
        /// </summary>
        private void gcItems_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                radialMenu1.ItemAutoSize = DevExpress.XtraBars.Ribbon.RadialMenuItemAutoSize.None;
                System.Drawing.Point point = new System.Drawing.Point( MousePosition.X+150, MousePosition.Y);
                radialMenu1.ShowPopup(point, true);
            }
        }

        /// <summary>
        /// Each radial handler collapses the menu before it acts.
        /// </summary>
        private void barBtnAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            radialMenu1.Collapse(false);
            itemAdd();
        }

        private void barBtnEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            radialMenu1.Collapse(false);
            itemEdit();
        }

        private void barBtnDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            radialMenu1.Collapse(false);
            itemDelete();
        }

        /// <summary>
        /// Replaces AppHelper.ObjectList with a one-item list holding the focused row, then opens
        /// frmItemAnalysis.
        /// </summary>
        private void barBtnAnalysis_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            radialMenu1.Collapse(false);
            AppHelper.ObjectList = new List<object>();
            AppHelper.ObjectList.Add(gvItems.GetRow(gvItems.FocusedRowHandle));
            ShowReportIndex<frmItemAnalysis>();
        }

        /// <summary>
        /// Wired to barBtnItemMovement; hands the focused row to frmItemMovement through its static
        /// _item field before the report opens.
        /// </summary>
        private void barBtnInventory_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            radialMenu1.Collapse(false);
            frmItemMovement._item = (ItemVO)gvItems.GetRow(gvItems.FocusedRowHandle);
            ShowReportIndex<frmItemMovement>();
        }

        /// <summary>
        /// Remembers the Id of the newly focused record and reloads the grid; a node without a
        /// record is ignored.
        /// </summary>
        private void tvDepartment_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            var group = (StoreVO)tvItemList.GetDataRecordByNode(e.Node);
            if (group == null) return;

            _tvItemGroupSelectedId = group.Id;
            refreshGrid(_tvItemGroupSelectedId);
        }

        /// <summary>
        /// Parent records get state image 0 and every other type gets image 1, both from
        /// imageCollection1.
        /// </summary>
        private void tvDepartment_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            var group = (StoreVO)tvItemList.GetDataRecordByNode(e.Node);
            if (group == null) return;

            if (group.Type == Data.VO.Store.StoreVO.NodeTypes.Parent)
            {
                e.NodeImageIndex = 0;
            }
            else
            {
                e.NodeImageIndex = 1;
            }
        }

        /// <summary>
        /// Saves the grid layout under this.Name, the key createGrid restores from.
        /// </summary>
        private void frmItemIndex_FormClosing(object sender, FormClosingEventArgs e)
        {
            AppHelper.SaveLayoutToXml(gvItems, this.Name);
        }

        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout with the tree on the left of layoutControl1 and the grid on the right.
        /// Load, FormClosing, ItemClicked, MouseClick, DoubleClick, both tree events and the five
        /// radial button handlers are subscribed here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmItemIndex));
            this.ssAccountListView = new System.Windows.Forms.StatusStrip();
            this.tsLabelCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsItemIndex = new WinControls.WinToolStripIndex(this.components);
            this.gcItems = new DevExpress.XtraGrid.GridControl();
            this.gvItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.radialMenu1 = new DevExpress.XtraBars.Ribbon.RadialMenu(this.components);
            this.barBtnAdd = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnEdit = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnItemMovement = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnAnalysis = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.tvItemList = new DevExpress.XtraTreeList.TreeList();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ssAccountListView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radialMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvItemList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // ssAccountListView
            // 
            this.ssAccountListView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLabelCount});
            this.ssAccountListView.Location = new System.Drawing.Point(0, 600);
            this.ssAccountListView.Name = "ssAccountListView";
            this.ssAccountListView.Size = new System.Drawing.Size(848, 22);
            this.ssAccountListView.TabIndex = 6;
            this.ssAccountListView.Text = "statusStrip1";
            // 
            // tsLabelCount
            // 
            this.tsLabelCount.Name = "tsLabelCount";
            this.tsLabelCount.Size = new System.Drawing.Size(118, 17);
            this.tsLabelCount.Text = "toolStripStatusLabel1";
            // 
            // tsItemIndex
            // 
            this.tsItemIndex.Location = new System.Drawing.Point(0, 0);
            this.tsItemIndex.Name = "tsItemIndex";
            this.tsItemIndex.Size = new System.Drawing.Size(848, 38);
            this.tsItemIndex.TabIndex = 0;
            this.tsItemIndex.Text = "winToolStripIndex1";
            this.tsItemIndex.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsItemIndex_ItemClicked);
            // 
            // gcItems
            // 
            this.gcItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcItems.Location = new System.Drawing.Point(248, 12);
            this.gcItems.MainView = this.gvItems;
            this.gcItems.Name = "gcItems";
            this.gcItems.Size = new System.Drawing.Size(588, 538);
            this.gcItems.TabIndex = 7;
            this.gcItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvItems});
            this.gcItems.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gcItems_MouseClick);
            // 
            // gvItems
            // 
            this.gvItems.GridControl = this.gcItems;
            this.gvItems.Name = "gvItems";
            this.gvItems.DoubleClick += new System.EventHandler(this.gvItems_DoubleClick);
            // 
            // radialMenu1
            // 
            this.radialMenu1.Glyph = ((System.Drawing.Image)(resources.GetObject("radialMenu1.Glyph")));
            this.radialMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnItemMovement),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnAnalysis)});
            this.radialMenu1.Manager = this.barManager1;
            this.radialMenu1.Name = "radialMenu1";
            // 
            // barBtnAdd
            // 
            this.barBtnAdd.Caption = "Add";
            this.barBtnAdd.Id = 0;
            this.barBtnAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnAdd.ImageOptions.Image")));
            this.barBtnAdd.Name = "barBtnAdd";
            this.barBtnAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnAdd_ItemClick);
            // 
            // barBtnEdit
            // 
            this.barBtnEdit.Caption = "Edit";
            this.barBtnEdit.Id = 1;
            this.barBtnEdit.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnEdit.ImageOptions.Image")));
            this.barBtnEdit.Name = "barBtnEdit";
            this.barBtnEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnEdit_ItemClick);
            // 
            // barBtnDelete
            // 
            this.barBtnDelete.Caption = "Delete";
            this.barBtnDelete.Id = 2;
            this.barBtnDelete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnDelete.ImageOptions.Image")));
            this.barBtnDelete.Name = "barBtnDelete";
            this.barBtnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnDelete_ItemClick);
            // 
            // barBtnItemMovement
            // 
            this.barBtnItemMovement.Caption = "Inventory";
            this.barBtnItemMovement.Id = 3;
            this.barBtnItemMovement.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnItemMovement.ImageOptions.Image")));
            this.barBtnItemMovement.Name = "barBtnItemMovement";
            this.barBtnItemMovement.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnInventory_ItemClick);
            // 
            // barBtnAnalysis
            // 
            this.barBtnAnalysis.Caption = "Analysis";
            this.barBtnAnalysis.Id = 4;
            this.barBtnAnalysis.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barBtnAnalysis.ImageOptions.Image")));
            this.barBtnAnalysis.Name = "barBtnAnalysis";
            this.barBtnAnalysis.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnAnalysis_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnAdd,
            this.barBtnEdit,
            this.barBtnDelete,
            this.barBtnItemMovement,
            this.barBtnAnalysis});
            this.barManager1.MaxItemId = 5;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(848, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 622);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(848, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 622);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(848, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 622);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.tvItemList);
            this.layoutControl1.Controls.Add(this.gcItems);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 38);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(848, 562);
            this.layoutControl1.TabIndex = 17;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // tvItemList
            // 
            this.tvItemList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvItemList.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tvItemList.Appearance.FocusedCell.Options.UseBackColor = true;
            this.tvItemList.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.tvItemList.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.tvItemList.Appearance.FocusedRow.Font = new System.Drawing.Font("Comic Sans MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvItemList.Appearance.FocusedRow.Options.UseBackColor = true;
            this.tvItemList.Appearance.FocusedRow.Options.UseFont = true;
            this.tvItemList.Appearance.FocusedRow.Options.UseTextOptions = true;
            this.tvItemList.Appearance.FocusedRow.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tvItemList.CaptionHeight = 25;
            this.tvItemList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvItemList.HorzScrollVisibility = DevExpress.XtraTreeList.ScrollVisibility.Always;
            this.tvItemList.Location = new System.Drawing.Point(12, 12);
            this.tvItemList.Name = "tvItemList";
            this.tvItemList.OptionsBehavior.Editable = false;
            this.tvItemList.RowHeight = 8;
            this.tvItemList.Size = new System.Drawing.Size(232, 538);
            this.tvItemList.StateImageList = this.imageCollection1;
            this.tvItemList.TabIndex = 18;
            this.tvItemList.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.tvDepartment_GetStateImage);
            this.tvItemList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tvDepartment_FocusedNodeChanged);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "open_32x32.png");
            this.imageCollection1.Images.SetKeyName(1, "squeeze_16x16.png");
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(848, 562);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gcItems;
            this.layoutControlItem1.Location = new System.Drawing.Point(236, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(592, 542);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.tvItemList;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(236, 542);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // frmItemIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(848, 622);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.ssAccountListView);
            this.Controls.Add(this.tsItemIndex);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "frmItemIndex";
            this.Text = "Item List";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmItemIndex_FormClosing);
            this.Load += new System.EventHandler(this.frmItemIndex_Load);
            this.ssAccountListView.ResumeLayout(false);
            this.ssAccountListView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radialMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tvItemList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
