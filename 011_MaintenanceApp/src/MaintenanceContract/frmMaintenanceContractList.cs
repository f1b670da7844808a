/*
 * Shows maintenance contracts in a grid, filtered by a side panel of search controls, and routes
 * toolbar clicks to add, edit, delete, refresh, print and layout actions. On load it builds the
 * grid columns, fills the filter combos and default dates, runs the first search and customizes
 * the toolbar. All filter state lives in one shared _search object. The select-button handlers
 * store a picked entity into it at once, while refreshGrid copies the text, date and combo values
 * into it, clears entities whose box is empty, and asks _fdm for matching contracts. Grid layout
 * is restored from XML after the columns are built and saved when the form closes.
 */
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using AppServer.XtraGrid;
using Data.CommonMethods;
using Data.VO.Maintenance;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using FDM;
using FDM.Maintenance;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using WinControls;
using WinControls.DevExpressControls;

namespace MaintenanceApp.MaintenanceContract
{
    public partial class frmMaintenanceContractList : AppFormBase
    {
        /// <summary>
        /// The latest search result and the grid's data source. It stays null until refreshGrid
        /// first succeeds, and the print button hands it on through currentObj.
        /// </summary>
        IList<MaintenanceContractVO> _maintenanceContracts = null;
        /// <summary>
        /// Data access object for contracts, used both to search and to delete by id.
        /// </summary>
        MaintenanceContractFDM _fdm = new MaintenanceContractFDM();
        /// <summary>
        /// One search object reused by every refresh, so an entity picked through a select button
        /// stays in the filter until its box is emptied and the grid is refreshed again.
        /// </summary>
        MaintenanceContractFDM.Search _search = new MaintenanceContractFDM.Search();
        Data.AppBaseEntity appBaseEntity;

        /// <summary>
        /// Only builds the controls here; grid columns, filter defaults and data are set up by the
        /// Load handler.
        /// </summary>
        public frmMaintenanceContractList()
        {
            InitializeComponent();

        }

