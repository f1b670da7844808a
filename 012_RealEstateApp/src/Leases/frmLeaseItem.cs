/*
 * Partial code-behind for the lease item form. On load it adds the lease toolbar buttons, builds
 * the units, payment, voucher cheque and additional fee grids, and applies right-to-left captions
 * and per-user tab and button visibility. It then enables the payment buttons from the current
 * user's receive voucher rights and calls beginEdit. The request grid takes its order property and
 * default store from the real estate settings, and its four lookup editors route edits to
 * OrderHelper. The refresh methods rebind the request, order and invoice grids from collections on
 * _lease. The links control is created once and re-pointed at the current lease id each time
 * loadLinks runs.
 */
using AccountsProj.Orders;
using AppServer;
using AppServer.Commons;
using AppServer.Commons.Controls;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Properties;
using Data;
using Data.CommonMethods;
using Data.VO.Accounts;
using Data.VO.Settings;
using Data.VO.Store;
using Data.VO.UserAccess;
using DevExpress.Utils.Drawing;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting;
using FDM.RealEstate;
using RealEstateApp.Leases;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WinControls;
using static Data.VO.RealEstate.LeaseVO;

namespace RealEstateApp.Leases
{
    public partial class frmLeaseItem : AppFormBase
    {
        #region Private Fields

        private TaxVO _taxDefualt;
        private InvoiceSettingsVO _invoiceSettings;
        /// <summary>
        /// Set by createRequestGrid to the request property's store, or to the main store returned
        /// by _fdm when the property has none.
        /// </summary>
        private StoreVO _mainStore;
        /// <summary>
        /// Reloaded from _fdm on every createRequestGrid call, so the form's own changes to it,
        /// such as a filled-in RequestProperty, last only until the next call.
        /// </summary>
        private RealEstateSettingVO _realEstateSetting;
        private decimal unearnedRevenueAmount;
        private bool gcVoucherChequeIsFocused;
        private bool gcPaymentsIsFocused;

