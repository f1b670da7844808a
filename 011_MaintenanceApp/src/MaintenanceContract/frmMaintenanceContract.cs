/*
 * Edits one maintenance contract, kept in _maintenanceContract, across an info tab, grids for
 * kinds, conditions, request items, orders, invoices and vouchers, and an attachments tab.
 * ShowForm sets _maintenanceContractId and _maintenanceContractProperty before calling OpenForm,
 * and the Load handler reads both. Load builds the grid columns, then BeginEdit loads or creates
 * the contract and fills the controls, then the contract's property flags and the user's hidden
 * tabs are applied. Saving runs EndEdit to copy the controls back into the same object, hands it
 * to _fdm.Persist and closes the form. The toolbar's navigation buttons replace
 * _maintenanceContract with another record and run BeginEdit again, so every handler works on
 * whichever contract is current.
 */
using AppServer.BaseForm;
using AppServer.Commons;
using Data.CommonMethods;
using Data.VO.Maintenance;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using FDM;
using FDM.Maintenance;
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using Data;
using Data.VO.Accounts;
using Data.VO.Accounts.Representative;
using AppServer.AppCode;
using AppServer.Accounting;
using Data.VO.Store;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using AccountsProj.Orders;
using Data.VO.Commons;
using Data.VO.RealEstate;
using static Data.VO.Store.OrderVO;
using AccountsProj.Common;

namespace MaintenanceApp.MaintenanceContract
{
    public partial class frmMaintenanceContract : AppFormBase
    {
        /// <summary>
        /// The contract being edited. It is null until BeginEdit loads or creates it, and the
        /// navigation buttons replace it. The select handlers write their chosen entities straight
        /// into it, and EndEdit copies the plain fields into it before saving.
        /// </summary>
        private MaintenanceContractVO _maintenanceContract;
        /// <summary>
        /// Data access object used for loading, creating, saving, deleting and navigating
        /// contracts, and for the lookups the order, invoice and voucher helpers need.
        /// </summary>
        private MaintenanceContractFDM _fdm = new MaintenanceContractFDM();
        /// <summary>
        /// Guid.Empty means there is no stored contract to load, so BeginEdit calls GetNew instead
        /// of GetMaintenanceContractById.
        /// </summary>
        private Guid _maintenanceContractId = Guid.Empty;
        /// <summary>
        /// Attachments control. loadLinks adds it to tabPageLinks the first time only and points it
        /// at the current contract on every call.
        /// </summary>
        private readonly ucLinks _links = new ucLinks();

        private AppBaseEntity appBaseEntity;
        /// <summary>
        /// Settings of the contract's kind. BeginEdit and createRequestGrid read its
        /// RequestProperty, and createRequestGrid fills that property in when it is null.
        /// </summary>
        private MaintenanceContractPropertyVO _maintenanceContractProperty;
        /// <summary>
        /// These four lookup editors are handed to OrderHelper.CreateOrderGrid for the request
        /// grid. Their EditValueChanged handlers pass each change on to matching OrderHelper
        /// methods.
        /// </summary>
        private RepositoryItemLookUpEdit colorLookUp = new RepositoryItemLookUpEdit();
        private RepositoryItemLookUpEdit storeLookUp = new RepositoryItemLookUpEdit();
        private RepositoryItemLookUpEdit taxLookUp = new RepositoryItemLookUpEdit();
        private RepositoryItemLookUpEdit unitLookUp = new RepositoryItemLookUpEdit();

        /// <summary>
        /// Default tax passed to the request grid builder and to the helpers that recalculate or
        /// insert request lines.
        /// </summary>
        private Data.VO.Accounts.TaxVO _taxDefualt;
        /// <summary>
        /// Taxable flag passed to the same order helpers. It starts true and no code shown here
        /// changes it.
        /// </summary>
        private bool _isTaxable = true;
        /// <summary>
        /// Filled only in createRequestGrid, which runs only when the Items tab is visible at
        /// initialisation. Otherwise it stays null when it is handed to the cell and insert
        /// helpers.
        /// </summary>
        private Data.VO.Settings.InvoiceSettingsVO _invoiceSettings;
        /// <summary>
        /// Default store for request lines. It is the request property's store when one is set,
        /// otherwise the store returned by GetmainStore.
        /// </summary>
        private Data.VO.Store.StoreVO _mainStore;

        #region Form events

        public frmMaintenanceContract()
        {
            InitializeComponent();
        }