        /// <summary>
        /// The order matters here. Columns must exist before createGrid restores the saved layout
        /// onto them. InitializeSearch must fill cbDateSearch before refreshGrid casts its
        /// SelectedValue. Nothing here is truly awaited, so the returned task completes
        /// synchronously. Any exception from these steps is caught and shown without an owner
        /// window.
        /// </summary>
        public async Task frmMaintenanceContractList_Load_Task()
        {
            try
            {
                createGrid();
                InitializeSearch();
                refreshGrid();
                tsItems();
                await Task.CompletedTask;
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Load is wired to this async void handler. The outer catch handles anything that escapes
        /// the inner task method and shows it with this form as owner.
        /// </summary>
        private async void frmMaintenanceContractList_Load(object sender, EventArgs e)
        {
            try
            {
                await frmMaintenanceContractList_Load_Task();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Passes the toolbar to the shared customization helper; it runs last during load, after
        /// the first search.
        /// </summary>
        private void tsItems()
        {
            AppServer.AppCode.ExtensionMethods.AddCustomization(tsMaintenanceContractList);
        }

        /// <summary>
        /// Adds twenty columns, and each takes VisibleIndex from index++, so they appear in the
        /// order added, 0 through 19. Dotted field names such as Customer.Name bind to a property
        /// of a nested object on each row.
        /// </summary>
        private void createGrid()
        {
            int index = 0;
            GridColumn col = new GridColumn();
            col.VisibleIndex = index++;
            col.Name = "Code";
            col.FieldName = "Code";
            col.Caption = HelperName.Code;
            // Only the Code column gets an explicit width: 2% of the grid's current width. At the
            // designer width of 648 this is 648 * 0.02 = 12.96, which Convert.ToInt32 rounds to 13
            // pixels.
            col.Width = Convert.ToInt32(gcMaintenanceContractList.Width * 0.02);
            gvMaintenanceContractList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = index++;
            col.Name = "StartDate";
            col.FieldName = "StartDate";
            col.Caption = HelperName.StartDate;
            gvMaintenanceContractList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = index++;
            col.Name = "EndDate";
            col.FieldName = "EndDate";
            col.Caption = HelperName.EndDate;
            gvMaintenanceContractList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = index++;
            col.Name = "StatusDescription";
            col.FieldName = "StatusDescription";
            col.Caption = HelperName.Status;
            gvMaintenanceContractList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = index++;
            col.Name = "CanceledDate";
            col.FieldName = "CanceledDate";
            col.Caption = HelperName.CanceledDate;
            // CanceledDate is the only column given the shared date format.
            col.AddDateFormat();
            gvMaintenanceContractList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = index++;
            col.Name = "RentalKindDescription";
            col.FieldName = "RentalKindDescription";
            col.Caption = HelperName.Type;
            gvMaintenanceContractList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = index++;
            col.Name = "Customer.Name";
            col.FieldName = "Customer.Name";
            col.Caption = HelperName.Client;
            gvMaintenanceContractList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = index++;
            col.Name = "MaintenanceElement.Name";
            col.FieldName = "MaintenanceElement.Name";
            col.Caption = HelperName.MaintenanceElement;
            gvMaintenanceContractList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = index++;
            col.Name = "MaintenanceModel.Name";
            col.FieldName = "MaintenanceModel.Name";
            col.Caption = HelperName.MaintenanceElement;
            gvMaintenanceContractList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = index++;
            col.Name = "RealEstateUnit.Name";
            col.FieldName = "RealEstateUnit.Name";
            col.Caption = HelperName.UnitName;
            gvMaintenanceContractList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = index++;
            col.Name = "ContractValue";
            col.FieldName = "ContractValue";
            col.Caption = HelperName.ContractValue;
            // The five money columns share one display rule that hides zero values and shows
            // negatives. Each also adds a Sum footer to the view, which is passed by ref.
            col.AddDisplayFormat_HideZeroShowNegative();
            col.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum, ref gvMaintenanceContractList);
            gvMaintenanceContractList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = index++;
            col.Name = "SumOrderTotal";
            col.FieldName = "SumOrderTotal";
            col.Caption = HelperName.Orders;
            col.AddDisplayFormat_HideZeroShowNegative();
            col.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum, ref gvMaintenanceContractList);
            gvMaintenanceContractList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = index++;
            col.Name = "SumInvoiceTotal";
            col.FieldName = "SumInvoiceTotal";
            col.Caption = HelperName.TotalInvoices;
            col.AddDisplayFormat_HideZeroShowNegative();
            col.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum, ref gvMaintenanceContractList);
            gvMaintenanceContractList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = index++;
            col.Name = "SumVoucherTotal";
            col.FieldName = "SumVoucherTotal";
            col.Caption = HelperName.PaymentTotal;
            col.AddDisplayFormat_HideZeroShowNegative();
            col.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum, ref gvMaintenanceContractList);
            gvMaintenanceContractList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = index++;
            col.Name = "RemainingBalance";
            col.FieldName = "RemainingBalance";
            col.Caption = HelperName.RemainingBalance;
            col.AddDisplayFormat_HideZeroShowNegative();
            col.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum, ref gvMaintenanceContractList);

            gvMaintenanceContractList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = index++;
            col.Name = "CostCenter.Code";
            col.FieldName = "CostCenter.Code";
            col.Caption = HelperName.CostCenterCode;
            gvMaintenanceContractList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = index++;
            col.Name = "CostCenter.Name";
            col.FieldName = "CostCenter.Name";
            col.Caption = HelperName.CostCenter;
            gvMaintenanceContractList.Columns.Add(col);