        /// <summary>
        /// Designer component container, used by the designer-generated code that
        /// InitializeComponent runs.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Form toolbar; createTsLeaseItem inserts the create, check out and renew buttons here,
        /// and later code finds them by their Name keys.
        /// </summary>
        private WinToolStripItm tsLeaseItem;
        private DevExpress.XtraBars.Navigation.TabPane tabPaneLease;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabProperty;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabLease;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabPayments;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabAccounts;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabLinks;
        private DevExpress.XtraEditors.GroupControl groupRealEstateUnit;
        private DevExpress.XtraEditors.PictureEdit RealEstatepictureEdit1;
        private WinTextBox tbStreetName;
        private WinTextBox tbEstateNumber;
        private WinTextBox tbPlotNumber;
        private WinTextBox tbSector;
        private WinTextBox tbZone;
        private WinComboBox cbRealEstateKind;
        private DevExpress.XtraEditors.GroupControl groupTenant;
        private WinTextBox tbTenantWorkAdrees;
        private WinTextBox tbTenantWebSite;
        private WinTextBox tbTenantFax;
        private WinTextBox tbTenantEmail;
        private WinTextBox tbTenantLandPhone;
        private WinTextBox tbTenantHomeAdrees;
        private WinTextBox tbTenantPostCode;
        private WinTextBox tbTenantCellPhone;
        private WinTextBox tbTenantAccountParent;
        private WinTextBox tbTenantAccount;
        private DevExpress.XtraEditors.PictureEdit TenantPictureEdit;
        private DevExpress.XtraEditors.GroupControl groupLease;
        private WinTextBox tbLeaseDaysNumber;
        private WinDateTime dtLeaseEndDate;
        private WinDateTime dtLeaseStartDate;
        private WinTextBox tbLeaseCode;
        private WinComboBox cbLeaseLeaseStatus;
        private WinComboBox cbLeaseRentalKind;
        private WinTextBox tbLeaseDailyRentalFee;
        private WinTextBox tbLeaseDaysLeft;
        private WinTextBox tbLeaseTotalRentalFee;
        private WinTextBox tbLeaseNumber;
        private WinTextBox tbLeaseNote;
        private WinTextBox stbRealEstateBuilding;
        private WinTextBox tbInsurance;
        private WinTextBox tbManagementRevenueValue;
        private WinDateTime dtLeaseEndTime;
        private WinDateTime dtLeaseStartTime;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraGrid.GridControl gcPayments;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPayments;
        private DevExpress.XtraEditors.SimpleButton btnDeletePayment;
        private DevExpress.XtraEditors.SimpleButton btnEditPayment;
        private DevExpress.XtraEditors.SimpleButton btnAddPayment;
        private WinTextBox btPaymentCashCount;
        private WinTextBox btPaymentChequeCount;
        private WinTextBox tbPaymentCount;
        private DevExpress.XtraGrid.GridControl gcVoucherCheque;
        private DevExpress.XtraGrid.Views.Grid.GridView gvVoucherCheque;
        private WinTextBox tbCashTotal;
        private WinTextBox tbChequeTotal;
        private WinTextBox tbPaymentTotal;
        private WinTextBox tbBalanceRemaining;
        private WinTextBox tbFinalTotal;
        private WinTextBox tbOtherFee;
        private WinTextBox tbPaymentTotal1;
        private WinTextBox stbTenantAccount;
        private WinTextBox tbOtherRevenueAmount;
        private WinTextBox tbManagementRevenueAmount;
        private WinTextBox tbTenantInsuranceAmount;
        private WinTextBox tbUnearnedRevenueAmount;
        private WinTextBox tbPropertyRevenueAmount;
        private WinTextBox tbPropertyOwnerAmount;
        private WinTextBox tbTenantAccountAmount;
        private WinTextBox tbEntryVoucherNote;
        private DevExpress.XtraEditors.LabelControl lAmounts;
        private DevExpress.XtraEditors.LabelControl lAccounts;
        private DevExpress.XtraEditors.LabelControl lEntryVoucherInfo;
        private WinTextBox tbChildrenNumber;
        private WinTextBox tbAdutNumber;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabCkeckOut;
        private WinTextBox tbOtherCharge;
        private WinTextBox tbBalanceCheckOut;
        private WinCheckBox cbReturnInsurance;
        private WinTextBox tbDailyFeeCkeckOut;
        private WinTextBox tbDiscount;
        private WinTextBox tbSubTotal;
        private WinTextBox tbInsuranceReturn;
        private WinTextBox tbActualTotalRental;
        private WinDateTime dtCheckOutDate;
        private WinTextBox tbDaysNumberActual;
        private WinTextBox tbFinalTotalCheckOut;
        private WinTextBox tbCheckOutNote;
        private DevExpress.XtraEditors.LabelControl lCheckOutNote;
        private DevExpress.XtraEditors.PanelControl panelTabCkeckOut;
        private DevExpress.XtraEditors.PanelControl paneltabAccounts;
        private WinTextBox tbManagementTaxAmount;
        private WinTextBox tbManagementTaxPercentage;
        private WinTextBox tbPropertyTaxAmount;
        private WinTextBox tbPropertyTaxPercentage;
        private System.Windows.Forms.Label label3;
        private WinTextBox stbManagementTaxAccountAmount;
        private WinTextBox stbPropertyTaxAccountAmount;
        private WinDateTime dtContractDate;
        private WinTextBox tbBalanceCheckOutNet;
        private DevExpress.XtraEditors.PanelControl pcUnits;
        private WinCheckBox cbIsMultiUnits;
        private DevExpress.XtraEditors.SimpleButton btnUnitsDelete;
        private DevExpress.XtraEditors.SimpleButton btnUnitsAdd;
        private DevExpress.XtraGrid.GridControl gcUnits;
        private DevExpress.XtraGrid.Views.Grid.GridView gvUnits;
        private WinTextBox stbTenantNationality;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabConditions;
        private AppServer.Commons.Controls.ucCondition ucCondition;
        private WinTextBox tbFinalTotalIncludingTax;
        private WinTextBox tbActualRentalValue;
        private WinLookUpEdit cbLeaseType;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabItems;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabOrders;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabInvoice;
        private DevExpress.XtraGrid.GridControl gcRequest;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRequest;
        private System.Windows.Forms.Panel panelOrders;
        private DevExpress.XtraGrid.GridControl gcOrderIndex;
        private DevExpress.XtraGrid.Views.Grid.GridView gvOrderIndex;
        private DevExpress.XtraEditors.SimpleButton btnAddOrder;
        private DevExpress.XtraEditors.SimpleButton btnDeleteOrder;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraGrid.GridControl gcInvoices;
        private DevExpress.XtraGrid.Views.Grid.GridView gvInvoices;
        private DevExpress.XtraEditors.SimpleButton btnInvoiceAdd;
        private DevExpress.XtraEditors.SimpleButton btnInvoiceDelete;
        private WinTextBox tbManagementRefundedTax;
        private WinTextBox tbPropertyTaxRefund;
        private WinCheckBox cbTaxRefund;
        private WinTextBox tbManagementTaxInfo;
        private WinTextBox tbPropertyTaxInfo;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabAdditionalFees;
        private DevExpress.XtraEditors.SimpleButton btnDeleteAddationalFees;
        private DevExpress.XtraEditors.SimpleButton btnAddAddationalFees;
        private DevExpress.XtraGrid.GridControl gcAddationalFees;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAddationalFees;
        private WinButtonEdit stbLeaseTenant1;
        private WinButtonEdit stbRealEstateUnit;
        private WinButtonEdit stbPropertyTax;
        private WinButtonEdit stbManagementTax;
        private WinButtonEdit stbPropertyOwnerAccount;
        private WinButtonEdit stbPropertyRevenueAccount;
        private WinButtonEdit stbTenantInsuranceAccount;
        private WinButtonEdit stbUnearnedRevenueAccount;
        private WinButtonEdit stbManagementRevenueAccount;
        private WinButtonEdit stbOtherFeeAccount;
        private WinButtonEdit stbManagementTaxAccount;
        private WinButtonEdit stbPropertyTaxAccount;