        /// <summary>
        /// The order of steps matters. The grids are built before BeginEdit binds data to them.
        /// contractManagementLoad needs the contract that BeginEdit loads. initLayout runs last so
        /// the user's hidden tabs override visibility set from the contract's flags. Any exception
        /// is shown rather than thrown, so the form can open partly filled.
        /// </summary>
        private void frmMaintenanceContract_Load(object sender, EventArgs e)
        {
            try
            {
                // The kinds and conditions columns are added here only, and running this again
                // would add a second set.
                CreateGrid_ContractKinds();
                CreateGrid_ContractConditions();

                // Runs before BeginEdit and contractManagementLoad. The tab visibility tested
                // inside therefore does not yet reflect the contract's Hide flags.
                contractManagementInitialise();

                BeginEdit();
                contractManagementLoad();

                initLayout();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Builds each tab's grid only when that tab is visible. A tab hidden at this point gets no
        /// columns, and on the Items tab no lookup handlers, invoice settings or main store either.
        /// </summary>
        void contractManagementInitialise()
        {
            if (tabItems.PageVisible)
            {
                createRequestGrid();
            }

            if (tabOrders.PageVisible)
            {
                // The grid setup takes the form name, which also keys the layout that
                // OnFormClosing saves.
                OrderHelper.CreateOrderIndexGrid(ref gvOrderIndex, this.Name);
            }
            if (tabInvoice.PageVisible)
            {
                InvoiceHelper.createInvoiceListGrid(ref gvInvoices, false);
                // Restores the invoice grid's saved layout under this form's name. OnFormClosing
                // writes it back under the same key.
                AppHelper.RestoreLayoutFromXml(gvInvoices, this.Name);
            }
            if (tabVoucher.PageVisible)
            {
                AppVoucherHelper.VoucherIndexCreateGrid(ref gvVouchers, this.Name);
            }

            // The captions come from HelperName and overwrite the designer's text.
            tabItems.Text = HelperName.Items;
            tabOrders.Text = HelperName.Orders;
            tabInvoice.Text = HelperName.Invoices;
            tabVoucher.Text = HelperName.Payments;
        }

        /// <summary>
        /// Calls the base first, then saves the order, invoice and voucher grid layouts under
        /// this.Name so the restore calls made at initialisation find them next time.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            AppHelper.SaveLayoutToXml(gvOrderIndex, this.Name);
            AppHelper.SaveLayoutToXml(gvInvoices, this.Name);
            AppHelper.SaveLayoutToXml(gvVouchers, this.Name);
        }

        /// <summary>
        /// Picks the contract's property and how to open the form. A non-empty propertyId replaces
        /// any property passed in. A property given without an id opens as an existing record. No
        /// property and an empty id opens a new contract with the default property. An id alone
        /// looks up the property by contract id. Example: ShowForm(Guid.Empty) takes the middle
        /// branch and opens with addNew: true.
        /// </summary>
        public void ShowForm(Guid maintenanceContractId, MaintenanceContractPropertyVO maintenanceContractProperty = null
            , Guid propertyId = default(Guid))
        {
            try
            { 

                // A stored property id takes precedence over a property object passed by the
                // caller.
                if (propertyId != Guid.Empty)
                {
                    maintenanceContractProperty = _fdm.GetMaintenanceContractPropertyBy(propertyId);
                }

                // Stored before OpenForm so that BeginEdit, run from Load, can see which contract
                // to fetch.
                _maintenanceContractId = maintenanceContractId;

                if (maintenanceContractProperty != null)
                {
                    _maintenanceContractProperty = maintenanceContractProperty;
                    // With a property but an empty maintenanceContractId, BeginEdit still creates
                    // a new contract, because it keys on _maintenanceContractId and not on addNew.
                    OpenForm(this, tabPageLinks: false, addNew: false, id: _maintenanceContractProperty.Id.ToString(), isUserTabSelectable: true);
                }
                else if ((maintenanceContractProperty == null) && (maintenanceContractId == Guid.Empty))
                {
                    // A new contract with no given property uses the default property.
                    _maintenanceContractProperty = _fdm.GetDefaultProperty();
                    OpenForm(this, addNew: true, tabPageComments: false, id: this._maintenanceContractProperty.Id.ToString(), isUserTabSelectable: true);
                }
                else
                {
                    // Looks up the property from the contract id so that RequestProperty is known
                    // before the contract is loaded.
                    _maintenanceContractProperty = _fdm.GetMaintenanceContractPropertyByContractId(_maintenanceContractId);
                    OpenForm(this, tabPageLinks: false, addNew: false, id: _maintenanceContractProperty.Id.ToString(), isUserTabSelectable: true);
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and not passed on, so the caller cannot tell
                // whether the form opened.
                AppHelper.ShowException(ex);
            }

        }

        #endregion

        #region Load
        /// <summary>
        /// Applies the contract's property flags. It returns without changing anything when there
        /// is no contract or the contract has no request order, so in those cases every tab keeps
        /// its current visibility.
        /// </summary>
        void contractManagementLoad()
        {
            if (_maintenanceContract == null)
                return;

            if (_maintenanceContract.OrderRequest == null)
            {
                return;
            }

            if (_maintenanceContract.MaintenanceContractProperty != null)
            {
                // Each Hide flag set on the property hides the matching tab. For example,
                // HideTabInvoice = true sets tabInvoice.PageVisible to false.
                tabItems.PageVisible = !(_maintenanceContract.MaintenanceContractProperty.HideTabRequest);
                tabOrders.PageVisible = !(_maintenanceContract.MaintenanceContractProperty.HideTabOrder);
                tabInvoice.PageVisible = !(_maintenanceContract.MaintenanceContractProperty.HideTabInvoice);
                tabVoucher.PageVisible = !(_maintenanceContract.MaintenanceContractProperty.HideTabVoucher);
                TabPageMaintenanceKind.PageVisible = !(_maintenanceContract.MaintenanceContractProperty.HideTabMaintenanceKind);
            }

            // The insurance company selector and its percentage box are shown or hidden together,
            // and so are the maintenance company pair on the next line.
            stbInsuranceCompany.Visible = tbInsuranceCompanyPercentage.Visible = !(_maintenanceContract.MaintenanceContractProperty.HideInsuranceCompany);
            stbMaintenanceCompany.Visible = tbMaintenancePercentage.Visible = !(_maintenanceContract.MaintenanceContractProperty.HideMaintenanceCompany);

            // Applies the request order's grid settings to the items grid after its columns exist.
            AppOrderHelper.SetOrderGridProperty(_maintenanceContract.OrderRequest, ref gvRequest);
        }



        /// <summary>
        /// Builds the request items grid. The request property is fetched lazily and stored on
        /// _maintenanceContractProperty, so BeginEdit's load and later calls reuse the same object.
        /// </summary>
        void createRequestGrid()
        {
            if (_maintenanceContractProperty.RequestProperty == null)
            {
                // When no request property is set, this fetches the maintenance request order
                // property by kind and type.
                _maintenanceContractProperty.RequestProperty = _fdm.GetOrderProperty(OrderVO.Kinds.MaintenanceRequest, OrderVO.OrderTypes.Maintenance, true, false);
            }

            // Builds the columns, using the four lookup editors for unit, tax, store and colour
            // cells.
            OrderHelper.CreateOrderGrid(gvRequest, _isTaxable, unitLookUp, taxLookUp
                              , storeLookUp, colorLookUp, _maintenanceContractProperty.RequestProperty, tax: _taxDefualt);

            // The handlers are attached each time this runs. Load calls it once, so each fires
            // once per change.
            unitLookUp.EditValueChanged += unitLookUp_EditValueChanged;
            colorLookUp.EditValueChanged += ColorLookUp_EditValueChanged;
            storeLookUp.EditValueChanged += storeLookUp_EditValueChanged;
            taxLookUp.EditValueChanged += TaxLookUp_EditValueChanged;

            _invoiceSettings = _fdm.GetInvoiceSettings();
            // Example: if the request property names a store, that store is the default. With
            // none, _fdm.GetmainStore supplies it.
            if (_maintenanceContractProperty.RequestProperty.Store != null)
            {
                _mainStore = _maintenanceContractProperty.RequestProperty.Store;
            }
            else
            {
                _mainStore = _fdm.GetmainStore();
            }
        }

        private void CostCenterLookUp_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Passes the store cell's new value to OrderHelper to apply to the focused request line.
        /// The tax, colour and unit handlers below follow the same pattern.
        /// </summary>
        private void storeLookUp_EditValueChanged(object sender, EventArgs e)
        {
            OrderHelper.StoreLookUp_EditValueChanged(ref gvRequest, storeLookUp);
        }

        private void TaxLookUp_EditValueChanged(object sender, EventArgs e)
        {
            OrderHelper.TaxLookUp_EditValueChanged(taxLookUp, ref gvRequest, _isTaxable);
        }

        private void ColorLookUp_EditValueChanged(object sender, EventArgs e)
        {
            OrderHelper.ColorLookUp_EditValueChanged(ref gvRequest, colorLookUp);
        }

        /// <summary>
        /// The unit helper also receives _fdm, so it can fetch data when the unit changes.
        /// </summary>
        void unitLookUp_EditValueChanged(object sender, EventArgs e)
        {
            OrderHelper.UnitLookUp_EditValueChanged(unitLookUp, ref gvRequest, _fdm);
        }
        #endregion

        #region Layout
        /// <summary>
        /// Sets the remaining tab captions, then hides every tab the current user has marked as
        /// hidden for this form.
        /// </summary>
        void initLayout()
        {
            tabPageLinks.Text = HelperName.Links;
            TabPageInfo.Text = HelperName.Info;
            TabPageCondition.Text = HelperName.Conditions;
            TabPageMaintenanceKind.Text = HelperName.MaintenanceKind;

            foreach (var userFormTab in _fdm.GetUserFormTab(this.Name, AppHelper.CurrentUser.Id))
            {
                // Single requires exactly one tab whose Name equals the stored TabId. No match or
                // several matches throws, and Load's catch shows the error.
                xtraTabControl1.TabPages.Single(o => o.Name == userFormTab.FormTabItem.TabId).PageVisible = false;
            }
        }


        /// <summary>
        /// Attaches the links control on first use. It then sets OwnerId from the current contract
        /// and refreshes, so after navigation the grid lists the new contract's attachments.
        /// </summary>
        void loadLinks()
        {
            if (!tabPageLinks.Controls.Contains(_links))
            {
                _links.Dock = System.Windows.Forms.DockStyle.Fill;
                tabPageLinks.Controls.Add(_links);
                _links.refresgLinksGrid();
            }

            _links.OwnerId = _maintenanceContract.Id;
            _links.refresgLinksGrid();
        }
        #endregion

        #region Edit
        /// <summary>
        /// Fills every control from _maintenanceContract. Load calls it, and so does each
        /// navigation button after replacing the contract.
        /// </summary>
        void BeginEdit()
        {
            try
            {
                // A non-empty id loads from the data layer only when no contract is held yet, so
                // a record set by the navigation buttons is shown as it is.
                if (_maintenanceContract == null && _maintenanceContractId != Guid.Empty)
                {
                    // Loads with the request property that createRequestGrid may already have
                    // filled in.
                    _maintenanceContract = _fdm.GetMaintenanceContractById(_maintenanceContractId, _maintenanceContractProperty.RequestProperty);
                }
                else if (_maintenanceContract == null)
                {
                    // No id and no held contract means a new contract built from the current
                    // property.
                    _maintenanceContract = _fdm.GetNew(_maintenanceContractProperty, _maintenanceContractProperty.RequestProperty);
                }

                ratingControl1.Rating = _maintenanceContract.Rating;
                tbCode.Text = _maintenanceContract.Code;
                tbNumber.Text = _maintenanceContract.Number.ToString();
                tbNote.Text = _maintenanceContract.Note;
                dtContractDate.DateTime = _maintenanceContract.ContractDate;
                dtLeaseStartDate.DateTime = _maintenanceContract.StartDate;
                stbBranch.Text = _maintenanceContract.Branch?.Name;
                // When there is no canceled date, the picker keeps whatever value it already had,
                // from the designer or a previous record.
                if (_maintenanceContract.CanceledDate.HasValue)
                {
                    dtCanceledDate.DateTime = _maintenanceContract.CanceledDate.Value;
                }
                dtLeaseEndDate.DateTime = _maintenanceContract.EndDate;
                // The percentages are shown as text, and EndEdit parses them back with ToDecimal.
                tbCustomerPercentage.Text = AppHelper.ConvertToString(_maintenanceContract.CustomerPercentage);
                tbInsuranceCompanyPercentage.Text = AppHelper.ConvertToString(_maintenanceContract.InsuranceCompanyPercentage);
                tbMaintenancePercentage.Text = AppHelper.ConvertToString(_maintenanceContract.MaintenancePercentage);
                
                // Kept separate so gvOrder_CellValueChanged can refresh just the contract value
                // after a request line changes.
                BeginEdit_ContractValue();

                // Setting SelectedValue raises cbRentalKind_SelectedValueChanged. That handler
                // does nothing while the combo is not focused, so loading does not recalculate the
                // end date.
                cbRentalKind.EnumDataSource = typeof(RentPriceVO.RentalKinds);
                cbRentalKind.SelectedValue = _maintenanceContract.RentalKind;

                // Setting the status runs cbstatus_SelectedValueChanged. Any status other than New
                // or Canceled disables the combo, and Canceled shows the canceled date.
                cbstatus.EnumDataSource = typeof(MaintenanceContractVO.Statuses);
                cbstatus.SelectedValue = _maintenanceContract.Status;

                cbLevel.EnumDataSource = typeof(MaintenanceContractVO.Levels);
                cbLevel.SelectedValue = _maintenanceContract.Level;

                // Only names are shown. The entity objects stay on the contract, and EndEdit
                // clears a reference when its box's text is empty.
                stbCustomer.Text = _maintenanceContract.Customer?.Name;
                stbInsuranceCompany.Text = _maintenanceContract.InsuranceCompany?.Name;
                stbMaintenanceCompany.Text = _maintenanceContract.MaintenanceCompany?.Name;
                stbMaintenanceElement.Text = _maintenanceContract.MaintenanceElement?.Name;
                stbMaintenanceModel.Text = _maintenanceContract.MaintenanceModel?.Name;
                stbRepresentative.Text = _maintenanceContract.Representative?.Name;
                stbUnit.Text = _maintenanceContract.RealEstateUnit?.Name;
                stbCostCenter.Text = _maintenanceContract.CostCenter?.Name;

                // Binds every grid to the current contract's collections, so navigation replaces
                // what each grid shows.
                gvModuleKindRefreshData();
                gvConditionRefreshData();
                gvRequestRefreshData();
                gvInvoicesRefreshData();
                gvVouchersRefreshData();
                loadLinks();
                // Runs after all controls are filled, so the read-only state covers the loaded
                // values.
                setReadOnly();
                // Title pattern is property name, then code, then customer. Example: property
                // "Yearly", code "C15" and no customer gives "Yearly // C15 : ".
                this.Text = _maintenanceContract.MaintenanceContractProperty.Name + " // " + _maintenanceContract.Code + " : " + _maintenanceContract.Customer?.Name;
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        void BeginEdit_ContractValue()
        {
            tbContractValue.Text = AppHelper.ConvertToString(_maintenanceContract.ContractValue);
        }

        /// <summary>
        /// Shows the voucher linked through each contract-voucher row. With a null list the grid
        /// keeps its previous data source.
        /// </summary>
        void gvVouchersRefreshData()
        {
            if (_maintenanceContract.ContractVouchers == null)
                return;

            gcVouchers.DataSource = _maintenanceContract.ContractVouchers.Select(o => o.MaintenanceVoucher).ToList();
        }

        void gvInvoicesRefreshData()
        {
            InvoiceHelper.gvInvoicesRefreshData(ref gvInvoices, _maintenanceContract);
            
        }

        /// <summary>
        /// The items grid binds to the request's lines. The order index is refreshed only when a
        /// request exists.
        /// </summary>
        void gvRequestRefreshData()
        {
            if (_maintenanceContract.OrderRequest != null)
            {
                gcRequest.DataSource = _maintenanceContract.OrderRequest.OrderItems;
                gvOrderIndexRefresh();
            }
        }

        /// <summary>
        /// Lists the order held by each contract-order row, then redraws the grid.
        /// </summary>
        void gvOrderIndexRefresh()
        {
            if (_maintenanceContract.ContractOrders == null)
                return;

            gcOrderIndex.DataSource =  _maintenanceContract.ContractOrders.Select(o => o.MaintenanceOrder).ToList();
            gvOrderIndex.RefreshData();
        }


        /// <summary>
        /// Any status other than New makes the controls in every tab read-only.
        /// </summary>
        void setReadOnly()
        {
            if (_maintenanceContract.Status != MaintenanceContractVO.Statuses.New)
            {
                xtraTabControl1.SetChildrenReadOnly();
            }
        }

        /// <summary>
        /// Rebinds the conditions grid to the contract's current list after it is added to or
        /// removed from.
        /// </summary>
        void gvConditionRefreshData()
        {
            gcCondition.DataSource = _maintenanceContract.ContractConditions;
            gvCondition.RefreshData();
        }
        void gvModuleKindRefreshData()
        {
            gcModuleKind.DataSource = _maintenanceContract.ContractKinds;
            gvModuleKind.RefreshData();
        }
        /// <summary>
        /// Copies the controls back into _maintenanceContract. Selected entities are already on the
        /// object from the select handlers, so this only clears those whose box was emptied.
        /// </summary>
        void EndEdit()
        {
            try
            {
                _maintenanceContract.Code = tbCode.Text;
                // ToInt and ToDecimal convert the box text. Persist then sends the result to
                // storage.
                _maintenanceContract.Number = tbNumber.Text.ToInt();
                _maintenanceContract.Rating = ratingControl1.Rating;
                _maintenanceContract.Note = tbNote.Text;
                _maintenanceContract.ContractDate = dtContractDate.DateTime;
                _maintenanceContract.StartDate = dtLeaseStartDate.DateTime;
                _maintenanceContract.EndDate = dtLeaseEndDate.DateTime;
                _maintenanceContract.CustomerPercentage = tbCustomerPercentage.Text.ToDecimal();
                _maintenanceContract.InsuranceCompanyPercentage = tbInsuranceCompanyPercentage.Text.ToDecimal();
                _maintenanceContract.MaintenancePercentage = tbMaintenancePercentage.Text.ToDecimal();
                _maintenanceContract.ContractValue = tbContractValue.Text.ToDecimal();
                
               
                // These casts need a selected value in each combo. A null value would throw, and
                // the catch below would then pass the exception on to the caller.
                _maintenanceContract.RentalKind = (RentPriceVO.RentalKinds)(cbRentalKind.SelectedValue);
                _maintenanceContract.Status = (MaintenanceContractVO.Statuses)(cbstatus.SelectedValue);
                _maintenanceContract.Level = (MaintenanceContractVO.Levels)(cbLevel.SelectedValue);

                // An empty box clears the reference. Non-empty text keeps whatever object the
                // select handler stored, even if the text was edited by hand.
                if (string.IsNullOrEmpty(stbCustomer.Text)) { _maintenanceContract.Customer = null; }
                if (string.IsNullOrEmpty(stbInsuranceCompany.Text)) { _maintenanceContract.InsuranceCompany = null; }
                if (string.IsNullOrEmpty(stbMaintenanceCompany.Text)) { _maintenanceContract.MaintenanceCompany = null; }
                if (string.IsNullOrEmpty(stbMaintenanceElement.Text)) { _maintenanceContract.MaintenanceElement = null; }
                if (string.IsNullOrEmpty(stbMaintenanceModel.Text)) { _maintenanceContract.MaintenanceModel = null; }
                if (string.IsNullOrEmpty(stbRepresentative.Text)) { _maintenanceContract.Representative = null; }
                if (string.IsNullOrEmpty(stbUnit.Text)) { _maintenanceContract.RealEstateUnit = null; }
                if (string.IsNullOrEmpty(stbCostCenter.Text)) { _maintenanceContract.CostCenter = null; }
                if (string.IsNullOrEmpty(stbBranch.Text)) { _maintenanceContract.Branch = null; }


                // The canceled date is kept only for a Canceled status. Example: a status changed
                // from Canceled back to New saves CanceledDate as null.
                if (_maintenanceContract.Status == MaintenanceContractVO.Statuses.Canceled)
                {
                    _maintenanceContract.CanceledDate = dtCanceledDate.DateTime;
                }
                else
                {
                    _maintenanceContract.CanceledDate = null;
                }

                // Closing the open cell editors commits pending cell edits into the bound objects
                // before Persist reads them.
                gvCondition.CloseEditor();
                gvRequest.CloseEditor();
                gvOrderIndex.CloseEditor();
                gvInvoices.CloseEditor();
            }
            catch (Exception)
            {
                // Rethrows with the original stack, so Persist's catch shows the error and skips
                // the save.
                throw;
            }
        }
        #endregion

        #region grid


        /// <summary>
        /// The kind grid's columns read MaintenanceContractKindVO rows. Code and Name use nested
        /// paths into MaintenanceKind. Only Quantity and Note can be edited. VisibleIndex counts up
        /// 0 to 5 in the order the columns are added.
        /// </summary>
        void CreateGrid_ContractKinds()
        {
            byte visibleIndex = 0;

            GridColumn column = new GridColumn();
            column.VisibleIndex = visibleIndex++;
            column.Name = "Code";
            column.FieldName = "MaintenanceKind.Code";
            column.Caption = Data.CommonMethods.HelperName.Code;
            column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            column.OptionsColumn.AllowEdit = false;
            gvModuleKind.Columns.Add(column);

            column = new GridColumn();
            column.VisibleIndex = visibleIndex++;
            column.Name = "Name";
            column.FieldName = "MaintenanceKind.Name";
            column.Caption = Data.CommonMethods.HelperName.Name;
            column.OptionsColumn.AllowEdit = false;
            gvModuleKind.Columns.Add(column);

            column = new GridColumn();
            column.VisibleIndex = visibleIndex++;
            column.Name = "Quantity";
            column.FieldName = "Quantity";
            column.Caption = Data.CommonMethods.HelperName.QuantityName;
            column.OptionsColumn.AllowEdit = true;
            gvModuleKind.Columns.Add(column);

            column = new GridColumn();
            column.VisibleIndex = visibleIndex++;
            column.Name = "QuantityDelivered";
            column.FieldName = "QuantityDelivered";
            column.Caption = Data.CommonMethods.HelperName.QuantityDelivered;
            column.OptionsColumn.AllowEdit = false;
            gvModuleKind.Columns.Add(column);

            column = new GridColumn();
            column.VisibleIndex = visibleIndex++;
            column.Name = "QuantityLeft";
            column.FieldName = "QuantityLeft";
            column.Caption = Data.CommonMethods.HelperName.QuantityLeft;
            column.OptionsColumn.AllowEdit = false;
            gvModuleKind.Columns.Add(column);

            column = new GridColumn();
            column.VisibleIndex = visibleIndex++;
            column.Name = "Note";
            column.FieldName = "Note";
            column.Caption = Data.CommonMethods.HelperName.Note;
            column.OptionsColumn.AllowEdit = true;
            gvModuleKind.Columns.Add(column);


            // The auto-filter row has a negative row handle, which the delete handlers'
            // FocusedRowHandle < 0 check skips.
            gvModuleKind.OptionsView.ShowAutoFilterRow = true;
        }

        /// <summary>
        /// The conditions grid has a single editable Note column.
        /// </summary>
        void CreateGrid_ContractConditions()
        {
            byte visibleIndex = 0;

            GridColumn column = new GridColumn();
            column.VisibleIndex = visibleIndex++;
            column.Name = "Note";
            column.FieldName = "Note";
            column.Caption = Data.CommonMethods.HelperName.Note;
            column.OptionsColumn.AllowEdit = true;
            gvCondition.Columns.Add(column);
                        
            gvCondition.OptionsView.ShowAutoFilterRow = true;
        }


        #endregion

        #region events
        /// <summary>
        /// Dispatches on the clicked item's Name. Names not listed are ignored.
        /// </summary>
        private void tsMaintenanceContract_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string navigateButtonName = e.ClickedItem.Name;
            switch (navigateButtonName)
            {
                case "btnExit":
                    this.Close();
                    break;

                case "btnSave":
                    Persist();
                    break;

                // The form closes only after a successful delete. On failure it stays open showing
                // the error.
                case "btnDelete":
                    {
                        if (_maintenanceContract == null)
                        {
                            return;
                        }

                        try
                        {
                            string recordResult = _fdm.Delete(_maintenanceContract);
                            AppHelper.ShowMessage(this, recordResult);
                            this.Close();
                        }
                        catch (Exception ex)
                        {
                            AppHelper.ShowException(this, ex);
                        }
                    }
                    break;

                case "btnPrint":
                    {
                        // Printing only stores the current contract in AppFormBase.currentObj for
                        // shared code to read.
                        AppFormBase.currentObj = _maintenanceContract;
                        
                    }
                    break;

                case "btnFirst":
                    {
                        // Navigation is limited to contracts of the same property, using the
                        // current contract's property id.
                        _maintenanceContract = _fdm.getFirst(_maintenanceContract.MaintenanceContractProperty.Id);
                        BeginEdit();
                    }
                    break;

                case "btnNext":
                    {
                        if (_maintenanceContract == null)
                        {
                            return;
                        }

                        // Next and previous step by Number within the property.
                        _maintenanceContract = _fdm.getNext(_maintenanceContract.Number, _maintenanceContract.MaintenanceContractProperty.Id);
                        // If the lookup returns null, BeginEdit falls back to
                        // _maintenanceContractId, loading that contract, or creates a new one when
                        // the id is empty.
                        BeginEdit();
                    }
                    break;

                case "btnPrevious":
                    {
                        if (_maintenanceContract == null)
                        {
                            return;
                        }

                        _maintenanceContract = _fdm.getPrevious(_maintenanceContract.Number, _maintenanceContract.MaintenanceContractProperty.Id);
                        BeginEdit();
                    }
                    break;

                case "btnLast":
                    {
                        _maintenanceContract = _fdm.getLast(_maintenanceContract.MaintenanceContractProperty.Id);
                        BeginEdit();
                    }
                    break;
            }
        }

        
        /// <summary>
        /// Saves and closes. Any error from EndEdit or _fdm.Persist is shown and leaves the form
        /// open with the edits in place.
        /// </summary>
        void Persist()
        {
            string recordResult = "";
            try
            {
                // EndEdit passes its errors on, so Persist does not save the contract when copying
                // the fields failed.
                EndEdit();


                // The data layer returns the message that is shown to the user.
                recordResult = _fdm.Persist(_maintenanceContract);

                AppHelper.ShowMessage(this, recordResult);
                this.Close();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        #region select
        
        /// <summary>
        /// Each select handler stores the chosen entity on the contract. The as cast yields null
        /// when nothing of that type is returned, which clears the reference.
        /// </summary>
        private void stbMaintenanceElement_SelectClick(object sender, EventArgs e)
        {
            _maintenanceContract.MaintenanceElement = stbMaintenanceElement.ShowEntitySelect(frmServerSelect.Kinds.MaintenanceElement) as MaintenanceModuleVO;

        }
        
        private void stbUnit_SelectClick(object sender, EventArgs e)
        {
            _maintenanceContract.RealEstateUnit = stbUnit.ShowEntitySelect(frmServerSelect.Kinds.RealEstateUnit) as RealEstateUnitVO;
        }

        private void stbMaintenanceModel_SelectClick(object sender, EventArgs e)
        {
            _maintenanceContract.MaintenanceModel = stbMaintenanceModel.ShowEntitySelect(frmServerSelect.Kinds.MaintenanceModel) as MaintenanceModuleVO;

        }

        private void stbCustomer_SelectClick(object sender, EventArgs e)
        {
            _maintenanceContract.Customer = stbCustomer.ShowEntitySelect(frmServerSelect.Kinds.Customer) as CustomerSupplierVO;

        }

        private void stbInsuranceCompany_SelectClick(object sender, EventArgs e)
        {
            // The insurance company is chosen from the same Customer list as the customer.
            _maintenanceContract.InsuranceCompany = stbInsuranceCompany.ShowEntitySelect(frmServerSelect.Kinds.Customer) as CustomerSupplierVO;

        }

        private void stbMaintenanceCompany_SelectClick(object sender, EventArgs e)
        {
            // The maintenance company is chosen from the Provider list.
            _maintenanceContract.MaintenanceCompany = stbMaintenanceCompany.ShowEntitySelect(frmServerSelect.Kinds.Provider) as CustomerSupplierVO;
        }

        private void stbRepresentative_SelectClick(object sender, EventArgs e)
        {
            _maintenanceContract.Representative = stbRepresentative.ShowEntitySelect(frmServerSelect.Kinds.Representative) as RepresentativeVO;

        }
        #endregion



        /// <summary>
        /// The selected module is read from AppHelper.Obj after the dialog closes. A null or
        /// wrongly typed value adds nothing.
        /// </summary>
        private void btnAddContractKind_Click(object sender, EventArgs e)
        {
            try
            {
                var frmForm = new AppServer.BaseForm.frmServerSelect(AppServer.BaseForm.frmServerSelect.Kinds.MaintenanceModule);
                frmForm.ShowDialog();
                MaintenanceModuleVO moduleKind = AppHelper.Obj as MaintenanceModuleVO;
                if(moduleKind != null)
                {
                    // The contract is passed by ref, so the data layer may replace it. The grid is
                    // then rebound to the new ContractKinds.
                    _fdm.AddMaintenanceContractKind(moduleKind, ref _maintenanceContract);
                    gvModuleKindRefreshData();
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void btnDeleteContractKind_Click(object sender, EventArgs e)
        {
            try
            {
                // A negative handle means no data row is focused, for example in an empty grid or
                // on the filter row.
                if (gvModuleKind.FocusedRowHandle < 0)
                {
                    return;
                }
                MaintenanceContractKindVO maintenanceContractKind = (MaintenanceContractKindVO)gvModuleKind.GetRow(gvModuleKind.FocusedRowHandle);

                // Removes the kind from the contract, rebinds the grid, then shows the returned
                // message.
                string retResult = _fdm.DeleteMaintenanceContractKind(maintenanceContractKind, ref _maintenanceContract);
                gvModuleKindRefreshData();
                AppHelper.ShowMessage(this, retResult);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Adds every template selected in the dialog as a condition, then rebinds the grid once.
        /// </summary>
        private void btnAddCondition_Click(object sender, EventArgs e)
        {
            using (frmServerSelect frmX = new frmServerSelect(frmServerSelect.Kinds.Condition))
            {
                frmX.ShowDialog();

                foreach (TemplateVO oX in frmX.ObjectList)
                {
                    _fdm.AddMaintenanceCondition(oX, ref _maintenanceContract);
                }
                
                gvConditionRefreshData();
                
            }
        }


        private void btnDeleteCondition_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvCondition.FocusedRowHandle < 0)
                {
                    return;
                }
                // The focused row is cast to ConditionVO and removed through the data layer with
                // the contract passed by ref.
                ConditionVO condition = (ConditionVO)gvCondition.GetRow(gvCondition.FocusedRowHandle);

                string retResult = _fdm.DeleteMaintenanceContractCondition(condition, ref _maintenanceContract);
                gvConditionRefreshData();
                AppHelper.ShowMessage(this, retResult);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }            
        }

        /// <summary>
        /// A null value, as can happen while the data source is being set, is ignored. Any status
        /// other than New or Canceled locks the combo. Canceled reveals the canceled date, which
        /// EndEdit then saves.
        /// </summary>
        private void cbstatus_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbstatus.SelectedValue == null)
            {
                return;
            }

            if (!(((MaintenanceContractVO.Statuses)(cbstatus.SelectedValue)) == MaintenanceContractVO.Statuses.New) &&
                !((MaintenanceContractVO.Statuses)(cbstatus.SelectedValue) == MaintenanceContractVO.Statuses.Canceled))
            {
                cbstatus.Enabled = false;
                return;
            }

            if ((MaintenanceContractVO.Statuses)(cbstatus.SelectedValue) == MaintenanceContractVO.Statuses.Canceled)
            {
                dtCanceledDate.Visible = true;
            }
        }

        /// <summary>
        /// Acts only when the user changes the kind, because the combo is then focused. It stores
        /// the new kind, has the data layer recompute EndDate and shows the result.
        /// </summary>
        private void cbRentalKind_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!cbRentalKind.Focused) return;

            _maintenanceContract.RentalKind = (RentPriceVO.RentalKinds)(cbRentalKind.SelectedValue);

            _fdm.SetContractEndDate(ref _maintenanceContract);
            dtLeaseEndDate.DateTime = _maintenanceContract.EndDate;
        }

        private void stbCostCenter_SelectClick(object sender, EventArgs e)
        {
            _maintenanceContract.CostCenter = stbCostCenter.ShowEntitySelect(frmServerSelect.Kinds.CostCenter) as CostCenterVO;

        }

        #region gvRequest Events

        /// <summary>
        /// After the helper updates the changed request line, the contract value box is shown again
        /// from ContractValue.
        /// </summary>
        private void gvOrder_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            AppOrderHelper.CellValueChanged(e, ref gvRequest, _maintenanceContract.OrderRequest, _invoiceSettings, _mainStore, _taxDefualt, _isTaxable, _fdm, null, 1, this);
            BeginEdit_ContractValue();
        }

        /// <summary>
        /// Keyboard handling for the request grid. It does nothing when no column is focused.
        /// </summary>
        private void gvRequest_KeyDown(object sender, KeyEventArgs e)
        {
            
            if (gvRequest.FocusedColumn == null)
            { return; }

            switch (e.KeyData)
            {

                case Keys.Return:
                    // Enter in Quantity or ItemPrice moves to the next column and marks the key
                    // handled. The checks below read FocusedColumn again, after any move.
                    if (gvRequest.FocusedColumn.Name == "Quantity" || gvRequest.FocusedColumn.Name == "ItemPrice")
                    {

                        AppOrderHelper.movetoNextColumn(ref gvRequest);

                        e.Handled = true;
                    }

                    if (gvRequest.FocusedColumn.Name == "Code" || gvRequest.FocusedColumn.Name == "Name")
                    {
                        // AppHelper.Code passes the typed code or name to InsertItem. It is empty
                        // when nothing was typed.
                        if (gvRequest.EditingValue != null)
                            AppHelper.Code = gvRequest.EditingValue.ToString();
                        else
                            AppHelper.Code = "";

                        // A property cannot be passed by ref, so the request is copied to a local,
                        // passed in, and written back in case the helper replaced it.
                        OrderVO order = _maintenanceContract.OrderRequest;
                        AppOrderHelper.InsertItem(ref gvRequest, ref order, gvRequest.FocusedRowHandle, 0, 1, null, _mainStore, _taxDefualt, _isTaxable, _invoiceSettings, _fdm, this);
                        _maintenanceContract.OrderRequest = order;

                    }
                    else if (gvRequest.FocusedColumn.Name == "ItemSize")
                    {
                        AppOrderHelper.InsertSize(ref gvRequest);
                    }
                    else if (gvRequest.FocusedColumn.Name == "Note")
                    {
                        // Enter in an empty Note cell adds a note through the helper. A non-empty
                        // note is left as it is.
                        if (string.IsNullOrEmpty(gvRequest.EditingValue?.ToString()))
                        {
                            AppOrderHelper.AddNote(ref gvRequest);
                        }
                    }
                    break;
                // Ctrl+O opens the request's order property dialog.
                case Keys.O | Keys.Control:
                    {
                        ShowFormDialog<frmOrderProperty>(_maintenanceContract.OrderRequest.OrderProperty.Id);
                    }
                    break;

                // Ctrl+Insert and Ctrl+Delete add or remove a request line, using the same
                // copy-in, write-back step.
                case Keys.Insert | Keys.Control:
                    {
                        OrderVO order = _maintenanceContract.OrderRequest;
                        AppOrderHelper.OrderItemInsert(ref order, ref gvRequest);
                        _maintenanceContract.OrderRequest = order;
                    }
                    break;

                case Keys.Delete | Keys.Control:
                    {
                        OrderVO order = _maintenanceContract.OrderRequest;
                        AppOrderHelper.OrderItemDelete(ref order, ref gvRequest);
                        _maintenanceContract.OrderRequest = order;
                    }
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region gvOrderIndex events

        /// <summary>
        /// The helper may replace the contract, since it is passed by ref, and it updates the order
        /// grid.
        /// </summary>
        private void btnAddOrder_Click(object sender, EventArgs e)
        {
            OrderHelper.OrderAdd(ref this._maintenanceContract, ref gvOrderIndex, _fdm);
        }

        private void btnDeleteOrder_Click(object sender, EventArgs e)
        {
            try
            {
                // Deletion goes ahead only on a Yes answer.
                if (AppHelper.ConfirmBeforeDeleted() != DialogResult.Yes)
                {
                    return;
                }
                string recordResult = OrderHelper.OrderDelete(ref gvOrderIndex, _fdm);
                AppHelper.ShowMessage(this, recordResult);
                this.gvOrderIndexRefresh();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void gvOrderIndex_DoubleClick(object sender, EventArgs e)
        {
            // Opens the focused order for editing through the helper.
            OrderHelper.OrderEdit(ref this.gvOrderIndex);
            // The contract's orders are reloaded from storage after editing an order, and other
            // unsaved edits made on this form are kept.
            var reloadedContract = _fdm.GetMaintenanceContractById(this._maintenanceContract.Id, this._maintenanceContractProperty.RequestProperty);
            // A null reload keeps the orders already held.
            if (reloadedContract != null)
            {
                this._maintenanceContract.ContractOrders = reloadedContract.ContractOrders;
            }
            this.gvOrderIndexRefresh();
        }

        private void gvOrderIndex_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Row colours for orders come from the shared order helper.
            OrderHelper.OrderIndex_RowStyle(e, ref this.gvOrderIndex);
        }

        #endregion

        #region gvInvoices Events

        #region gvInvoices AddButton
        private void btnInvoiceAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The helper may replace the contract and refresh the invoice grid.
                InvoiceHelper.InvoiceAdd(ref this._maintenanceContract, ref this.gvInvoices, this._fdm);

            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
        #endregion

        #region gvInvoices DeleteButton
        private void btnInvoiceDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (AppHelper.ConfirmBeforeDeleted() != DialogResult.Yes)
                {
                    return;
                }
                // The focused invoice is moved to the recycle store, then the grid is rebuilt from
                // the contract.
                InvoiceVO invoice = (InvoiceVO)gvInvoices.GetRow(gvInvoices.FocusedRowHandle);
                invoice.ShowDeleteConfirm();
                string retResult = this._fdm.RemoveInvoiceToRecycle(invoice);
                AppHelper.ShowMessage(this, retResult);

                InvoiceHelper.gvInvoicesRefreshData(ref this.gvInvoices, this._maintenanceContract);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
        #endregion

        #region gvInvoices GvDoubleClick
        private void gvInvoices_DoubleClick(object sender, EventArgs e)
        {
            // Opens the focused invoice for editing, passing the contract.
            InvoiceHelper.InvoiceEdit(ref gvInvoices, true, _maintenanceContract);
        }
        #endregion

        #region gvInvoices GvRowStyle
        private void gvInvoices_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Row colours for invoices come from the shared invoice helper.
            InvoiceHelper.GridViewInvoices_RowStyle(e, ref gvInvoices);
        }

        #endregion

        #endregion

        #region gvVouchers Events

        #region gvVouchers AddButton
        private void btnVoucherAdd_Click(object sender, EventArgs e)
        {
            try
            {

                // After the helper adds a voucher, the grid is rebound from ContractVouchers so
                // the new link shows.
                VoucherHelper.VoucherAdd(ref this._maintenanceContract, ref this.gvVouchers, this._fdm);

                gvVouchersRefreshData();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
        #endregion

        #region gvVouchers DeleteButton
        private void btnVoucherDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Deletes the focused voucher through the helper, then rebinds from the contract's
                // list.
                VoucherHelper.VoucherDelete(ref gvVouchers, this);

                gvVouchersRefreshData();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
        #endregion

        #region gvVouchers GvDoubleClick
        private void gvVouchers_DoubleClick(object sender, EventArgs e)
        {

            // Opens the focused voucher for editing through the helper.
            VoucherHelper.VoucherEdit(ref gvVouchers, this);
        }
        #endregion

        #region gvVouchers GvRowStyle
        private void gvVouchers_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Row colours for vouchers come from the shared voucher helper.
            VoucherHelper.GridViewVoucherIndex_RowStyle(e, ref gvVouchers);
        }

        #endregion

        #endregion

        private void stbBranch_SelectClick(object sender, EventArgs e)
        {
            // Stores the selected branch, or null when the result is not a BranchVO.
            _maintenanceContract.Branch = stbBranch.ShowEntitySelect(frmServerSelect.Kinds.Branch) as BranchVO;
        }

        #endregion
    }
}
