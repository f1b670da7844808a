/*
 * A WinForms user control that edits one maintenance job stage: its start and end times, note,
 * representative, and the list of items used in the stage. The constructor only stores the stage
 * and the job's detail rows. On Load, both grids and their lookup editors are configured, and then
 * beginEdit copies the stage into the editors and binds the grids. Grid edits are written straight
 * onto the stage's MaintenanceStageItems objects. Item insertion, tax insertion and cell
 * recalculation are handed to AppJobStageHelper, which receives _mainStore and _taxDefualt; those
 * are loaded in createStageItemGrid, so that must run before any item is inserted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using AppServer;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using AppServer.XtraGrid;
using Data;
using Data.CommonMethods;
using Data.VO.Accounts;
using Data.VO.Accounts.Representative;
using Data.VO.Maintenance;
using Data.VO.Store;
using DevExpress.Data;
using DevExpress.Export;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using FDM;
using FDM.Maintenance;
using WinControls;


namespace MaintenanceApp.MaintenanceJob;

public class ucJobStage : UserControl
{
	/// <summary>
	/// The stage being edited. The handlers here write Representative, StartDate and item changes
	/// directly onto this object rather than onto a copy.
	/// </summary>
	private MaintenanceJobStageVO _maintenanceJobStage;

	/// <summary>
	/// Job detail rows bound to gvJobItems; gvJobItems_CustomRowFilter hides those belonging to
	/// other stages.
	/// </summary>
	private IList<MaintenanceJobDetailsVO> _maintenanceJobItems;

	/// <summary>
	/// Editor for the Store column. Its DataSource is the warehouse list loaded in
	/// createStageItemGrid, which storeLookUp_EditValueChanged searches by Id.
	/// </summary>
	private RepositoryItemLookUpEdit storeLookUp = new RepositoryItemLookUpEdit();

	/// <summary>
	/// The warehouse flagged IsMain, or the first warehouse when none is flagged; stays null when
	/// no warehouses come back.
	/// </summary>
	private StoreVO _mainStore;

	private ItemAttributeVO _secondaryUnit;

	private MaintenanceJobFDM _fdm = new MaintenanceJobFDM();

	/// <summary>
	/// Editor for the Tax column, holding the added-kind taxes that TaxLookUp_EditValueChanged
	/// resolves the chosen Id against.
	/// </summary>
	private RepositoryItemLookUpEdit taxLookUp = new RepositoryItemLookUpEdit();

	/// <summary>
	/// The one added-kind tax flagged IsDefault, or null when none is. SingleOrDefault throws if
	/// two or more are flagged.
	/// </summary>
	private TaxVO _taxDefualt;

	private IContainer components;

	private WinSelectionTextbox stbRepresentative;

	private WinDateTime dtStartTime;

	private WinDateTime dtStartDate;

	private WinDateTime dtEndDate;

	private WinDateTime dtEndTime;

	private WinTextBox tbNote;

	private DevExpress.XtraEditors.SimpleButton btnStart;

	private DevExpress.XtraEditors.SimpleButton btnEnd;

	private GroupControl groupControl1;

	public GridControl gcJobItems;

	public GridView gvJobItems;

	private DevExpress.XtraTab.XtraTabControl xtraTabControl1;

	private DevExpress.XtraTab.XtraTabPage tabPageKinds;

	public DevExpress.XtraTab.XtraTabPage tabPageItems;

	private PanelControl panelControl1;

	public GridControl gcStageItem;

	public GridView gvStageItem;

	/// <summary>
	/// Controls are created here, but grids are configured and bound only in ucJobStage_Load, so
	/// the stage's item list is not changed until the control loads.
	/// </summary>
	public ucJobStage(MaintenanceJobStageVO maintenanceJobStage, IList<MaintenanceJobDetailsVO> MaintenanceJobItems)
	{
		_maintenanceJobStage = maintenanceJobStage;
		_maintenanceJobItems = MaintenanceJobItems;
		InitializeComponent();
	}

	/// <summary>
	/// The modal selector returns its choice through the shared AppHelper.Obj. The stage and text
	/// box change only when that value is a RepresentativeVO.
	/// </summary>
	private void stbRepresentative_SelectClick(object sender, EventArgs e)
	{
		new frmServerSelect(frmServerSelect.Kinds.Representative).ShowDialog();
		RepresentativeVO representative = AppHelper.Obj as RepresentativeVO;
		if (representative != null)
		{
			_maintenanceJobStage.Representative = representative;
			stbRepresentative.Text = representative.Name;
		}
	}

	/// <summary>
	/// Order matters: the columns and lookups, and with them _mainStore and _taxDefualt, must exist
	/// before beginEdit binds the data sources.
	/// </summary>
	private void ucJobStage_Load(object sender, EventArgs e)
	{
		PropertyHelper.CreateGrid_MaintenanceJobItems(ref gvJobItems);
		JobHelper.StageItem_ShowinEditor(gvStageItem);
		createStageItemGrid();
		beginEdit();
	}

	private void createStageItemGrid()
	{
		// Visible indexes start at 1 and rise by one per column: ToBeInvoiced gets 1, Code 2, and
		// so on up to IsInvoiced at 16, which reuses the last value without incrementing.
		byte columnIndex = 1;
		// Captions for the lookup drop-down columns, switched to Arabic when the application runs
		// right-to-left.
		string codeCaption = "Code";
		string nameCaption = "Name";
		if (AppHelper.RightToLeft)
		{
			codeCaption = "كود";
			nameCaption = "الاسم";
		}
		gvStageItem.RowHeight = 25;
		GridColumn gridColumn = new GridColumn
		{
			VisibleIndex = columnIndex,
			Name = "ToBeInvoiced",
			FieldName = "ToBeInvoiced",
			Caption = HelperName.ToBeInvoiced
		};
		gvStageItem.Columns.Add(gridColumn);
		columnIndex++;
		gridColumn = new GridColumn();
		gridColumn.VisibleIndex = columnIndex++;
		gridColumn.Name = "Code";
		// Binds through the Item reference. gridViewInvoice_KeyDown detects item entry by the
		// column Names "Code" and "Name", so renaming them would break Enter-to-insert.
		gridColumn.FieldName = "Item.CodeDisplay";
		gridColumn.Caption = HelperName.Code;
		gvStageItem.Columns.Add(gridColumn);
		gridColumn = new GridColumn();
		gridColumn.VisibleIndex = columnIndex++;
		gridColumn.Name = "Name";
		gridColumn.FieldName = "Item.Name";
		gridColumn.Caption = HelperName.ItemName;
		gvStageItem.Columns.Add(gridColumn);
		gridColumn = new GridColumn();
		gridColumn.VisibleIndex = columnIndex++;
		gridColumn.Name = "Quantity";
		gridColumn.FieldName = "Quantity";
		gridColumn.Caption = HelperName.Quantity;
		ExtensionMethods.AddDisplayFormat_HideZeroShowNegative(gridColumn);
		ExtensionMethods.AddFooterSummary(gridColumn, SummaryItemType.Sum, ref gvStageItem, null);
		gvStageItem.Columns.Add(gridColumn);
		gridColumn = new GridColumn();
		gridColumn.VisibleIndex = columnIndex++;
		gridColumn.Name = "ItemPrice";
		gridColumn.FieldName = "ItemPrice";
		ExtensionMethods.AddDisplayFormat_HideZeroShowNegative(gridColumn);
		ExtensionMethods.AddFooterSummary(gridColumn, SummaryItemType.Sum, ref gvStageItem, null);
		gridColumn.Caption = HelperName.PriceName;
		gvStageItem.Columns.Add(gridColumn);
		gridColumn = new GridColumn();
		gridColumn.VisibleIndex = columnIndex++;
		gridColumn.Name = "Discount";
		gridColumn.FieldName = "Discount";
		gridColumn.Caption = HelperName.DiscountName;
		ExtensionMethods.AddFooterSummary(gridColumn, SummaryItemType.Sum, ref gvStageItem, null);
		gvStageItem.Columns.Add(gridColumn);
		gridColumn = new GridColumn();
		gridColumn.VisibleIndex = columnIndex++;
		gridColumn.Name = "Tax";
		// The column holds the tax Guid, and the lookup shows the matching Name. The chosen tax is
		// applied to the row in TaxLookUp_EditValueChanged.
		gridColumn.FieldName = "Tax.Id";
		gridColumn.Caption = HelperName.Tax;
		IList<TaxVO> taxes = _fdm.GetTaxsBy(TaxVO.TaxKinds.Added);
		taxLookUp.DataSource = taxes;
		if (taxes != null && taxes.Count > 0)
		{
			_taxDefualt = taxes.SingleOrDefault((TaxVO o) => o.IsDefault);
		}
		taxLookUp.Name = "taxLookUp";
		taxLookUp.DisplayMember = "Name";
		taxLookUp.ValueMember = "Id";
		// The order of the drop-down columns sets the search column: AutoSearchColumnIndex 1 below
		// points at Name.
		taxLookUp.Columns.Add(new LookUpColumnInfo("Code", 0, codeCaption));
		taxLookUp.Columns.Add(new LookUpColumnInfo("Name", 0, nameCaption));
		taxLookUp.NullText = "";
		gridColumn.ColumnEdit = taxLookUp;
		taxLookUp.EditValueChanged += TaxLookUp_EditValueChanged;
		taxLookUp.AutoSearchColumnIndex = 1;
		gvStageItem.Columns.Add(gridColumn);
		gridColumn = new GridColumn();
		gridColumn.VisibleIndex = columnIndex++;
		gridColumn.Name = "PercentageTax";
		gridColumn.FieldName = "PercentageTax";
		gridColumn.Caption = HelperName.TaxPercentage;
		ExtensionMethods.AddDisplayFormat_HideZeroShowNegative(gridColumn);
		gvStageItem.Columns.Add(gridColumn);
		gridColumn = new GridColumn();
		gridColumn.VisibleIndex = columnIndex++;
		gridColumn.Name = "TaxAmount";
		gridColumn.FieldName = "TaxAmount";
		gridColumn.Caption = HelperName.TaxAmount;
		ExtensionMethods.AddDisplayFormat_HideZeroShowNegative(gridColumn);
		ExtensionMethods.AddFooterSummary(gridColumn, SummaryItemType.Sum, ref gvStageItem, null);
		gvStageItem.Columns.Add(gridColumn);
		gridColumn = new GridColumn();
		gridColumn.VisibleIndex = columnIndex++;
		gridColumn.Name = "TotalNet";
		gridColumn.FieldName = "TotalNet";
		ExtensionMethods.AddDisplayFormat_HideZeroShowNegative(gridColumn);
		gridColumn.Caption = HelperName.TotalNetCaption;
		ExtensionMethods.AddFooterSummary(gridColumn, SummaryItemType.Sum, ref gvStageItem, null);
		gvStageItem.Columns.Add(gridColumn);
		gridColumn = new GridColumn();
		gridColumn.VisibleIndex = columnIndex++;
		gridColumn.Name = "Store";
		gridColumn.Caption = HelperName.Store;
		gridColumn.FieldName = "Store.Id";
		// All warehouses, with an empty filter string. The main-store fallback below picks the
		// first one when none is flagged IsMain.
		IList<StoreVO> stores = _fdm.GetStoreAll(StoreVO.Kinds.Warehouse, "");
		if (stores != null && stores.Count > 0)
		{
			_mainStore = stores.FirstOrDefault((StoreVO o) => o.IsMain);
			if (_mainStore == null)
			{
				_mainStore = stores.FirstOrDefault();
			}
		}
		storeLookUp.DataSource = stores;
		storeLookUp.Name = "storeLookUp";
		storeLookUp.DisplayMember = "Name";
		storeLookUp.ValueMember = "Id";
		storeLookUp.Columns.Add(new LookUpColumnInfo("Code", 0, codeCaption));
		storeLookUp.Columns.Add(new LookUpColumnInfo("Name", 0, nameCaption));
		storeLookUp.NullText = "";
		gridColumn.ColumnEdit = storeLookUp;
		storeLookUp.EditValueChanged += storeLookUp_EditValueChanged;
		gvStageItem.Columns.Add(gridColumn);
		gridColumn = new GridColumn();
		gridColumn.VisibleIndex = columnIndex++;
		gridColumn.Name = "PaymentKind";
		gridColumn.FieldName = "PaymentKind";
		gridColumn.Caption = HelperName.Type;
		gvStageItem.Columns.Add(gridColumn);
		// Swaps in a drop-down built from the PaymentKinds enum values for this column.
		GridHelper.AddEnumLookUpEdit(gvStageItem, gridColumn.FieldName, typeof(MaintenanceStageItemVO.PaymentKinds), ref gcStageItem);
		gridColumn = new GridColumn();
		gridColumn.VisibleIndex = columnIndex++;
		gridColumn.Name = "CustomerAmountInput";
		gridColumn.FieldName = "CustomerAmountInput";
		ExtensionMethods.AddDisplayFormat_HideZeroShowNegative(gridColumn);
		ExtensionMethods.AddFooterSummary(gridColumn, SummaryItemType.Sum, ref gvStageItem, null);
		gridColumn.Caption = HelperName.CustomerAmount;
		gvStageItem.Columns.Add(gridColumn);
		gridColumn = new GridColumn();
		gridColumn.VisibleIndex = columnIndex++;
		gridColumn.Name = "InsuranceAmountInput";
		gridColumn.FieldName = "InsuranceAmountInput";
		ExtensionMethods.AddDisplayFormat_HideZeroShowNegative(gridColumn);
		ExtensionMethods.AddFooterSummary(gridColumn, SummaryItemType.Sum, ref gvStageItem, null);
		gridColumn.Caption = HelperName.InsuranceAmount;
		gvStageItem.Columns.Add(gridColumn);
		gridColumn = new GridColumn();
		gridColumn.VisibleIndex = columnIndex++;
		gridColumn.Name = "Note";
		gridColumn.FieldName = "Note";
		gridColumn.Caption = HelperName.Note;
		gvStageItem.Columns.Add(gridColumn);
		gridColumn = new GridColumn();
		gridColumn.VisibleIndex = columnIndex;
		gridColumn.Name = "IsInvoiced";
		gridColumn.FieldName = "IsInvoiced";
		gridColumn.Caption = HelperName.IsInvoiced;
		// Read-only, so invoiced status can only come from the bound data and never from typing in
		// the grid.
		gridColumn.OptionsColumn.AllowEdit = false;
		gvStageItem.Columns.Add(gridColumn);
		gvStageItem.OptionsView.EnableAppearanceEvenRow = true;
		gvStageItem.OptionsView.EnableAppearanceOddRow = true;
		gvStageItem.OptionsView.ShowGroupPanel = false;
		gvStageItem.OptionsFind.AllowFindPanel = false;
		gvStageItem.OptionsView.ShowAutoFilterRow = false;
		// Editors open on a single click; gvStageItem_MouseDown switches this to Default for the
		// lookup, enum and ToBeInvoiced columns.
		gvStageItem.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
		gvStageItem.OptionsClipboard.AllowCopy = DefaultBoolean.True;
		// Pasted clipboard rows are added as new rows instead of overwriting the focused ones.
		gvStageItem.OptionsClipboard.PasteMode = PasteMode.Append;
		gvStageItem.OptionsClipboard.CopyColumnHeaders = DefaultBoolean.False;
		GridHelper.ShowRowNumber(gvStageItem);
		// With sorting turned off, the row order on screen follows list order.
		// storeLookUp_EditValueChanged relies on this when it uses FocusedRowHandle directly as a
		// list index.
		foreach (GridColumn column in gvStageItem.Columns)
		{
			column.OptionsColumn.AllowSort = DefaultBoolean.False;
		}
	}

	private void TaxLookUp_EditValueChanged(object sender, EventArgs e)
	{
		// Maps the editor's Guid back to its TaxVO by searching the lookup's list. The [0]
		// requires the value to be the Id of a listed tax. The tax is then applied to the focused
		// row in item mode.
		TaxVO tax = ((IEnumerable<TaxVO>)taxLookUp.DataSource).Where((TaxVO o) => o.Id == new Guid((sender as DevExpress.XtraEditors.LookUpEdit).EditValue.ToString())).ToList()[0];
		AppJobStageHelper.insertTax(tax, gvStageItem.FocusedRowHandle, _itemMode: true, ref gvStageItem);
	}

	private void storeLookUp_EditValueChanged(object sender, EventArgs e)
	{
		object editValue = (sender as DevExpress.XtraEditors.LookUpEdit).EditValue;
		// A null value clears the row's store. Otherwise Single finds the store whose Id matches
		// and throws unless exactly one does.
		StoreVO store = (editValue == null) ? null : ((IEnumerable<StoreVO>)storeLookUp.DataSource).Single((StoreVO o) => o.Id == new Guid(editValue.ToString()));
		((IList<MaintenanceStageItemVO>)gvStageItem.DataSource)[gvStageItem.FocusedRowHandle].Store = store;
	}

	private void beginEdit()
	{
		// Date pickers get the date part at midnight and time pickers get the full timestamp. A
		// missing date leaves the date editor empty.
		if (_maintenanceJobStage.StartDate.HasValue)
		{
			dtStartDate.Value = _maintenanceJobStage.StartDate.Value.Date;
			dtStartTime.Value = _maintenanceJobStage.StartDate.Value;
		}
		else
		{
			dtStartDate.IsNull = true;
		}
		if (_maintenanceJobStage.EndDate.HasValue)
		{
			dtEndDate.Value = _maintenanceJobStage.EndDate.Value.Date;
			dtEndTime.Value = _maintenanceJobStage.EndDate.Value;
		}
		else
		{
			dtEndDate.IsNull = true;
		}
		tbNote.Text = _maintenanceJobStage.Note;
		gcJobItems.DataSource = _maintenanceJobItems;
		// Appends a blank item each time this runs, giving the grid an empty row to type a new
		// item into. Load calls it once.
		_maintenanceJobStage.MaintenanceStageItems.Add(new MaintenanceStageItemVO());
		StoreVO store = _fdm.GetmainStore();
		// Every item without a store, including the blank row just added, gets the main store that
		// _fdm.GetmainStore returns.
		_maintenanceJobStage.MaintenanceStageItems.Where((MaintenanceStageItemVO o) => o.Store == null).ForEach(delegate(MaintenanceStageItemVO o)
		{
			o.Store = store;
		});
		gcStageItem.DataSource = _maintenanceJobStage.MaintenanceStageItems;
	}

	private void btnStart_Click(object sender, EventArgs e)
	{
		// Starting is refused once the stage has an end date. The timestamp goes onto the stage
		// and into both pickers, and then Alt+Down opens the date picker's drop-down so the user
		// can adjust it.
		if (!_maintenanceJobStage.EndDate.HasValue)
		{
			_maintenanceJobStage.StartDate = (dtStartDate.Value = DateTime.Now);
			dtStartTime.Value = DateTime.Now;
			dtStartDate.Select();
			SendKeys.Send("%{DOWN}");
		}
	}

	private void btnEnd_Click(object sender, EventArgs e)
	{
		// Ending requires an existing start. The current time is only placed in the end pickers;
		// the stage's EndDate is not set here.
		if (_maintenanceJobStage.StartDate.HasValue)
		{
			dtEndDate.Value = DateTime.Now;
			dtEndTime.Value = DateTime.Now;
			dtEndDate.Select();
			SendKeys.Send("%{DOWN}");
		}
	}

	private void gvJobItems_CustomRowFilter(object sender, RowFilterEventArgs e)
	{
		// Compares the two values as strings, so a row whose stage id is null yields "" and is
		// hidden unless this stage's id also converts to "". Matching rows are left to the grid's
		// normal filtering.
		if (Convert.ToString((sender as ColumnView).GetListSourceRowCellValue(e.ListSourceRow, "MaintenanceJobStage.MaintenanceStage.Id")) != Convert.ToString(_maintenanceJobStage.MaintenanceStage.Id))
		{
			e.Visible = false;
			e.Handled = true;
		}
	}

	private void itemInsert(int RowHandle)
	{
		// Passes the stage and grid by reference, along with the defaults gathered in
		// createStageItemGrid; the helper reads the typed code from AppHelper.Code.
		AppJobStageHelper.itemInsert(RowHandle, ref _maintenanceJobStage, ref gvStageItem, _secondaryUnit, _mainStore, _taxDefualt, _fdm);
	}

	private void gridViewInvoice_KeyDown(object sender, KeyEventArgs e)
	{
		switch (e.KeyData)
		{
		case Keys.Return:
			// Enter counts as item entry only while an editor is open in the Code or Name column.
			// The typed text, or "" when there is none, goes to the shared AppHelper.Code before
			// the insert.
			if (gvStageItem.ActiveEditor == null)
			{
				break;
			}
			if (!(gvStageItem.FocusedColumn.Name == "Code" | gvStageItem.FocusedColumn.Name == "Name"))
			{
				break;
			}
			if (gvStageItem.EditingValue != null)
			{
				AppHelper.Code = gvStageItem.EditingValue.ToString();
			}
			else
			{
				AppHelper.Code = "";
			}
			itemInsert(gvStageItem.FocusedRowHandle);
			break;
		// Ctrl+Delete removes the focused row from the bound list, converting the handle to a list
		// index first. Negative handles, such as the new-item row, are skipped.
		case Keys.Delete | Keys.Control:
			if (gvStageItem.FocusedRowHandle >= 0)
			{
				((IList<MaintenanceStageItemVO>)gvStageItem.DataSource).RemoveAt(gvStageItem.GetDataSourceRowIndex(gvStageItem.FocusedRowHandle));
				gvStageItem.RefreshData();
			}
			break;
		}
	}

	private void gvStageItem_MouseDown(object sender, MouseEventArgs e)
	{
		// This tests the column that was focused before the click, not the one clicked. The switch
		// happens only when the click lands on some column and that prior column is one of the
		// four named here.
		string columnName = gvStageItem.FocusedColumn.Name;
		if (columnName.Equals("Store") || columnName.Equals("PaymentKind") || columnName.Equals("Tax") || columnName.Equals("ToBeInvoiced"))
		{
			if (gvStageItem.CalcHitInfo(e.Location).Column == null)
			{
				return;
			}
			gvStageItem.CloseEditor();
			gvStageItem.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Default;
		}
	}

	private void gvStageItem_ShowingEditor(object sender, CancelEventArgs e)
	{
	}

	private void gvStageItem_CellValueChanged(object sender, CellValueChangedEventArgs e)
	{
		// Recalculation of the edited row is done entirely by the helper, which receives _fdm for
		// any lookups it needs.
		AppJobStageHelper.gvStageItem_CellValueChanged(e, ref gvStageItem, _fdm);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Creates the controls, lays them out and wires every event handler used above, with the Kinds
	/// tab shown first. The start and end date pickers use Short format, so their CustomFormat
	/// strings have no effect under WinForms rules.
	/// </summary>
	private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucJobStage));
        this.dtStartTime = new WinControls.WinDateTime(this.components);
        this.dtStartDate = new WinControls.WinDateTime(this.components);
        this.stbRepresentative = new WinControls.WinSelectionTextbox();
        this.dtEndDate = new WinControls.WinDateTime(this.components);
        this.dtEndTime = new WinControls.WinDateTime(this.components);
        this.tbNote = new WinControls.WinTextBox(this.components);
        this.btnStart = new DevExpress.XtraEditors.SimpleButton();
        this.btnEnd = new DevExpress.XtraEditors.SimpleButton();
        this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
        this.gcJobItems = new DevExpress.XtraGrid.GridControl();
        this.gvJobItems = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
        this.tabPageKinds = new DevExpress.XtraTab.XtraTabPage();
        this.tabPageItems = new DevExpress.XtraTab.XtraTabPage();
        this.gcStageItem = new DevExpress.XtraGrid.GridControl();
        this.gvStageItem = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
        ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
        this.groupControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gcJobItems)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gvJobItems)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
        this.xtraTabControl1.SuspendLayout();
        this.tabPageKinds.SuspendLayout();
        this.tabPageItems.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gcStageItem)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gvStageItem)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
        this.panelControl1.SuspendLayout();
        this.SuspendLayout();
        // 
        // dtStartTime
        // 
        this.dtStartTime.Cursor = System.Windows.Forms.Cursors.Default;
        this.dtStartTime.CustomFormat = "hh: mm: ss";
        this.dtStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
        this.dtStartTime.IsNull = false;
        this.dtStartTime.Label = "Start Time";
        this.dtStartTime.LabelArabic = "وقت البداية";
        this.dtStartTime.Location = new System.Drawing.Point(337, 13);
        this.dtStartTime.Name = "dtStartTime";
        this.dtStartTime.Size = new System.Drawing.Size(145, 21);
        this.dtStartTime.TabIndex = 373;
        // 
        // dtStartDate
        // 
        this.dtStartDate.CustomFormat = "dd/MM/yyyy hh: mm: ss";
        this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dtStartDate.IsNull = false;
        this.dtStartDate.Label = "Start Date";
        this.dtStartDate.LabelArabic = "تاريخ البداية";
        this.dtStartDate.Location = new System.Drawing.Point(80, 13);
        this.dtStartDate.Name = "dtStartDate";
        this.dtStartDate.Size = new System.Drawing.Size(145, 21);
        this.dtStartDate.TabIndex = 374;
        // 
        // stbRepresentative
        // 
        this.stbRepresentative.DecmailRound = 2;
        this.stbRepresentative.DelayedTextChangedTimeout = 0;
        this.stbRepresentative.IsDecmailRound = false;
        this.stbRepresentative.Label = "Rep";
        this.stbRepresentative.LabelArabic = "مندوب";
        this.stbRepresentative.Location = new System.Drawing.Point(80, 41);
        this.stbRepresentative.Name = "stbRepresentative";
        this.stbRepresentative.Size = new System.Drawing.Size(145, 21);
        this.stbRepresentative.TabIndex = 370;
        this.stbRepresentative.SelectClick += new System.EventHandler(this.stbRepresentative_SelectClick);
        // 
        // dtEndDate
        // 
        this.dtEndDate.CustomFormat = "dd/MM/yyyy hh: mm: ss";
        this.dtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.dtEndDate.IsNull = false;
        this.dtEndDate.Label = "End Date";
        this.dtEndDate.LabelArabic = "تاريخ النهاية";
        this.dtEndDate.Location = new System.Drawing.Point(80, 67);
        this.dtEndDate.Name = "dtEndDate";
        this.dtEndDate.Size = new System.Drawing.Size(145, 21);
        this.dtEndDate.TabIndex = 374;
        // 
        // dtEndTime
        // 
        this.dtEndTime.Cursor = System.Windows.Forms.Cursors.Default;
        this.dtEndTime.CustomFormat = "hh: mm: ss";
        this.dtEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
        this.dtEndTime.IsNull = false;
        this.dtEndTime.Label = "End Time";
        this.dtEndTime.LabelArabic = "وقت النهاية";
        this.dtEndTime.Location = new System.Drawing.Point(337, 67);
        this.dtEndTime.Name = "dtEndTime";
        this.dtEndTime.Size = new System.Drawing.Size(145, 21);
        this.dtEndTime.TabIndex = 373;
        // 
        // tbNote
        // 
        this.tbNote.DecmailRound = 2;
        this.tbNote.DelayedTextChangedTimeout = 0;
        this.tbNote.IsDecmailRound = false;
        this.tbNote.Label = "Note";
        this.tbNote.LabelArabic = "البيان";
        this.tbNote.Location = new System.Drawing.Point(80, 93);
        this.tbNote.Multiline = true;
        this.tbNote.Name = "tbNote";
        this.tbNote.Size = new System.Drawing.Size(402, 38);
        this.tbNote.TabIndex = 381;
        // 
        // btnStart
        // 
        this.btnStart.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.btnStart.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnStart.ImageOptions.SvgImage")));
        this.btnStart.Location = new System.Drawing.Point(588, 9);
        this.btnStart.Name = "btnStart";
        this.btnStart.Size = new System.Drawing.Size(38, 33);
        this.btnStart.TabIndex = 389;
        this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
        // 
        // btnEnd
        // 
        this.btnEnd.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.btnEnd.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnEnd.ImageOptions.SvgImage")));
        this.btnEnd.Location = new System.Drawing.Point(588, 54);
        this.btnEnd.Name = "btnEnd";
        this.btnEnd.Size = new System.Drawing.Size(38, 33);
        this.btnEnd.TabIndex = 389;
        this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
        // 
        // groupControl1
        // 
        this.groupControl1.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("groupControl1.CaptionImageOptions.Image")));
        this.groupControl1.Controls.Add(this.gcJobItems);
        this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.groupControl1.Location = new System.Drawing.Point(0, 0);
        this.groupControl1.Name = "groupControl1";
        this.groupControl1.Size = new System.Drawing.Size(739, 232);
        this.groupControl1.TabIndex = 397;
        // 
        // gcJobItems
        // 
        this.gcJobItems.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gcJobItems.Location = new System.Drawing.Point(2, 23);
        this.gcJobItems.MainView = this.gvJobItems;
        this.gcJobItems.Name = "gcJobItems";
        this.gcJobItems.Size = new System.Drawing.Size(735, 207);
        this.gcJobItems.TabIndex = 304;
        this.gcJobItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvJobItems});
        // 
        // gvJobItems
        // 
        this.gvJobItems.GridControl = this.gcJobItems;
        this.gvJobItems.Name = "gvJobItems";
        this.gvJobItems.CustomRowFilter += new DevExpress.XtraGrid.Views.Base.RowFilterEventHandler(this.gvJobItems_CustomRowFilter);
        // 
        // xtraTabControl1
        // 
        this.xtraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.xtraTabControl1.Location = new System.Drawing.Point(3, 155);
        this.xtraTabControl1.Name = "xtraTabControl1";
        this.xtraTabControl1.SelectedTabPage = this.tabPageKinds;
        this.xtraTabControl1.Size = new System.Drawing.Size(741, 260);
        this.xtraTabControl1.TabIndex = 405;
        this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageKinds,
            this.tabPageItems});
        // 
        // tabPageKinds
        // 
        this.tabPageKinds.Controls.Add(this.groupControl1);
        this.tabPageKinds.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("tabPageKinds.ImageOptions.SvgImage")));
        this.tabPageKinds.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
        this.tabPageKinds.Name = "tabPageKinds";
        this.tabPageKinds.Size = new System.Drawing.Size(739, 232);
        this.tabPageKinds.Text = "Kinds";
        // 
        // tabPageItems
        // 
        this.tabPageItems.Controls.Add(this.gcStageItem);
        this.tabPageItems.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("tabPageItems.ImageOptions.SvgImage")));
        this.tabPageItems.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
        this.tabPageItems.Name = "tabPageItems";
        this.tabPageItems.Size = new System.Drawing.Size(739, 232);
        this.tabPageItems.Text = "Items";
        // 
        // gcStageItem
        // 
        this.gcStageItem.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gcStageItem.Location = new System.Drawing.Point(0, 0);
        this.gcStageItem.MainView = this.gvStageItem;
        this.gcStageItem.Name = "gcStageItem";
        this.gcStageItem.Size = new System.Drawing.Size(739, 232);
        this.gcStageItem.TabIndex = 0;
        this.gcStageItem.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStageItem});
        // 
        // gvStageItem
        // 
        this.gvStageItem.GridControl = this.gcStageItem;
        this.gvStageItem.Name = "gvStageItem";
        this.gvStageItem.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvStageItem_ShowingEditor);
        this.gvStageItem.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvStageItem_CellValueChanged);
        this.gvStageItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridViewInvoice_KeyDown);
        this.gvStageItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gvStageItem_MouseDown);
        // 
        // panelControl1
        // 
        this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.panelControl1.Controls.Add(this.tbNote);
        this.panelControl1.Controls.Add(this.btnEnd);
        this.panelControl1.Controls.Add(this.btnStart);
        this.panelControl1.Controls.Add(this.stbRepresentative);
        this.panelControl1.Controls.Add(this.dtStartDate);
        this.panelControl1.Controls.Add(this.dtEndTime);
        this.panelControl1.Controls.Add(this.dtEndDate);
        this.panelControl1.Controls.Add(this.dtStartTime);
        this.panelControl1.Location = new System.Drawing.Point(4, 2);
        this.panelControl1.Name = "panelControl1";
        this.panelControl1.Size = new System.Drawing.Size(740, 147);
        this.panelControl1.TabIndex = 406;
        // 
        // ucJobStage
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSize = true;
        this.Controls.Add(this.panelControl1);
        this.Controls.Add(this.xtraTabControl1);
        this.Name = "ucJobStage";
        this.Size = new System.Drawing.Size(747, 416);
        this.Load += new System.EventHandler(this.ucJobStage_Load);
        ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
        this.groupControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.gcJobItems)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gvJobItems)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
        this.xtraTabControl1.ResumeLayout(false);
        this.tabPageKinds.ResumeLayout(false);
        this.tabPageItems.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.gcStageItem)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gvStageItem)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
        this.panelControl1.ResumeLayout(false);
        this.panelControl1.PerformLayout();
        this.ResumeLayout(false);

    }
}