        /// <summary>
        /// The lease the form shows. The refresh methods read OrderRequest, LeaseOrders and
        /// LeaseInvoices from it, InsuranceStatus reads Kind and IsPreviousInsuranceReturn, and
        /// loadLinks reads Id.
        /// </summary>
        private Data.VO.RealEstate.LeaseVO _lease = new Data.VO.RealEstate.LeaseVO();
        /// <summary>
        /// Data access object that every lookup in this form goes through: settings, order
        /// properties, stores, per-user tab rows and menu rights.
        /// </summary>
        private LeaseFDM _fdm = new LeaseFDM();
        private LeaseFDM.Search _search = new LeaseFDM.Search();
        /// <summary>
        /// Single links control reused for the form's lifetime; loadLinks adds it to the links tab
        /// once and then only changes its owner id.
        /// </summary>
        private ucLinks _links = new ucLinks();
        /// <summary>
        /// True unless changed elsewhere; passed to both the request grid builder and the tax
        /// lookup handler so they agree on whether tax columns apply.
        /// </summary>
        private bool _isTaxable = true;
        /// <summary>
        /// The four repository lookups below are shared editors for the request grid's columns;
        /// createRequestGrid hands them to OrderHelper and subscribes to their EditValueChanged
        /// events.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit colorLookUp = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit storeLookUp = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit taxLookUp = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit unitLookUp = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        private List<VoucherChequeVO> voucherChequeList = new List<VoucherChequeVO>();

        #endregion Private Fields

        #region Public Constructors

        public frmLeaseItem()
        {
            // Creates the designer controls; every load step below works on these fields, so it
            // must run before the Load event.
            InitializeComponent();
        }

        #endregion Public Constructors

        #region Private Methods

