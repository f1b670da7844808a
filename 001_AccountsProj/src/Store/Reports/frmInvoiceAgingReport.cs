/*
 * Shows an invoice aging report in a DevExpress pivot grid, with client rows against period
 * columns and a balance in each cell. On load the form fills the currency and kind pickers and the
 * period boxes from the defaults of a single `_search` filter object. It then shifts the
 * side-panel controls for right-to-left use, builds the pivot fields and restores the saved grid
 * layout. The Refresh button copies the panel's values into `_search`, asks `InvoiceFDM` for the
 * aging rows and binds them to the grid. The entity picker buttons write their selections straight
 * into `_search`, and closing the form saves the grid layout under the form's `Name`.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AppServer.BaseForm;
using AppServer.AppCode;
using AppServer.Commons;
using Data;
using Data.VO.Store;
using DevExpress.XtraNavBar;
using FDM;
using FDM.Store;
using WinControls;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Card;
using AppServer.XtraGrid;
using Data.VO.Store.Reports;
using DevExpress.XtraPivotGrid;
using ExtensionMethods = AppServer.AppCode.ExtensionMethods;
namespace AccountsProj.Store.Reports
{
    public class frmInvoiceAgingReport : AppFormBase
    {
        #region Fields
        /// <summary>
        /// `_fdm` serves both the currency list and the aging query. `_search` lives as long as the
        /// form and is written by both the picker handlers and `refreshGrid`, so a value that is
        /// not overwritten carries over to the next refresh.
        /// </summary>
        InvoiceFDM _fdm = new InvoiceFDM();
        InvoiceFDM.Search _search = new InvoiceFDM.Search();
        /// <summary>
        /// Holds the rows last bound to the grid; it stays null until a refresh gets past
        /// validation.
        /// </summary>
        IList<InvoiceVoucherVO> _list;

        private System.ComponentModel.IContainer components;
        private WinControls.WinToolStripReportIndex tsInvoiceVoucherReport;
        private DevExpress.XtraNavBar.NavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private WinControls.WinComboBox cbKind;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl1;
        private WinControls.WinComboBox cbCurrency;
        private WinControls.WinTextBox tbDocument;
        private WinControls.WinTextBox tbBookNumber;
        private WinControls.WinTextBox tbCountPeriod;
        private WinControls.WinTextBox tbDaysPeriod;
        private WinControls.DevExpressControls.DevDateEdit dtToDate;
        private WinControls.WinButtonEdit stbRepresentative;
        private WinControls.WinButtonEdit stbCustomer;
        private WinControls.WinButtonEdit stbCostCenter;
        private WinControls.WinButtonEdit stbBranch;
        #endregion

        #region Constructors

        public frmInvoiceAgingReport()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// The order matters because `createGrid` restores a saved layout, and that layout can only
        /// apply to fields that already exist.
        /// </summary>
        private void frmInvoiceVoucherReport_Load(object sender, EventArgs e)
        {
            InitializeSearch();
            layOutControls();
            createGrid();
        }

        /// <summary>
        /// In right-to-left mode every control in the filter container gets the same `Left` offset,
        /// and any position set by the designer is overwritten.
        /// </summary>
        private void layOutControls()
        {
            navBarControl.ActiveGroup = navBarGroup1;
            if (AppHelper.RightToLeft)
            {
                foreach (Control c in navBarGroupControlContainer1.Controls)
                {
                    c.Left = AppHelper.ControlLeftShift;
                }
            }
        }

        /// <summary>
        /// Fields bind by property path, so `Invoice.ClientName` reads `ClientName` from each row's
        /// `Invoice`. Only the client name starts visible in the row area; the code, date, kind and
        /// net fields are added hidden.
        /// </summary>
        private void createGrid()
        {
            PivotGridField field;
            PivotGridField field1;
            PivotGridField field2;
            PivotGridField field3;
            PivotGridField field4;
            PivotGridField field7;


            field = new PivotGridField("Invoice.ClientName", PivotArea.RowArea);
            field.Caption = "Client Name";
            field.Width = 200;
            pivotGridControl1.Fields.Add(field);

            field1 = new PivotGridField("Invoice.Code", PivotArea.RowArea);
            field1.Caption = "Invoice Code";
            field1.Width = 100;
            field1.Visible = false;
            pivotGridControl1.Fields.Add(field1);

            field2 = new PivotGridField("Invoice.InvoiceDate", PivotArea.RowArea);
            field2.Caption = "Invoice Date";
            field2.Width = 100;
            field2.Visible = false;
            pivotGridControl1.Fields.Add(field2);

            field3 = new PivotGridField("Invoice.KindDescrption", PivotArea.RowArea);
            field3.Caption = "Invoice Kind";
            field3.Width = 50;
            field3.Visible = false;
            pivotGridControl1.Fields.Add(field3);

            field4 = new PivotGridField("Invoice.InvoiceTotalNet", PivotArea.RowArea);
            field4.Caption = "Invoice Total Net";
            field4.Width = 100;
            field4.Visible = false;
            AppHelper.pivotGridFieldNumberFormat(field4);
            pivotGridControl1.Fields.Add(field4);

            // `PeriodOrder` and then `DurationPeriod` sit in the column area, so each period
            // column heading nests its duration under an ascending period order.
            field7 = new PivotGridField("PeriodOrder", PivotArea.ColumnArea);
            field7.Caption = "PeriodOrder";
            field7.Width = 100;
            field7.SortOrder = PivotSortOrder.Ascending;
            pivotGridControl1.Fields.Add(field7);

            PivotGridField field8 = new PivotGridField("DurationPeriod", PivotArea.ColumnArea);
            field8.Caption = "DurationPeriod";
            field8.Width = 100;
            AppHelper.pivotGridFieldNumberFormat(field8);
            pivotGridControl1.Fields.Add(field8);

            // `BalancePeriod` is the only field in the data area, so it supplies every cell value
            // for a client and period.
            PivotGridField field11 = new PivotGridField("BalancePeriod", PivotArea.DataArea);
            field11.Caption = "BalancePeriod";
            field11.Width = 100;
            AppHelper.pivotGridFieldNumberFormat(field11);
            pivotGridControl1.Fields.Add(field11);
            

            // This block only replaces captions; the field set and the bindings stay the same in
            // both languages.
            if (AppHelper.RightToLeft)
            {
                field1.Caption = "كود";
                field7.Caption = "الدورة";
                field2.Caption = "تاريخ الفاتورة";
                field.Caption = "إسم الزبون";
                field3.Caption = "نوع الفاتورة";
                field4.Caption = "الصافي";
                field8.Caption = "الفترة";
                field11.Caption = "الرصيد";
            }

            pivotGridControl1.OptionsBehavior.HorizontalScrolling = DevExpress.XtraPivotGrid.PivotGridScrolling.CellsArea;
            GridHelper.SetPivotGridControlAppearance(ref pivotGridControl1);
            // The layout is restored under the form's `Name`, the same key that `OnFormClosing`
            // saves with, and it runs after all fields are added.
            pivotGridControl1.RestorePivotGridControlLayoutFromXml(Name);
        }

        override protected void OnFormClosing(FormClosingEventArgs e)
        {
            // The layout is saved before the base closing logic runs.
            pivotGridControl1.SavePivotGridControlLayoutToXml(Name);
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Buttons are dispatched by item name, and a name not listed here does nothing.
        /// </summary>
        private void tsInvoiceVoucherReport_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    break;
                case "btnPrint":
                    // Hands the last loaded list to the inherited `currentObj`; before any refresh
                    // this is null.
                    currentObj = _list;
                    break;
                case "btnPrintDefault":
                    pivotGridControl1.ShowPivotGridPrintDefault();
                    break;
                case "btnRefresh":
                    refreshGrid();
                    break;
                case "btnShowCustomization":
                    pivotGridControl1.ShowCustomizationPivotGridControl(Name);
                    break;
            }

        }

        private void InitializeSearch()
        {
            // The designer placeholder members are replaced with `Name` and `Id`, and
            // `refreshGrid` casts the selected `Id` to `Guid`.
            cbCurrency.DataSource = _fdm.GetCurrencies(true, false);
            cbCurrency.DisplayMember = "Name";
            cbCurrency.ValueMember = "Id";

            cbKind.ItemsDataSource = EnumHelper.ToBindingList(Data.VO.Accounts.AccountVO.AccountTypes.Customer, Data.VO.Accounts.AccountVO.AccountTypes.Supplier);

            // The period boxes start from whatever defaults `_search` was built with.
            tbDaysPeriod.Text = Convert.ToString(this._search.DaysPeriodAging);
            tbCountPeriod.Text = Convert.ToString(this._search.CountPeriod);

        }

        private void refreshGrid()
        {
            // The date is stored before validation, so a refresh rejected for bad period input
            // still leaves the new date in `_search`.
            this._search.To = dtToDate.DateTime;
            // A blank, non-numeric or out-of-range period box stops the refresh with a message.
            if (!int.TryParse(tbDaysPeriod.Text, out int daysPeriod) || !int.TryParse(tbCountPeriod.Text, out int countPeriod))
            {
                AppHelper.ShowMessage(this, AppHelper.RightToLeft ? "أدخل عدد الأيام وعدد الفترات أرقاما" : "Enter the days and the count of periods as numbers");
                return;
            }
            this._search.DaysPeriodAging = daysPeriod;
            this._search.CountPeriod = countPeriod;

            this._search.Document = tbDocument.Text;
            this._search.BookNumber = tbBookNumber.Text;
            // Only the typed text goes into `ClientName`; `CustomerSupplier` keeps whatever
            // `stbCustomer_SelectClick` last put there.
            this._search.ClientName = stbCustomer.Text;
            // An emptied box clears the selection a picker stored earlier. A box with text keeps
            // that selection untouched.
            if (stbCostCenter.Text.Equals(""))
                this._search.CostCenter = null;
            if (stbBranch.Text.Equals(""))
                this._search.Branch = null;
            if (string.IsNullOrEmpty(stbRepresentative.Text))
                this._search.Representative = null;
            // Index -1 means no currency is selected and gives a null filter; any other index must
            // carry a `Guid` value or the cast throws.
            if (cbCurrency.SelectedIndex == -1)
                this._search.Currency = null;
            else
                this._search.Currency = (Guid)cbCurrency.SelectedValue;

            // Position 0 becomes `Sale` and position 1 becomes `Purchase`, which depends on the
            // `Customer`, `Supplier` order passed in `InitializeSearch`. Any other index leaves
            // `Kind` as it was.
            if (cbKind.SelectedIndex == 0)
                _search.Kind = InvoiceVO.Kinds.Sale;
            else if (cbKind.SelectedIndex == 1)
                _search.Kind = InvoiceVO.Kinds.Purchase;

            // The grid is rebound to the newly returned list, and `_list` keeps the same list for
            // printing.
            _list = _fdm.GetInvoiceVouchersAgingReportBy(this._search);
            pivotGridControl1.DataSource = _list;
        }

        private void stbCustomer_SelectClick(object sender, EventArgs e)
        {
            // The `as` cast stores null when the selector returns nothing of the expected type,
            // which clears this filter.
            _search.CustomerSupplier = (sender as WinButtonEdit).ShowEntitySelect(AppServer.BaseForm.frmServerSelect.Kinds.CustomerSupplier) as Data.VO.Accounts.CustomerSupplierVO;
        }

        private void stbCostCenter_SelectClick(object sender, EventArgs e)
        {
            _search.CostCenter = (sender as WinButtonEdit).ShowEntitySelect(AppServer.BaseForm.frmServerSelect.Kinds.CostCenter) as Data.VO.Accounts.CostCenterVO;
        }

        private void stbBranch_SelectClick(object sender, EventArgs e)
        {
            _search.Branch = (sender as WinButtonEdit).ShowEntitySelect(AppServer.BaseForm.frmServerSelect.Kinds.Branch) as Data.VO.Commons.BranchVO;
        }


        private void navBarControl_SizeChanged(object sender, EventArgs e)
        {
            // Resizing of the panel and grid against the toolbar and the form size is passed
            // entirely to the shared helper.
            ExtensionMethods.navBarControl_SizeChanged(ref navBarControl, ref pivotGridControl1, tsInvoiceVoucherReport, Height, Width);
        }


        private void stbRepresentative_SelectClick(object sender, EventArgs e)
        {
            _search.Representative = (sender as WinButtonEdit).ShowEntitySelect(AppServer.BaseForm.frmServerSelect.Kinds.Representative) as Data.VO.Accounts.Representative.RepresentativeVO;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer wires the handlers above here, including `ItemClicked`, the `SelectClick`
        /// events, `SizeChanged` and `Load`. Renaming a handler or a toolbar item means updating
        /// this wiring too.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.tsInvoiceVoucherReport = new WinControls.WinToolStripReportIndex(this.components);
            this.navBarControl = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.stbRepresentative = new WinControls.WinButtonEdit();
            this.dtToDate = new WinControls.DevExpressControls.DevDateEdit();
            this.tbDocument = new WinControls.WinTextBox(this.components);
            this.tbBookNumber = new WinControls.WinTextBox(this.components);
            this.cbCurrency = new WinControls.WinComboBox();
            this.tbDaysPeriod = new WinControls.WinTextBox(this.components);
            this.tbCountPeriod = new WinControls.WinTextBox(this.components);
            this.cbKind = new WinControls.WinComboBox();
            this.pivotGridControl1 = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.stbCustomer = new WinControls.WinButtonEdit();
            this.stbCostCenter = new WinControls.WinButtonEdit();
            this.stbBranch = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbRepresentative.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbCostCenter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbBranch.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tsInvoiceVoucherReport
            // 
            this.tsInvoiceVoucherReport.Location = new System.Drawing.Point(0, 0);
            this.tsInvoiceVoucherReport.Name = "tsInvoiceVoucherReport";
            this.tsInvoiceVoucherReport.Size = new System.Drawing.Size(1095, 38);
            this.tsInvoiceVoucherReport.TabIndex = 10;
            this.tsInvoiceVoucherReport.Text = "winToolStripReportIndex1";
            this.tsInvoiceVoucherReport.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsInvoiceVoucherReport_ItemClicked);
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.navBarGroup1;
            this.navBarControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
            this.navBarControl.Location = new System.Drawing.Point(1, 36);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 226;
            this.navBarControl.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.navBarControl.Size = new System.Drawing.Size(226, 671);
            this.navBarControl.TabIndex = 14;
            this.navBarControl.Text = "navBarControl1";
            this.navBarControl.SizeChanged += new System.EventHandler(this.navBarControl_SizeChanged);
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Appearance.BackColor = System.Drawing.Color.White;
            this.navBarGroup1.Appearance.Options.UseBackColor = true;
            this.navBarGroup1.Caption = "Options";
            this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupClientHeight = 586;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer1.Controls.Add(this.stbBranch);
            this.navBarGroupControlContainer1.Controls.Add(this.stbCostCenter);
            this.navBarGroupControlContainer1.Controls.Add(this.stbCustomer);
            this.navBarGroupControlContainer1.Controls.Add(this.stbRepresentative);
            this.navBarGroupControlContainer1.Controls.Add(this.dtToDate);
            this.navBarGroupControlContainer1.Controls.Add(this.tbDocument);
            this.navBarGroupControlContainer1.Controls.Add(this.tbBookNumber);
            this.navBarGroupControlContainer1.Controls.Add(this.cbCurrency);
            this.navBarGroupControlContainer1.Controls.Add(this.tbDaysPeriod);
            this.navBarGroupControlContainer1.Controls.Add(this.tbCountPeriod);
            this.navBarGroupControlContainer1.Controls.Add(this.cbKind);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(226, 586);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // stbRepresentative
            // 
            this.stbRepresentative.Label = "Rep";
            this.stbRepresentative.LabelArabic = "مندوب";
            this.stbRepresentative.Location = new System.Drawing.Point(78, 345);
            this.stbRepresentative.Name = "stbRepresentative";
            this.stbRepresentative.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.stbRepresentative.Size = new System.Drawing.Size(120, 20);
            this.stbRepresentative.TabIndex = 2219;
            this.stbRepresentative.SelectClick += new System.EventHandler(this.stbRepresentative_SelectClick);
            // 
            // dtToDate
            // 
            this.dtToDate.DateTypes = WinControls.DevExpressControls.DateTypes.Date;
            this.dtToDate.EditValue = new System.DateTime(2024, 6, 19, 16, 39, 18, 424);
            this.dtToDate.Label = "To Date";
            this.dtToDate.LabelArabic = "الى تاريخ";
            this.dtToDate.Location = new System.Drawing.Point(78, 79);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.MaskSettings.Set("mask", "d");
            this.dtToDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtToDate.Size = new System.Drawing.Size(120, 20);
            this.dtToDate.TabIndex = 2205;
            // 
            // tbDocument
            // 
            this.tbDocument.DecmailRound = 2;
            this.tbDocument.DelayedTextChangedTimeout = 0;
            this.tbDocument.IsDecmailRound = false;
            this.tbDocument.Label = "Document";
            this.tbDocument.LabelArabic = "المستند";
            this.tbDocument.Location = new System.Drawing.Point(78, 312);
            this.tbDocument.Name = "tbDocument";
            this.tbDocument.Size = new System.Drawing.Size(120, 20);
            this.tbDocument.TabIndex = 2191;
            // 
            // tbBookNumber
            // 
            this.tbBookNumber.DecmailRound = 2;
            this.tbBookNumber.DelayedTextChangedTimeout = 0;
            this.tbBookNumber.IsDecmailRound = false;
            this.tbBookNumber.Label = "BookNumber";
            this.tbBookNumber.LabelArabic = "الدفتر";
            this.tbBookNumber.Location = new System.Drawing.Point(78, 279);
            this.tbBookNumber.Name = "tbBookNumber";
            this.tbBookNumber.Size = new System.Drawing.Size(120, 20);
            this.tbBookNumber.TabIndex = 2190;
            // 
            // cbCurrency
            // 
            this.cbCurrency.ChekForItemExists = false;
            this.cbCurrency.DisplayMember = "DisplayMember";
            this.cbCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCurrency.FormattingEnabled = true;
            this.cbCurrency.ItemsDataSource = null;
            this.cbCurrency.Label = "Currency";
            this.cbCurrency.LabelArabic = "العملة";
            this.cbCurrency.Location = new System.Drawing.Point(78, 112);
            this.cbCurrency.Name = "cbCurrency";
            this.cbCurrency.ShowUnselectedItem = true;
            this.cbCurrency.Size = new System.Drawing.Size(120, 21);
            this.cbCurrency.TabIndex = 2186;
            this.cbCurrency.ValueMember = "ValueMember";
            // 
            // tbDaysPeriod
            // 
            this.tbDaysPeriod.DecmailRound = 2;
            this.tbDaysPeriod.DelayedTextChangedTimeout = 0;
            this.tbDaysPeriod.IsDecmailRound = false;
            this.tbDaysPeriod.Label = "Days Period";
            this.tbDaysPeriod.LabelArabic = "مدة الفترة";
            this.tbDaysPeriod.Location = new System.Drawing.Point(78, 46);
            this.tbDaysPeriod.Name = "tbDaysPeriod";
            this.tbDaysPeriod.Size = new System.Drawing.Size(120, 20);
            this.tbDaysPeriod.TabIndex = 2170;
            // 
            // tbCountPeriod
            // 
            this.tbCountPeriod.DecmailRound = 2;
            this.tbCountPeriod.DelayedTextChangedTimeout = 0;
            this.tbCountPeriod.IsDecmailRound = false;
            this.tbCountPeriod.Label = "Count Period";
            this.tbCountPeriod.LabelArabic = "عدد الفترات";
            this.tbCountPeriod.Location = new System.Drawing.Point(78, 13);
            this.tbCountPeriod.Name = "tbCountPeriod";
            this.tbCountPeriod.Size = new System.Drawing.Size(120, 20);
            this.tbCountPeriod.TabIndex = 2170;
            // 
            // cbKind
            // 
            this.cbKind.ChekForItemExists = false;
            this.cbKind.DisplayMember = "DisplayMember";
            this.cbKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKind.FormattingEnabled = true;
            this.cbKind.ItemsDataSource = null;
            this.cbKind.Label = "Kind";
            this.cbKind.LabelArabic = "النوع";
            this.cbKind.Location = new System.Drawing.Point(78, 146);
            this.cbKind.Name = "cbKind";
            this.cbKind.ShowUnselectedItem = false;
            this.cbKind.Size = new System.Drawing.Size(120, 21);
            this.cbKind.TabIndex = 49;
            this.cbKind.ValueMember = "ValueMember";
            // 
            // pivotGridControl1
            // 
            this.pivotGridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pivotGridControl1.Location = new System.Drawing.Point(233, 36);
            this.pivotGridControl1.Name = "pivotGridControl1";
            this.pivotGridControl1.Size = new System.Drawing.Size(862, 582);
            this.pivotGridControl1.TabIndex = 13;
            // 
            // stbCustomer
            // 
            this.stbCustomer.Label = "Client";
            this.stbCustomer.LabelArabic = "العميل";
            this.stbCustomer.Location = new System.Drawing.Point(78, 180);
            this.stbCustomer.Name = "stbCustomer";
            this.stbCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbCustomer.Size = new System.Drawing.Size(120, 20);
            this.stbCustomer.TabIndex = 2234;
            this.stbCustomer.SelectClick += new System.EventHandler(this.stbCustomer_SelectClick);
            // 
            // stbCostCenter
            // 
            this.stbCostCenter.Label = "Cost Center";
            this.stbCostCenter.LabelArabic = "مركز الكلفة";
            this.stbCostCenter.Location = new System.Drawing.Point(78, 213);
            this.stbCostCenter.Name = "stbCostCenter";
            this.stbCostCenter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbCostCenter.Size = new System.Drawing.Size(120, 20);
            this.stbCostCenter.TabIndex = 2235;
            this.stbCostCenter.SelectClick += new System.EventHandler(this.stbCostCenter_SelectClick);
            // 
            // stbBranch
            // 
            this.stbBranch.Label = "Branch";
            this.stbBranch.LabelArabic = "الفرع";
            this.stbBranch.Location = new System.Drawing.Point(78, 246);
            this.stbBranch.Name = "stbBranch";
            this.stbBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbBranch.Size = new System.Drawing.Size(120, 20);
            this.stbBranch.TabIndex = 2237;
            this.stbBranch.SelectClick += new System.EventHandler(this.stbBranch_SelectClick);
            // 
            // frmInvoiceAgingReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1095, 624);
            this.Controls.Add(this.navBarControl);
            this.Controls.Add(this.pivotGridControl1);
            this.Controls.Add(this.tsInvoiceVoucherReport);
            this.Name = "frmInvoiceAgingReport";
            this.Text = "Invoice Aging Report";
            this.Load += new System.EventHandler(this.frmInvoiceVoucherReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.navBarGroupControlContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbRepresentative.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbCostCenter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbBranch.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