            col = new GridColumn();
            col.VisibleIndex = index++;
            col.Name = "Representative.Name";
            col.FieldName = "Representative.Name";
            col.Caption = HelperName.Representative;
            gvMaintenanceContractList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = index++;
            col.Name = "Branch.Name";
            col.FieldName = "Branch.Name";
            col.Caption = HelperName.Branch;
            gvMaintenanceContractList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = index++;
            col.Name = "Note";
            col.FieldName = "Note";
            col.Caption = HelperName.Note;
            gvMaintenanceContractList.Columns.Add(col);

            // Report settings come first, then the saved layout for this form's Name is applied.
            // It is the same key OnFormClosing writes, so columns must already be added for the
            // saved layout to map onto them.
            gvMaintenanceContractList.ReportSetting(false, false);
            AppHelper.RestoreLayoutFromXml(gvMaintenanceContractList, Name);

        }

        /// <summary>
        /// Dispatches on the item name by length first, then on one character, then by full
        /// comparison. For example, "btnEdit" and "btnExit" both have length 7 and differ at index
        /// 4 ('d' against 'x'). A name matching no case, or a null name, does nothing.
        /// </summary>
        private void tsMaintenanceContractList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string name = e.ClickedItem.Name;
            if (name != null)
            {
                int length = name.Length;
                switch (length)
                {
                    case 6:
                        if (name == "btnAdd")
                        {
                            maintenanceAdd();
                        }

                        break;
                    case 7:
                        switch (name[4])
                        {
                            case 'd':
                                if (name == "btnEdit")
                                {
                                    maintenanceEdit();
                                }

                                break;
                            case 'x':
                                if (name == "btnExit")
                                {
                                    Close();
                                }

                                break;
                        }

                        break;
                    case 9:
                        switch (name[3])
                        {
                            case 'D':
                                if (name == "btnDelete")
                                {
                                    maintenanceDelete();
                                }

                                break;
                        }

                        break;
                    case 8:
                        if (name == "btnPrint")
                        {
                            // Print only stores the current result list in currentObj; nothing
                            // else happens in this branch.
                            currentObj = _maintenanceContracts;
                        }

                        break;
                    case 10:
                        if (name == "btnRefresh")
                        {
                            refreshGrid();
                        }

                        break;
                    case 15:
                        if (name == "btnPrintDefault")
                        {
                            AppHelper.ShowPrintDefault(gcMaintenanceContractList);
                        }

                        break;
                    case 20:
                        if (name == "btnShowCustomization")
                        {
                            // Customization uses GetFormName, which returns the same Name key used
                            // for layout save and restore.
                            AppHelper.ShowCustomizationGridForm(gvMaintenanceContractList, GetFormName());
                        }

                        break;
                }
            }
        }

        string GetFormName()
        {
            return Name;
        }

        /// <summary>
        /// Opens the contract editor with Guid.Empty instead of an existing id. The grid is
        /// refreshed as soon as ShowForm returns.
        /// </summary>
        void maintenanceAdd()
        {
            new frmMaintenanceContract().ShowForm(Guid.Empty);
            refreshGrid();
        }

        /// <summary>
        /// A negative FocusedRowHandle means no data row is focused, so nothing opens. Unlike add
        /// and delete, editing does not refresh the grid afterwards.
        /// </summary>
        void maintenanceEdit()
        {
            if (gvMaintenanceContractList.FocusedRowHandle < 0)
            {
                return;
            }

            MaintenanceContractVO contract = (MaintenanceContractVO)gvMaintenanceContractList.GetRow(gvMaintenanceContractList.FocusedRowHandle);
            if (contract == null)
            {
                return;
            }
            new frmMaintenanceContract().ShowForm(contract.Id);
        }

        /// <summary>
        /// Deletes the focused contract by its id, refreshes the grid, then shows the message
        /// string returned by DeleteById. Any exception, from the delete or the cast, is shown and
        /// the grid is left as it was.
        /// </summary>
        void maintenanceDelete()
        {
            try
            {
                if (gvMaintenanceContractList.FocusedRowHandle < 0)
                {
                    return;
                }

                MaintenanceContractVO entity = (MaintenanceContractVO)gvMaintenanceContractList.GetRow(gvMaintenanceContractList.FocusedRowHandle);

                string message = _fdm.DeleteById(entity.Id);

                refreshGrid();
                AppHelper.ShowMessage(this, message);

            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// In right-to-left mode every control in the filter panel is moved to the same Left
        /// offset. The From date defaults to three months before now, and the To date keeps its
        /// starting value.
        /// </summary>
        private void InitializeSearch()
        {
            if (AppHelper.RightToLeft)
            {
                foreach (var item in navBarGroupControlContainer1.Controls)
                {
                    ((Control)item).Left = AppHelper.ControlLeftShift;
                }
            }

            dtFrom.DateTime = DateTime.Now.AddMonths(-3);

            // The Kind combo lists the RentalKinds enum. The date-filter combo offers only None,
            // From and To, and because it is a DropDownList the user cannot type other values.
            cbKind.EnumDataSource = typeof(Data.VO.RealEstate.RentPriceVO.RentalKinds);
            cbDateSearch.ItemsDataSource = EnumHelper.ToBindingList<Data.VO.RealEstate.LeaseVO.DateSearch>(Data.VO.RealEstate.LeaseVO.DateSearch.None, Data.VO.RealEstate.LeaseVO.DateSearch.From, Data.VO.RealEstate.LeaseVO.DateSearch.To);
        }

        /// <summary>
        /// Copies every filter control into _search and runs the query. Any exception, including
        /// from parsing, is shown and the previous grid contents stay.
        /// </summary>
        private void refreshGrid()
        {
            try
            {
                // Free-text code search comes from the toolbar's tbSearch item, not from the side
                // panel.
                _search.Code = tsMaintenanceContractList.Items["tbSearch"].Text;
                _search.From = dtFrom.DateTime;
                // The upper bound is the end of the chosen To day. For a To date of 10 March
                // at midnight, contracts dated up to the end of 10 March are included.
                _search.To = dtToDate.DateTime.Date.AddDays(1).AddTicks(-1);

                // An empty code box means 0. Text "15" becomes 15, while non-numeric text makes
                // int.Parse throw, so the catch below shows the error and no search runs.
                _search.FromCode = !string.IsNullOrEmpty(tbFromCode.Text) ? int.Parse(tbFromCode.Text) : 0;
                _search.ToCode = !string.IsNullOrEmpty(tbToCode.Text) ? int.Parse(tbToCode.Text) : 0;

                // Entity filters are set only by the select handlers. Here they are just cleared
                // when their box is empty, so typing text into a box without selecting sets no
                // filter.
                if (stbCustomer.Text.Equals(""))
                {
                    _search.Customer = null;
                }

                if (stbRepresentative.Text.Equals(""))
                {
                    _search.Representative = null;
                }

                if (string.IsNullOrEmpty(stbInsuranceCompany.Text))
                {
                    _search.InsuranceCompany = null;
                }

                if (string.IsNullOrEmpty(stbMaintenanceCompany.Text))
                {
                    _search.MaintenanceCompany = null;
                }

                if (string.IsNullOrEmpty(stbMaintenanceElement.Text))
                {
                    _search.MaintenanceElement = null;
                }

                if (string.IsNullOrEmpty(stbMaintenanceModel.Text))
                {
                    _search.MaintenanceModel = null;
                }

                if (string.IsNullOrEmpty(stbRepresentative.Text))
                {
                    _search.Representative = null;
                }

                if (string.IsNullOrEmpty(stbRealEstateUnit.Text))
                {
                    _search.RealEstateUnit = null;
                }

                if (string.IsNullOrEmpty(stbProperty.Text))
                {
                    _search.maintenanceContractProperty = null;
                }

                // Index 0 is the blank entry the combo shows because ShowUnselectedItem is set,
                // and it maps to a null RentalKind. Any other index casts the selected value to
                // RentalKinds.
                if (cbKind.SelectedIndex == 0)
                {
                    _search.RentalKind = null;
                }
                else
                {
                    _search.RentalKind = (Data.VO.RealEstate.RentPriceVO.RentalKinds)cbKind.SelectedValue;
                }

                // This combo has no blank entry, so its selected value is cast directly. It relies
                // on InitializeSearch having filled the items first.
                _search.DateSearch = (Data.VO.RealEstate.LeaseVO.DateSearch)cbDateSearch.SelectedValue;
                _maintenanceContracts = _fdm.GetMaintenanceContractsBy(_search);
                // Assigning the new list rebinds the grid, so the footer sums are recalculated for
                // the current result.
                gcMaintenanceContractList.DataSource = _maintenanceContracts;
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Delegates resizing of the nav bar, grid and toolbar to the shared helper, passing the
        /// form's current height and width.
        /// </summary>
        private void navBarControl_SizeChanged(object sender, EventArgs e)
        {
            AppServer.AppCode.ExtensionMethods.navBarControl_SizeChanged(ref navBarControl, ref gcMaintenanceContractList, tsMaintenanceContractList, Height, Width);
        }

        /// <summary>
        /// Each select handler opens the entity picker for its kind from the clicked button edit.
        /// The result is cast with as, so a returned object of another type stores null in the
        /// filter. The grid only updates on the next refresh.
        /// </summary>
        private void stbRealEstateUnit_SelectClick(object sender, EventArgs e)
        {
            _search.RealEstateUnit = (sender as WinControls.WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.RealEstateUnit) as Data.VO.RealEstate.RealEstateUnitVO;
        }

        private void stbCustomer_SelectClick(object sender, EventArgs e)
        {
            _search.Customer = (sender as WinControls.WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.CustomerSupplier) as Data.VO.Accounts.CustomerSupplierVO;
        }

        private void stbMaintenanceElement_SelectClick(object sender, EventArgs e)
        {
            _search.MaintenanceElement = (sender as WinControls.WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.MaintenanceElement) as Data.VO.Maintenance.MaintenanceModuleVO;
        }

        private void stbInsuranceCompany_SelectClick(object sender, EventArgs e)
        {
            // The insurance company uses the same CustomerSupplier picker kind as the customer
            // filter.
            _search.InsuranceCompany = (sender as WinControls.WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.CustomerSupplier) as Data.VO.Accounts.CustomerSupplierVO;
        }

        private void stbMaintenanceCompany_SelectClick(object sender, EventArgs e)
        {
            _search.MaintenanceCompany = (sender as WinControls.WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.MaintenanceCompany) as Data.VO.Accounts.CustomerSupplierVO;
        }

        private void stbRepresentative_SelectClick(object sender, EventArgs e)
        {
            _search.Representative = (sender as WinControls.WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.Representative) as Data.VO.Accounts.Representative.RepresentativeVO;
        }

        private void stbMaintenanceModel_SelectClick(object sender, EventArgs e)
        {
            _search.MaintenanceModel = (sender as WinControls.WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.MaintenanceModel) as Data.VO.Maintenance.MaintenanceModuleVO;
        }

        /// <summary>
        /// The base closing logic runs first, then the grid layout is saved under the form's Name
        /// for the next restore in createGrid.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            AppHelper.SaveLayoutToXml(gvMaintenanceContractList, Name);
        }

        private void stbProperty_SelectClick(object sender, EventArgs e)
        {
            _search.maintenanceContractProperty = (sender as WinControls.WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.MaintenanceContractProperty) as Data.VO.Maintenance.MaintenanceContractPropertyVO;
        }

        /// <summary>
        /// A double-click on a row does the same as the Edit button, including the check for a
        /// focused data row.
        /// </summary>
        private void gvMaintenanceContractList_DoubleClick(object sender, EventArgs e)
        {
            maintenanceEdit();
        }
    }
}