        /// <summary>
        /// Runs the setup steps in a fixed order inside one try block. If any step throws, the
        /// exception is shown on this form and the remaining steps, including beginEdit, are
        /// skipped.
        /// </summary>
        private void frmLeaseItem_Load(object sender, EventArgs e)
        {
            try
            {
                // Must come before tabsLoading, which looks up btnLeaseCreate and btnCheckOut by
                // name; if those buttons were missing, the Items indexer would return null and
                // setting Visible would throw.
                createTsLeaseItem();
                // The units grid columns come from a shared helper that receives the view by
                // reference.
                LeaseHelper.CreateUnitsGrid(ref gvUnits);
                tabsLoading();
                createPaymentGrid();
                createVoucherChequeGrid();
                creatAddationalFeesGrid();
                beginEdit();
            }
            catch (Exception exce)
            { AppHelper.ShowException(this, exce); }
        }

        /// <summary>
        /// Adds six columns with VisibleIndex 1 to 6. The code, name, account name and item name
        /// columns bind to nested paths on the AdditionalFee object and are read-only. Amount and
        /// Note keep the grid's default editability, so only those two columns can be typed into.
        /// </summary>
        private void creatAddationalFeesGrid()
        {
            // A byte counter is enough here, because it only reaches 7 after the sixth column.
            byte index = 1;
            DevExpress.XtraGrid.Columns.GridColumn col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = (int)index++;
            col.Name = "AdditionalFee.Code";
            col.FieldName = "AdditionalFee.Code";
            col.Caption = HelperName.Code;
            col.OptionsColumn.AllowEdit = false;
            gvAddationalFees.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = (int)index++;
            col.Name = "AdditionalFee.Name";
            col.FieldName = "AdditionalFee.Name";
            col.Caption = HelperName.Name;
            col.OptionsColumn.AllowEdit = false;
            gvAddationalFees.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = (int)index++;
            col.Name = "AdditionalFee.Account.Name";
            col.FieldName = "AdditionalFee.Account.Name";
            col.OptionsColumn.AllowEdit = false;
            col.Caption = HelperName.AccountName;
            gvAddationalFees.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = (int)index++;
            col.Name = "AdditionalFee.Item.Name";
            col.FieldName = "AdditionalFee.Item.Name";
            col.Caption = HelperName.ItemName;
            col.OptionsColumn.AllowEdit = false;
            gvAddationalFees.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = (int)index++;
            col.Name = "Amount";
            col.FieldName = "Amount";
            col.Caption = HelperName.Amount;
            gvAddationalFees.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = (int)index++;
            col.Name = "Note";
            col.FieldName = "Note";
            col.Caption = HelperName.Note;
            gvAddationalFees.Columns.Add(col);
        }

        /// <summary>
        /// Builds the request grid's columns from the order property stored in the real estate
        /// settings. The grid's tax columns follow _isTaxable and _taxDefualt. Each call adds
        /// another subscription to each shared lookup, so after two calls every edit would run its
        /// handler twice.
        /// </summary>
        private void createRequestGrid()
        {
            _realEstateSetting = _fdm.GetRealEstateSetting();
            // When the settings carry no request property, one is fetched for external request
            // orders. Only the in-memory settings object receives it.
            if (_realEstateSetting.RequestProperty == null)
            {
                _realEstateSetting.RequestProperty = _fdm.GetOrderProperty(Data.VO.Store.OrderVO.Kinds.ExternalOrder, Data.VO.Store.OrderVO.OrderTypes.Request, true, false);
            }

            OrderHelper.CreateOrderGrid(gvRequest, _isTaxable, unitLookUp, taxLookUp, storeLookUp, colorLookUp, _realEstateSetting.RequestProperty, _taxDefualt, true);
            unitLookUp.EditValueChanged += unitLookUp_EditValueChanged;
            colorLookUp.EditValueChanged += ColorLookUp_EditValueChanged;
            storeLookUp.EditValueChanged += storeLookUp_EditValueChanged;
            taxLookUp.EditValueChanged += TaxLookUp_EditValueChanged;
            // Default store order: the request property's own store first, otherwise the main
            // store from _fdm.
            if (_realEstateSetting.RequestProperty.Store != null)
                _mainStore = _realEstateSetting.RequestProperty.Store;
            else
                _mainStore = _fdm.GetmainStore();
        }

