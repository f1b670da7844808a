/*
 * Lists maintenance requests in a DevExpress grid, filtered by a side panel of search controls. On
 * load the form builds the grid columns, then restores the saved layout, sets default filter
 * values, runs the first query and adds a customization button to the toolbar. The shared _search
 * object carries state between steps: the picker handlers store chosen entities in it, and
 * refreshGrid copies the date, code and combo values into it, queries the FDM and binds the
 * result. Toolbar clicks are dispatched by item name, and add, edit and delete each refresh the
 * grid afterwards. The grid layout is saved under the form's Name when the form closes.
 */
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using AppServer.Properties;
using Data;
using Data.CommonMethods;
using Data.VO.Accounts;
using Data.VO.Accounts.Representative;
using Data.VO.Maintenance;
using Data.VO.RealEstate;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using FDM;
using FDM.Maintenance;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WinControls;

namespace MaintenanceApp.MaintenanceRequest
{
    public class frmMaintenanceRequestList : AppFormBase
    {
        /// <summary>
        /// Data access object; refreshGrid is its only caller here.
        /// </summary>
        private MaintenanceRequestFDM _fdm = new MaintenanceRequestFDM();
        /// <summary>
        /// Search criteria kept for the life of the form. Entity fields are written only by the
        /// SelectClick handlers and cleared only by refreshGrid when their box is empty, so a
        /// picked entity stays in effect across refreshes until its text is removed.
        /// </summary>
        private MaintenanceRequestFDM.Search _search = new MaintenanceRequestFDM.Search();
        /// <summary>
        /// Result of the last query. It is bound to the grid, handed to currentObj for printing,
        /// and checked for null in RowStyle before any data has loaded.
        /// </summary>
        private IList<MaintenanceRequestVO> _maintenanceRequests;
        private AppBaseEntity appBaseEntity;

        public frmMaintenanceRequestList()
        {
            InitializeComponent();
        }

        #region FromMethods