        /// <summary>
        /// Binds the request grid to the request order's items only when the lease has a request
        /// order; otherwise the grid keeps whatever source it had. The order index grid is
        /// refreshed in both cases.
        /// </summary>
        private void gvRequestRefreshData()
        {
            if (_lease.OrderRequest != null)
            {
                gcRequest.DataSource = _lease.OrderRequest.OrderItems;
            }

            gvOrderIndexRefresh();
        }

        /// <summary>
        /// Leaves the grid untouched when the lease has no order list. Otherwise it binds to a new
        /// list of each link's LeaseOrder. Because that list is a copy, orders added to
        /// _lease.LeaseOrders afterwards show up only after another call.
        /// </summary>
        private void gvOrderIndexRefresh()
        {
            if (_lease.LeaseOrders == null)
                return;

            gcOrderIndex.DataSource = _lease.LeaseOrders.Select(o => o.LeaseOrder).ToList();
            gvOrderIndex.RefreshData();
        }

        /// <summary>
        /// Same pattern as gvOrderIndexRefresh for invoices: a null list leaves the current
        /// binding, otherwise the grid gets a fresh projected list of each link's Invoice.
        /// </summary>
        private void gvInvoiceRefresh()
        {
            if (_lease.LeaseInvoices == null)
                return;
            gcInvoices.DataSource = _lease.LeaseInvoices.Select(o => o.Invoice).ToList();

            gvInvoices.RefreshData();
        }

        /// <summary>
        /// All four lookup handlers pass the request grid by reference to OrderHelper, which
        /// applies the new value to the grid.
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

        private void unitLookUp_EditValueChanged(object sender, EventArgs e)
        {
            // The unit handler also passes _fdm, the only one of the four lookup handlers here
            // that gives OrderHelper data access.
            OrderHelper.UnitLookUp_EditValueChanged(unitLookUp, ref gvRequest, _fdm);
        }

        /// <summary>
        /// Inserts three buttons at positions 2, 3 and 4, so they sit in create, check out, renew
        /// order right after the toolbar's first two items. Insert throws if the toolbar holds
        /// fewer than two items. Labels switch to Arabic when the form's RightToLeft is Yes.
        /// </summary>
        private void createTsLeaseItem()
        {
            var toolStripButtonMange = new ToolStripButton();
            toolStripButtonMange.Text = "Create Lease";
            if (RightToLeft == RightToLeft.Yes)
                toolStripButtonMange.Text = "إنشاء العقد";
            // This name is the key tabsLoading uses both to find the button and to match a
            // per-user tab row with TabId btnLeaseCreate.
            toolStripButtonMange.Name = "btnLeaseCreate";
            toolStripButtonMange.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButtonMange.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonMange.Image = Resources.Wizard_32x32;
            tsLeaseItem.Items.Insert(2, toolStripButtonMange);

            toolStripButtonMange = new ToolStripButton();
            toolStripButtonMange.Text = "Check Out";
            if (RightToLeft == RightToLeft.Yes)
                toolStripButtonMange.Text = "إنهاء العقد";
            toolStripButtonMange.Name = "btnCheckOut";
            toolStripButtonMange.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButtonMange.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonMange.Image = Resources.State_Task_InProgress;
            tsLeaseItem.Items.Insert(3, toolStripButtonMange);

            toolStripButtonMange = new ToolStripButton();
            toolStripButtonMange.Text = "Renew";
            if (RightToLeft == RightToLeft.Yes)
                toolStripButtonMange.Text = "تجديد";
            toolStripButtonMange.Name = "btnRenew";
            // Renew starts disabled. No code here enables it.
            toolStripButtonMange.Enabled = false;
            toolStripButtonMange.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButtonMange.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButtonMange.Image = Resources.Action_Copy_32x32;
            tsLeaseItem.Items.Insert(4, toolStripButtonMange);

            // Adds the WhatsApp toolbar item after the three lease buttons.
            tsLeaseItem.AddToolStripWhatsapp();
        }