        /// <summary>
        /// The order matters: refreshGrid reads the dates and combos that InitializeSearch sets,
        /// and the columns must exist before data is bound. An exception in any step is shown once,
        /// and the steps after it are skipped.
        /// </summary>
        private void frmMaintenanceRequestList_Load(object sender, EventArgs e)
        {
            try
            {
                createGrid();
                InitializeSearch();
                refreshGrid();
                tsItems();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// The Name given here must match the "btnShowCustomization" case in the ItemClicked
        /// switch. Inserting at Items.Count appends the button after the existing toolbar items.
        /// </summary>
        private void tsItems()
        {
            ToolStripButton btnCustomization = new ToolStripButton();
            btnCustomization.Text = "Customization";
            if (AppHelper.RightToLeft)
                btnCustomization.Text = "التخصيص";
            btnCustomization.Name = "btnShowCustomization";
            btnCustomization.TextImageRelation = TextImageRelation.ImageAboveText;
            btnCustomization.ImageTransparentColor = Color.Magenta;
            btnCustomization.Image = Resources.Customization;
            tsMaintenanceRequestList.Items.Insert(tsMaintenanceRequestList.Items.Count, btnCustomization);
        }

        private void createGrid()
        {
            // The counter gives the columns consecutive VisibleIndex values in the order they are
            // declared: Code is 0 and Total is 13. Hidden columns still use up a number.
            int i = 0;
            // Code
            GridColumn gcCode = new GridColumn();
            gcCode.VisibleIndex = i++;
            gcCode.Name = "Code";
            gcCode.FieldName = "Code";
            gcCode.Caption = HelperName.Code;
            // The width is taken from the grid control's width when the form loads. At the
            // designer width of 760 this gives 15.2, which Convert.ToInt32 rounds to 15.
            gcCode.Width = Convert.ToInt32(gcMaintenanceRequestList.Width * 0.02);
            // The footer shows the number of rows.
            gcCode.AddFooterSummary(SummaryItemType.Count, ref gvMaintenanceRequestList);
            gvMaintenanceRequestList.Columns.Add(gcCode);

            // Request Date
            GridColumn gcFromDate = new GridColumn();
            gcFromDate.VisibleIndex = i++;
            gcFromDate.Name = "RequestDate";
            gcFromDate.FieldName = "RequestDate";
            gcFromDate.Caption = HelperName.RequestDate;
            gvMaintenanceRequestList.Columns.Add(gcFromDate);

            // Priority
            GridColumn gcPriority = new GridColumn();
            gcPriority.VisibleIndex = i++;
            gcPriority.Name = "PriorityDescription";
            gcPriority.FieldName = "PriorityDescription";
            gcPriority.Caption = HelperName.Priority;
            gvMaintenanceRequestList.Columns.Add(gcPriority);

            // Customer
            GridColumn gcCustomer = new GridColumn();
            gcCustomer.VisibleIndex = i++;
            // The dotted FieldName binds to the Name property of each request's Customer object.
            // The other dotted columns work the same way.
            gcCustomer.Name = "Customer.Name";
            gcCustomer.FieldName = "Customer.Name";
            gcCustomer.Caption = HelperName.Client;
            gvMaintenanceRequestList.Columns.Add(gcCustomer);

            GridColumn gcMaintenanceElement = new GridColumn();
            gcMaintenanceElement.VisibleIndex = i++;
            gcMaintenanceElement.Name = "MaintenanceElement.Name";
            gcMaintenanceElement.FieldName = "MaintenanceElement.Name";
            gcMaintenanceElement.Caption = HelperName.MaintenanceElement;
            gvMaintenanceRequestList.Columns.Add(gcMaintenanceElement);

            GridColumn gcMaintenanceModel = new GridColumn();
            gcMaintenanceModel.VisibleIndex = i++;
            gcMaintenanceModel.Name = "MaintenanceModel.Name";
            gcMaintenanceModel.FieldName = "MaintenanceModel.Name";
            gcMaintenanceModel.Caption = HelperName.Model;
            gvMaintenanceRequestList.Columns.Add(gcMaintenanceModel);

            GridColumn gcRealEstateUnit = new GridColumn();
            gcRealEstateUnit.VisibleIndex = i++;
            gcRealEstateUnit.Name = "RealEstateUnit.Name";
            gcRealEstateUnit.FieldName = "RealEstateUnit.Name";
            gcRealEstateUnit.Caption = HelperName.UnitName;
            gvMaintenanceRequestList.Columns.Add(gcRealEstateUnit);

            GridColumn gcDeletedReason = new GridColumn();
            gcDeletedReason.VisibleIndex = i++;
            gcDeletedReason.Name = "DeletedReason";
            gcDeletedReason.FieldName = "DeletedReason";
            gcDeletedReason.Caption = HelperName.DeletedReason;
            gvMaintenanceRequestList.Columns.Add(gcDeletedReason);

            GridColumn gcCellPhone = new GridColumn();
            gcCellPhone.VisibleIndex = i++;
            gcCellPhone.Name = "Customer.CellPhone";
            gcCellPhone.FieldName = "Customer.CellPhone";
            gcCellPhone.Caption = HelperName.CellPhone;
            gcCellPhone.Visible = false;
            gvMaintenanceRequestList.Columns.Add(gcCellPhone);

            GridColumn gcInsuranceCompany = new GridColumn();
            gcInsuranceCompany.VisibleIndex = i++;
            gcInsuranceCompany.Name = "InsuranceCompany.Name";
            gcInsuranceCompany.FieldName = "InsuranceCompany.Name";
            gcInsuranceCompany.Caption = HelperName.InsuranceCompany;
            gcInsuranceCompany.Visible = false;
            gvMaintenanceRequestList.Columns.Add(gcInsuranceCompany);

            GridColumn gcMaintenanceCompany = new GridColumn();
            gcMaintenanceCompany.VisibleIndex = i++;
            gcMaintenanceCompany.Name = "MaintenanceCompany.Name";
            gcMaintenanceCompany.FieldName = "MaintenanceCompany.Name";
            gcMaintenanceCompany.Caption = HelperName.MaintenanceCompany;
            gcMaintenanceCompany.Visible = false;
            gvMaintenanceRequestList.Columns.Add(gcMaintenanceCompany);

            GridColumn gcNote = new GridColumn();
            gcNote.VisibleIndex = i++;
            gcNote.Name = "Note";
            gcNote.FieldName = "Note";
            gcNote.Caption = HelperName.Note;
            gvMaintenanceRequestList.Columns.Add(gcNote);

            // Status
            GridColumn gcStatus = new GridColumn();
            gcStatus.VisibleIndex = i++;
            gcStatus.Name = "StatusDescription";
            gcStatus.FieldName = "StatusDescription";
            gcStatus.Caption = HelperName.Status;
            gvMaintenanceRequestList.Columns.Add(gcStatus);

            // Total
            GridColumn gcTotal = new GridColumn();
            gcTotal.VisibleIndex = i++;
            gcTotal.Name = "Total";
            gcTotal.FieldName = "Total";
            gcTotal.Caption = HelperName.Total;
            gcTotal.AddDisplayFormat_HideZeroShowNegative();
            // Total is summed in the footer and also for each group, since the group panel is
            // enabled below.
            gcTotal.AddFooterSummary(SummaryItemType.Sum, ref gvMaintenanceRequestList);
            gcTotal.AddGroupSummary(SummaryItemType.Sum, ref gvMaintenanceRequestList);
            gvMaintenanceRequestList.Columns.Add(gcTotal);

            gvMaintenanceRequestList.OptionsBehavior.Editable = false;
            gvMaintenanceRequestList.OptionsView.ShowAutoFilterRow = true;
            gvMaintenanceRequestList.OptionsView.ShowGroupPanel = true;

            // This runs only after every column has been added, so the layout stored under the
            // form's Name (the same key OnFormClosing saves to) can apply to them.
            AppHelper.RestoreLayoutFromXml(gvMaintenanceRequestList, Name);
        }

        private void InitializeSearch()
        {
            // In right-to-left mode, every control in the filter panel is moved to the same left
            // offset.
            if (AppHelper.RightToLeft)
            {
                foreach (Control item in navBarGroupControlContainer1.Controls)
                    item.Left = AppHelper.ControlLeftShift;
            }

            // The default search window starts three months back.
            dtFrom.DateTime = DateTime.Now.AddMonths(-3);
            // The To date is the current time moved an hour later.
            dtToDate.DateTime = DateTime.Now.AddHours(1);

            // The status list comes from the MaintenanceContractVO.Statuses enum and starts on
            // Ongoing, so the first load is already filtered by that status.
            cbStatus.EnumDataSource = typeof(MaintenanceContractVO.Statuses);
            cbStatus.SelectedValue = MaintenanceContractVO.Statuses.Ongoing;

            cbPriority.EnumDataSource = typeof(MaintenanceRequestVO.Priorities);
            // Index 0 is read by refreshGrid as "no priority filter".
            cbPriority.SelectedIndex = 0;
        }

        private void refreshGrid()
        {
            try
            {
                _search.Code = tsMaintenanceRequestList.Items["tbSearch"].Text;
                _search.From = dtFrom.DateTime;
                _search.To = dtToDate.DateTime;
                // An index of 0 or less covers both "nothing selected" (-1) and the unselected
                // first entry (0). Both leave Status null, which means no status filter.
                if (cbStatus.SelectedIndex <= 0)
                    _search.Status = null;
                else
                    _search.Status = (MaintenanceContractVO.Statuses)cbStatus.SelectedValue;
                if (cbPriority.SelectedIndex <= 0)
                    _search.Priority = null;
                else
                    _search.Priority = (MaintenanceRequestVO.Priorities)cbPriority.SelectedValue;

                // An empty box gives 0. Text that is not a number, such as "12a", makes int.Parse
                // throw. The catch below then shows the error, and the grid keeps its previous
                // rows.
                _search.FromCode = !string.IsNullOrEmpty(tbFromCode.Text) ? int.Parse(tbFromCode.Text) : 0;
                _search.ToCode = !string.IsNullOrEmpty(tbToCode.Text) ? int.Parse(tbToCode.Text) : 0;

                // These checks only clear entity criteria. Setting them is left to the SelectClick
                // handlers.
                if (stbCustomer.Text.Equals(""))
                    _search.Customer = null;
                if (stbRepresentative.Text.Equals(""))
                    _search.Representative = null;
                if (string.IsNullOrEmpty(stbInsuranceCompany.Text))
                    _search.InsuranceCompany = null;
                if (string.IsNullOrEmpty(stbMaintenanceCompany.Text))
                    _search.MaintenanceCompany = null;
                if (string.IsNullOrEmpty(stbMaintenanceElement.Text))
                    _search.MaintenanceElement = null;
                if (string.IsNullOrEmpty(stbMaintenanceModel.Text))
                    _search.MaintenanceModel = null;
                if (string.IsNullOrEmpty(stbRepresentative.Text))
                    _search.Representative = null;
                if (string.IsNullOrEmpty(stbRealEstateUnit.Text))
                    _search.RealEstateUnit = null;
                if (string.IsNullOrEmpty(stbProperty.Text))
                    _search.MaintenanceRequestProperty = null;

                // The grid is rebound to each new list, and RefreshData redraws the view.
                _maintenanceRequests = _fdm.GetMaintenanceRequestsBy(_search);
                gcMaintenanceRequestList.DataSource = _maintenanceRequests;
                this.gvMaintenanceRequestList.RefreshData();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Actions are matched by the clicked item's Name, and any name not listed is ignored.
        /// </summary>
        private void tsMaintenanceRequestList_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnAdd":
                    maintenanceRequestAdd();
                    break;
                case "btnEdit":
                    maintenanceRequestEdit();
                    break;
                case "btnDelete":
                    maintenanceRequestDelete();
                    break;

                case "btnImport":
                    break;

                case "btnPrint":
                    // This stores the current result list in currentObj and does nothing else in
                    // this handler.
                    currentObj = _maintenanceRequests;
                    break;
                case "btnRefresh":
                    refreshGrid();
                    break;
                case "btnPrintDefault":
                    AppHelper.ShowPrintDefault(gcMaintenanceRequestList);
                    break;
                case "btnShowCustomization":
                    AppHelper.ShowCustomizationGridForm(gvMaintenanceRequestList, GetFormName());
                    break;
            }
        }

        /// <summary>
        /// This is the same key used for saving and restoring the grid layout.
        /// </summary>
        private string GetFormName() => Name;

        /// <summary>
        /// A negative handle means no data row has focus, for example on an empty grid, a group row
        /// or the auto-filter row. In that case nothing happens.
        /// </summary>
        private void maintenanceRequestDelete()
        {
            try
            {
                if (gvMaintenanceRequestList.FocusedRowHandle < 0)
                    return;
                MaintenanceRequestVO mc = (MaintenanceRequestVO)gvMaintenanceRequestList.GetRow(gvMaintenanceRequestList.FocusedRowHandle);
                // The confirmation form gets only the request Id. The grid is then reloaded to
                // reflect whatever it did.
                new frmDeleteConfirmation().ShowForm(mc.Id);
                refreshGrid();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Unlike delete, this method has no try/catch of its own.
        /// </summary>
        private void maintenanceRequestEdit()
        {
            if (gvMaintenanceRequestList.FocusedRowHandle < 0)
                return;
            MaintenanceRequestVO mc = (MaintenanceRequestVO)gvMaintenanceRequestList.GetRow(gvMaintenanceRequestList.FocusedRowHandle);
            new frmMaintenanceRequest().ShowForm(mc.Id);
            refreshGrid();
        }

        private void maintenanceRequestAdd()
        {
            // Add passes Guid.Empty where edit passes an existing Id, and refreshes the grid in
            // the same way afterwards.
            new frmMaintenanceRequest().ShowForm(Guid.Empty);
            refreshGrid();
        }

        #endregion FromMethods

        #region EventsHandling

        #region Events

        private void navBarControl_SizeChanged(object sender, EventArgs e)
        {
            // The resize handling is delegated, passing the grid, the toolbar and the current form
            // size.
            navBarControl.navBarControl_SizeChanged(ref gcMaintenanceRequestList, this.tsMaintenanceRequestList, this.Height, this.Width);
        }

        /// <summary>
        /// The result is cast with "as", so a selection that is not a CustomerSupplierVO (including
        /// none) sets the criterion to null. The other picker handlers below behave the same way.
        /// </summary>
        private void stbCustomer_SelectClick(object sender, EventArgs e) =>
            _search.Customer = stbCustomer.ShowEntitySelect(frmServerSelect.Kinds.CustomerSupplierSelect) as CustomerSupplierVO;

        private void stbRealEstateUnit_SelectClick(object sender, EventArgs e) =>
            _search.RealEstateUnit = stbRealEstateUnit.ShowEntitySelect(frmServerSelect.Kinds.RealEstateUnitSelect) as RealEstateUnitVO;

        /// <summary>
        /// The insurance company is chosen with the same customer/supplier picker kind as the
        /// customer.
        /// </summary>
        private void stbInsuranceCompany_SelectClick(object sender, EventArgs e) =>
            _search.InsuranceCompany = stbInsuranceCompany.ShowEntitySelect(frmServerSelect.Kinds.CustomerSupplierSelect) as CustomerSupplierVO;

        private void stbMaintenanceCompany_SelectClick(object sender, EventArgs e) =>
            _search.MaintenanceCompany = stbMaintenanceCompany.ShowEntitySelect(frmServerSelect.Kinds.HouseMaintenanceCompanySelect) as CustomerSupplierVO;

        private void stbRepresentative_SelectClick(object sender, EventArgs e) =>
            _search.Representative = stbRepresentative.ShowEntitySelect(frmServerSelect.Kinds.HouseRepresentativeSelect) as RepresentativeVO;

        private void stbMaintenanceElement_SelectClick(object sender, EventArgs e) =>
            _search.MaintenanceElement = stbMaintenanceElement.ShowEntitySelect(frmServerSelect.Kinds.MaintenanceElementSelect) as MaintenanceModuleVO;

        private void stbMaintenanceModel_SelectClick(object sender, EventArgs e) =>
            _search.MaintenanceModel = stbMaintenanceModel.ShowEntitySelect(frmServerSelect.Kinds.MaintenanceModelSelect) as MaintenanceModuleVO;

        /// <summary>
        /// The base handler runs first, and the layout is then written under the form's Name for
        /// createGrid to restore next time.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            AppHelper.SaveLayoutToXml(gvMaintenanceRequestList, Name);
        }

        /// <summary>
        /// RowStyle can fire before any data is bound and for negative handles (group and filter
        /// rows); both are skipped. Rows whose request has IsDeleted set are painted pink to red
        /// and struck through.
        /// </summary>
        private void gvMaintenanceRequestList_RowStyle(object sender, RowStyleEventArgs e)
        {
            if (_maintenanceRequests == null || e.RowHandle < 0)
                return;
            MaintenanceRequestVO request = gvMaintenanceRequestList.GetRow(e.RowHandle) as MaintenanceRequestVO;
            if (request != null && request.IsDeleted)
            {
                e.Appearance.BackColor = Color.Pink;
                e.Appearance.BackColor2 = Color.Red;
                // A new strikeout Font is built from the row's current font on each styled row.
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
            }
        }

        #endregion Events

        /// <summary>
        /// This sets the property criterion, which refreshGrid clears when the box is empty.
        /// </summary>
        private void stbProperty_SelectClick(object sender, EventArgs e) =>
            _search.MaintenanceRequestProperty = stbProperty.ShowEntitySelect(frmServerSelect.Kinds.MaintenanceRequestPropertiesSelect) as MaintenanceRequestPropertyVO;

        #endregion EventsHandling

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private GridControl gcMaintenanceRequestList;
        private GridView gvMaintenanceRequestList;
        private NavBarControl navBarControl;
        private NavBarGroup navBarGroup1;
        private NavBarGroupControlContainer navBarGroupControlContainer1;
        private WinTextBox tbNote;
        private WinTextBox tbToCode;
        private WinTextBox tbFromCode;
        private WinComboBox cbPriority;
        private WinComboBox cbDateSearch;
        private WinComboBox cbStatus;
        private WinToolStripIndex tsMaintenanceRequestList;
        private WinControls.DevExpressControls.DevDateEdit dtFrom;
        private WinControls.DevExpressControls.DevDateEdit dtToDate;
        private WinButtonEdit stbCustomer;
        private WinButtonEdit stbRealEstateUnit;
        private WinButtonEdit stbInsuranceCompany;
        private WinButtonEdit stbMaintenanceCompany;
        private WinButtonEdit stbRepresentative;
        private WinButtonEdit stbMaintenanceElement;
        private WinButtonEdit stbMaintenanceModel;
        private WinButtonEdit stbProperty;

        /// <summary>
        /// The designer's component container is disposed before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar, the side filter panel and the grid. BeginInit and EndInit bracket
        /// the property setup of the DevExpress controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMaintenanceRequestList));
            this.gcMaintenanceRequestList = new GridControl();
            this.gvMaintenanceRequestList = new GridView();
            this.navBarControl = new NavBarControl();
            this.navBarGroup1 = new NavBarGroup();
            this.navBarGroupControlContainer1 = new NavBarGroupControlContainer();
            this.dtToDate = new WinControls.DevExpressControls.DevDateEdit();
            this.dtFrom = new WinControls.DevExpressControls.DevDateEdit();
            this.tbNote = new WinTextBox(this.components);
            this.tbToCode = new WinTextBox(this.components);
            this.tbFromCode = new WinTextBox(this.components);
            this.cbPriority = new WinComboBox();
            this.cbDateSearch = new WinComboBox();
            this.cbStatus = new WinComboBox();
            this.tsMaintenanceRequestList = new WinToolStripIndex(this.components);
            this.stbCustomer = new WinButtonEdit();
            this.stbRealEstateUnit = new WinButtonEdit();
            this.stbInsuranceCompany = new WinButtonEdit();
            this.stbMaintenanceCompany = new WinButtonEdit();
            this.stbRepresentative = new WinButtonEdit();
            this.stbMaintenanceElement = new WinButtonEdit();
            this.stbMaintenanceModel = new WinButtonEdit();
            this.stbProperty = new WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMaintenanceRequestList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaintenanceRequestList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbRealEstateUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbInsuranceCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbMaintenanceCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbRepresentative.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbMaintenanceElement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbMaintenanceModel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbProperty.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gcMaintenanceRequestList
            // 
            this.gcMaintenanceRequestList.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.gcMaintenanceRequestList.Location = new Point(226, 38);
            this.gcMaintenanceRequestList.MainView = this.gvMaintenanceRequestList;
            this.gcMaintenanceRequestList.Name = "gcMaintenanceRequestList";
            this.gcMaintenanceRequestList.Size = new Size(760, 585);
            this.gcMaintenanceRequestList.TabIndex = 16;
            this.gcMaintenanceRequestList.ViewCollection.AddRange(new BaseView[] {
            this.gvMaintenanceRequestList});
            // 
            // gvMaintenanceRequestList
            // 
            this.gvMaintenanceRequestList.GridControl = this.gcMaintenanceRequestList;
            this.gvMaintenanceRequestList.Name = "gvMaintenanceRequestList";
            this.gvMaintenanceRequestList.RowStyle += new RowStyleEventHandler(this.gvMaintenanceRequestList_RowStyle);
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.navBarGroup1;
            this.navBarControl.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl.Groups.AddRange(new NavBarGroup[] {
            this.navBarGroup1});
            this.navBarControl.Location = new Point(0, 38);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 226;
            this.navBarControl.PaintStyleKind = NavBarViewKind.NavigationPane;
            this.navBarControl.Size = new Size(226, 588);
            this.navBarControl.TabIndex = 15;
            this.navBarControl.Text = "navBarControl1";
            this.navBarControl.SizeChanged += new EventHandler(this.navBarControl_SizeChanged);
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Appearance.BackColor = Color.White;
            this.navBarGroup1.Appearance.Options.UseBackColor = true;
            this.navBarGroup1.Caption = "Options";
            this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupClientHeight = 503;
            this.navBarGroup1.GroupStyle = NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Appearance.BackColor = SystemColors.ButtonHighlight;
            this.navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer1.Controls.Add(this.stbProperty);
            this.navBarGroupControlContainer1.Controls.Add(this.stbMaintenanceModel);
            this.navBarGroupControlContainer1.Controls.Add(this.stbMaintenanceElement);
            this.navBarGroupControlContainer1.Controls.Add(this.stbRepresentative);
            this.navBarGroupControlContainer1.Controls.Add(this.stbMaintenanceCompany);
            this.navBarGroupControlContainer1.Controls.Add(this.stbInsuranceCompany);
            this.navBarGroupControlContainer1.Controls.Add(this.stbRealEstateUnit);
            this.navBarGroupControlContainer1.Controls.Add(this.stbCustomer);
            this.navBarGroupControlContainer1.Controls.Add(this.dtToDate);
            this.navBarGroupControlContainer1.Controls.Add(this.dtFrom);
            this.navBarGroupControlContainer1.Controls.Add(this.tbNote);
            this.navBarGroupControlContainer1.Controls.Add(this.tbToCode);
            this.navBarGroupControlContainer1.Controls.Add(this.tbFromCode);
            this.navBarGroupControlContainer1.Controls.Add(this.cbPriority);
            this.navBarGroupControlContainer1.Controls.Add(this.cbDateSearch);
            this.navBarGroupControlContainer1.Controls.Add(this.cbStatus);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new Size(226, 503);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // dtToDate
            // 
            this.dtToDate.DateTypes = default(WinControls.DevExpressControls.DateTypes);
            this.dtToDate.EditValue = new DateTime(2024, 7, 2, 9, 31, 17, 373);
            this.dtToDate.Label = "To Date";
            this.dtToDate.LabelArabic = "الى تاريخ";
            this.dtToDate.Location = new Point(75, 60);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.MaskSettings.Set("mask", "d");
            this.dtToDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtToDate.Size = new Size(122, 20);
            this.dtToDate.TabIndex = 2258;
            // 
            // dtFrom
            // 
            this.dtFrom.DateTypes = default(WinControls.DevExpressControls.DateTypes);
            this.dtFrom.EditValue = new DateTime(2024, 7, 2, 9, 31, 17, 380);
            this.dtFrom.Label = "From Date";
            this.dtFrom.LabelArabic = "من تاريخ";
            this.dtFrom.Location = new Point(75, 34);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.MaskSettings.Set("mask", "d");
            this.dtFrom.Properties.UseMaskAsDisplayFormat = true;
            this.dtFrom.Size = new Size(122, 20);
            this.dtFrom.TabIndex = 2256;
            // 
            // tbNote
            // 
            this.tbNote.DecmailRound = 2;
            this.tbNote.DelayedTextChangedTimeout = 0;
            this.tbNote.IsDecmailRound = false;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "البيان";
            this.tbNote.Location = new Point(75, 400);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new Size(122, 20);
            this.tbNote.TabIndex = 2170;
            // 
            // tbToCode
            // 
            this.tbToCode.DecmailRound = 2;
            this.tbToCode.DelayedTextChangedTimeout = 0;
            this.tbToCode.IsDecmailRound = false;
            this.tbToCode.Label = "To Code";
            this.tbToCode.LabelArabic = "الى رقم";
            this.tbToCode.Location = new Point(75, 166);
            this.tbToCode.Name = "tbToCode";
            this.tbToCode.Size = new Size(122, 20);
            this.tbToCode.TabIndex = 1826;
            // 
            // tbFromCode
            // 
            this.tbFromCode.DecmailRound = 2;
            this.tbFromCode.DelayedTextChangedTimeout = 0;
            this.tbFromCode.IsDecmailRound = false;
            this.tbFromCode.Label = "From Code";
            this.tbFromCode.LabelArabic = "من رقم";
            this.tbFromCode.Location = new Point(75, 140);
            this.tbFromCode.Name = "tbFromCode";
            this.tbFromCode.Size = new Size(122, 20);
            this.tbFromCode.TabIndex = 1827;
            // 
            // cbPriority
            // 
            this.cbPriority.ChekForItemExists = false;
            this.cbPriority.DisplayMember = "DisplayMember";
            this.cbPriority.FormattingEnabled = true;
            this.cbPriority.ItemsDataSource = null;
            this.cbPriority.Label = "Priority";
            this.cbPriority.LabelArabic = "أولية";
            this.cbPriority.Location = new Point(75, 113);
            this.cbPriority.Name = "cbPriority";
            this.cbPriority.ShowUnselectedItem = true;
            this.cbPriority.Size = new Size(122, 21);
            this.cbPriority.TabIndex = 49;
            this.cbPriority.ValueMember = "ValueMember";
            // 
            // cbDateSearch
            // 
            this.cbDateSearch.ChekForItemExists = false;
            this.cbDateSearch.DisplayMember = "DisplayMember";
            this.cbDateSearch.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDateSearch.FormattingEnabled = true;
            this.cbDateSearch.ItemsDataSource = null;
            this.cbDateSearch.Label = "Filter By";
            this.cbDateSearch.LabelArabic = "بحث في";
            this.cbDateSearch.Location = new Point(75, 7);
            this.cbDateSearch.Name = "cbDateSearch";
            this.cbDateSearch.ShowUnselectedItem = false;
            this.cbDateSearch.Size = new Size(122, 21);
            this.cbDateSearch.TabIndex = 49;
            this.cbDateSearch.ValueMember = "ValueMember";
            // 
            // cbStatus
            // 
            this.cbStatus.ChekForItemExists = false;
            this.cbStatus.DisplayMember = "DisplayMember";
            this.cbStatus.FormattingEnabled = true;
            this.cbStatus.ItemsDataSource = null;
            this.cbStatus.Label = "Status";
            this.cbStatus.LabelArabic = "الحالة";
            this.cbStatus.Location = new Point(75, 86);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.ShowUnselectedItem = true;
            this.cbStatus.Size = new Size(122, 21);
            this.cbStatus.TabIndex = 49;
            this.cbStatus.ValueMember = "ValueMember";
            // 
            // tsMaintenanceRequestList
            // 
            this.tsMaintenanceRequestList.Location = new Point(0, 0);
            this.tsMaintenanceRequestList.Name = "tsMaintenanceRequestList";
            this.tsMaintenanceRequestList.Size = new Size(986, 38);
            this.tsMaintenanceRequestList.TabIndex = 14;
            this.tsMaintenanceRequestList.Text = "winToolStripIndex1";
            this.tsMaintenanceRequestList.ItemClicked += new ToolStripItemClickedEventHandler(this.tsMaintenanceRequestList_ItemClicked);
            // 
            // stbCustomer
            // 
            this.stbCustomer.Label = "Customer";
            this.stbCustomer.LabelArabic = "الزبون";
            this.stbCustomer.Location = new Point(75, 192);
            this.stbCustomer.Name = "stbCustomer";
            this.stbCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbCustomer.Size = new Size(122, 20);
            this.stbCustomer.TabIndex = 2283;
            this.stbCustomer.SelectClick += new EventHandler(this.stbCustomer_SelectClick);
            // 
            // stbRealEstateUnit
            // 
            this.stbRealEstateUnit.Label = "Unit";
            this.stbRealEstateUnit.LabelArabic = "الوحدة السكنية";
            this.stbRealEstateUnit.Location = new Point(75, 218);
            this.stbRealEstateUnit.Name = "stbRealEstateUnit";
            this.stbRealEstateUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbRealEstateUnit.Size = new Size(122, 20);
            this.stbRealEstateUnit.TabIndex = 2284;
            this.stbRealEstateUnit.SelectClick += new EventHandler(this.stbRealEstateUnit_SelectClick);
            // 
            // stbInsuranceCompany
            // 
            this.stbInsuranceCompany.Label = "Insurance  Co.";
            this.stbInsuranceCompany.LabelArabic = "شركة التأمين";
            this.stbInsuranceCompany.Location = new Point(75, 244);
            this.stbInsuranceCompany.Name = "stbInsuranceCompany";
            this.stbInsuranceCompany.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbInsuranceCompany.Size = new Size(122, 20);
            this.stbInsuranceCompany.TabIndex = 2285;
            this.stbInsuranceCompany.SelectClick += new EventHandler(this.stbInsuranceCompany_SelectClick);
            // 
            // stbMaintenanceCompany
            // 
            this.stbMaintenanceCompany.Label = "Maintenance  Co.";
            this.stbMaintenanceCompany.LabelArabic = "شركة الصيانة";
            this.stbMaintenanceCompany.Location = new Point(75, 270);
            this.stbMaintenanceCompany.Name = "stbMaintenanceCompany";
            this.stbMaintenanceCompany.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbMaintenanceCompany.Size = new Size(122, 20);
            this.stbMaintenanceCompany.TabIndex = 2287;
            this.stbMaintenanceCompany.SelectClick += new EventHandler(this.stbMaintenanceCompany_SelectClick);
            // 
            // stbRepresentative
            // 
            this.stbRepresentative.Label = "Rep";
            this.stbRepresentative.LabelArabic = "مندوب";
            this.stbRepresentative.Location = new Point(75, 296);
            this.stbRepresentative.Name = "stbRepresentative";
            this.stbRepresentative.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbRepresentative.Size = new Size(122, 20);
            this.stbRepresentative.TabIndex = 2289;
            this.stbRepresentative.SelectClick += new EventHandler(this.stbRepresentative_SelectClick);
            // 
            // stbMaintenanceElement
            // 
            this.stbMaintenanceElement.Label = "Maintenance  Element";
            this.stbMaintenanceElement.LabelArabic = "عنصر الصيانة";
            this.stbMaintenanceElement.Location = new Point(75, 322);
            this.stbMaintenanceElement.Name = "stbMaintenanceElement";
            this.stbMaintenanceElement.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbMaintenanceElement.Size = new Size(122, 20);
            this.stbMaintenanceElement.TabIndex = 2290;
            this.stbMaintenanceElement.SelectClick += new EventHandler(this.stbMaintenanceElement_SelectClick);
            // 
            // stbMaintenanceModel
            // 
            this.stbMaintenanceModel.Label = "Maintenance Model";
            this.stbMaintenanceModel.LabelArabic = "نموذج الصيانة";
            this.stbMaintenanceModel.Location = new Point(75, 348);
            this.stbMaintenanceModel.Name = "stbMaintenanceModel";
            this.stbMaintenanceModel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbMaintenanceModel.Size = new Size(122, 20);
            this.stbMaintenanceModel.TabIndex = 2292;
            this.stbMaintenanceModel.SelectClick += new EventHandler(this.stbMaintenanceModel_SelectClick);
            // 
            // stbProperty
            // 
            this.stbProperty.Label = "Property";
            this.stbProperty.LabelArabic = "الخاصية";
            this.stbProperty.Location = new Point(75, 374);
            this.stbProperty.Name = "stbProperty";
            this.stbProperty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbProperty.Size = new Size(122, 20);
            this.stbProperty.TabIndex = 2294;
            this.stbProperty.SelectClick += new EventHandler(this.stbProperty_SelectClick);
            // 
            // frmMaintenanceRequestList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(986, 626);
            this.Controls.Add(this.gcMaintenanceRequestList);
            this.Controls.Add(this.navBarControl);
            this.Controls.Add(this.tsMaintenanceRequestList);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMaintenanceRequestList";
            this.Text = "Maintenance Request List";
            this.Load += new EventHandler(this.frmMaintenanceRequestList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcMaintenanceRequestList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaintenanceRequestList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.navBarGroupControlContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbRealEstateUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbInsuranceCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbMaintenanceCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbRepresentative.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbMaintenanceElement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbMaintenanceModel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbProperty.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