        /// <summary>
        /// Applies Arabic captions when the application is right-to-left, then applies per-user
        /// visibility. The check out button ends up visible exactly when its tab page is.
        /// </summary>
        private void tabsLoading()
        {
            // Uses the application-wide AppHelper.RightToLeft flag, while createTsLeaseItem checks
            // the form's own RightToLeft property.
            if (AppHelper.RightToLeft)
            {
                tabProperty.Caption = "العقار-الوحده السكنية";
                tabAccounts.Caption = "حسابات";
                tabLease.Caption = "عقد الايجار";
                tabPayments.Caption = "الدفعات";
                tabLinks.Caption = "ملفات";
                tabCkeckOut.Caption = "إنهاء العقد";

                lAmounts.Text = "المبلغ";
                lAccounts.Text = "الحسابات";
                groupLease.Text = "عقد";
                groupTenant.Text = "المستأجر";
                groupRealEstateUnit.Text = "العقار";

                // Swaps the positions of the amounts and accounts header labels, so the two
                // columns read in mirrored order in right-to-left layout.
                var x = lAccounts.Location.X;
                var y = lAccounts.Location.Y;
                lAccounts.Location = lAmounts.Location;
                lAmounts.Location = new Point(x, y);

                Text = "عقد إيجار";
            }
            // Each row names a tab id and whether the current user should see it. A row that
            // matches no page and is not btnLeaseCreate is ignored.
            foreach (var userFormTab in _fdm.GetUserFormTab(Name, AppHelper.CurrentUser.Id))
            {
                if (tabPaneLease.Pages.Any(o => o.Name == userFormTab.FormTabItem.TabId))
                {
                    // Any tab page whose name matches a listed tab id takes its visibility from
                    // IsShow. Single throws if two pages share that name. The Any check
                    // above only guards against a missing match.
                    tabPaneLease.Pages.Single(o => o.Name == userFormTab.FormTabItem.TabId).PageVisible = userFormTab.IsShow;
                }
                else if (userFormTab.FormTabItem.TabId.Equals("btnLeaseCreate"))
                {
                    // The create button is not a tab page, so it is handled as a special tab id
                    // that toggles the toolbar item.
                    tsLeaseItem.Items["btnLeaseCreate"].Visible = userFormTab.IsShow;
                }
            }

            // Runs after the per-user loop, so a hidden check out tab also hides its toolbar
            // button.
            tsLeaseItem.Items["btnCheckOut"].Visible = tabCkeckOut.PageVisible;
            loadReceiveVoucherPermission();
            InsuranceStatus();
        }

        /// <summary>
        /// Mirrors the user's add, edit and delete rights on the receive voucher form onto the add,
        /// edit and delete payment buttons.
        /// </summary>
        private void loadReceiveVoucherPermission()
        {
            try
            {
                UserMenuVO receiveVoucherMenu = _fdm.GetCurrentUserMenuFor("frmReceiveVoucher");
                // With no menu entry for the user, the three buttons keep their designer state.
                if (receiveVoucherMenu == null) return;

                btnAddPayment.Enabled = receiveVoucherMenu.AllowAdd;
                btnEditPayment.Enabled = receiveVoucherMenu.AllowEdit;
                btnDeletePayment.Enabled = receiveVoucherMenu.AllowDelete;
            }
            catch (Exception exce)
            { AppHelper.ShowException(exce); }
        }

        /// <summary>
        /// Insurance is editable unless the lease kind is Cancel. A cancelled lease whose previous
        /// insurance was returned stays editable. For example, Kind Cancel with
        /// IsPreviousInsuranceReturn false disables the box, and Kind Cancel with it true enables
        /// it.
        /// </summary>
        private void InsuranceStatus()
        {
            tbInsurance.Enabled = _lease.Kind != Kinds.Cancel || _lease.IsPreviousInsuranceReturn;
        }


        /// <summary>
        /// The first call docks the links control into the links tab and refreshes it before
        /// OwnerId is set, so that refresh uses the control's earlier owner id. Every call then
        /// sets the owner to the lease id and refreshes again.
        /// </summary>
        private void loadLinks()
        {
            if (!tabLinks.Controls.Contains(_links))
            {
                _links.Dock = DockStyle.Fill;
                tabLinks.Controls.Add(_links);
                _links.refresgLinksGrid();
            }

            _links.OwnerId = _lease.Id;
            _links.refresgLinksGrid();
        }

        #endregion Private Methods
    }
}
