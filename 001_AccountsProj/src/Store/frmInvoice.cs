/*
 * Invoice editing form that loads an InvoiceVO into header fields, an item grid, contracting
 * boxes, and return and payment tabs, then claims the invoice for the current user or opens it
 * read-only. BeginEdit drives loading in a fixed order while _isLoading and cbTypeSkip are raised,
 * so the type combo handler and endEdit_Contracting ignore the values being filled in. After
 * loading, cbType_SelectedValueChanged reacts to user type changes by resetting default accounts,
 * opening quotation, request or order pickers, or clearing accounts for payment receipts. The
 * contracting helpers keep the retention, advance, VAT and net boxes in step in both directions,
 * amount to percentage and back, through _fdm and InvoiceHelper.
 */
using AccountsProj.Common;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using AppServer.Commons.Controls;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraReports;
using DevExpress.XtraTab;
using Data;
using Data.CommonMethods;
using Data.VO;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Maintenance;
using Data.VO.RealEstate;
using Data.VO.Settings;
using Data.VO.Store;
using FDM;
using FDM.Store;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using AccountsProj.Orders;

namespace AccountsProj.Store
{
    public partial class frmInvoice : AppFormBase
    {
        #region Declarations
        InvoiceVO.Kinds _kind;
        private InvoicePropertiesVO _invoiceProperty;
        /// <summary>
        /// Set around programmatic cbType changes. cbType_SelectedValueChanged clears it on any
        /// call it does not act on, so one set flag absorbs the next event.
        /// </summary>
        private bool cbTypeSkip;        //system Skip cbType_SelectedValueChanged
        /// <summary>
        /// Starts true so endEdit_Contracting ignores everything fired during construction and
        /// BeginEdit; BeginEdit clears it only after its last step.
        /// </summary>
        bool _isLoading = true;
        private bool _isImportedFromJson;
        /// <summary>
        /// Every method here reads and writes this directly, and an Id of Guid.Empty marks an
        /// unsaved invoice throughout.
        /// </summary>
        public InvoiceVO _invoice;

        /// <summary>
        /// Used here for the percentage conversions, the return-invoice lookup and the on-hold
        /// claim.
        /// </summary>
        readonly InvoiceFDM _fdm = new();
        private Guid _invoiceId;
        private ucLinks _links;
        private StoreVO _mainStore;
        private bool _requestIsSent;
        private ArrayList invoiceObjectList;
        bool _isTaxable = true;
        private InvoiceSettingsVO _invoiceSettings;
        private bool isStillCalculating;
        private TaxVO _taxDefualt;
        private decimal totalDiscount = 0;

        private RepositoryItemLookUpEdit colorLookUp = new RepositoryItemLookUpEdit();
        private RepositoryItemLookUpEdit expiryDateLookUp = new RepositoryItemLookUpEdit();
        /// <summary>
        /// Holds the last on-hold result or message produced by checkInvoiceOnHold.
        /// </summary>
        string msg = "";
        private RepositoryItemLookUpEdit storeLookUp = new RepositoryItemLookUpEdit();
        private RepositoryItemLookUpEdit taxLookUp = new RepositoryItemLookUpEdit();
        private RepositoryItemLookUpEdit unitLookUp = new RepositoryItemLookUpEdit();
        private RepositoryItemDateEdit repositoryItemDate = new RepositoryItemDateEdit();
        private RepositoryItemDateEdit repositoryItemDateTime = new RepositoryItemDateEdit();

        private Data.VO.Store.OrderVO.OrderTypes? _orderType = null;
        private bool _ignoreSpecialOfferConfig = false;
        private bool _loadFormForControlsOnly = false;
        private bool _closeAfterSave = false;
        private bool _isInvoicePostAnyway = false;
        /// <summary>
        /// When set before BeginEdit, these items replace the invoice's own. A non-null
        /// _returnInvoiceFrom then supplies the type, customer, account and note.
        /// </summary>
        private IList<Data.VO.Store.InvoiceItemVO> _invoiceItems;
        InvoiceVO? _returnInvoiceFrom;
        IList<TaxVO>? _taxList;
        private BranchVO? _branch;
        private MaintenanceContractVO? _maintenanceContract;
        private LeaseVO? _lease;
        ItemVO? itemSubscription;
        private decimal _itemPrice = 0;
        decimal _itemQuantity = 1;
        bool insertItemSerialNumber;
        ItemAttributeVO? secondaryUnit;

        private System.ComponentModel.IContainer components;
        private WinControls.WinSelectionTextbox stbBranch;
        private WinControls.WinSelectionTextbox stbFollowUp;
        private WinControls.WinComboBox cbType;
        private WinControls.WinComboBox cbCurrency;
        private WinControls.WinDateTime dtInvoiceDate;
        private WinControls.WinTextBox tbNote;
        private WinControls.WinTextBox tbDocument;
        private WinControls.WinTextBox tbCurrencyEquivalent;
        private WinControls.WinTextBox tbSpecialNumber;
        private WinControls.WinTextBox tbBookNumber;
        private WinControls.WinTextBox tbInvoiceCode;
        private WinControls.WinToolStripItm tsInvoice;
        private WinControls.WinSelectionTextbox stbDiscountAcc;
        private WinControls.WinSelectionTextbox stbAccountDebit;
        private System.Windows.Forms.StatusStrip ssInvoice;
        private WinControls.WinSelectionTextbox stbAccountCredit;
        private WinControls.WinTextBox tbInvoiceTotalGross;
        private WinControls.WinTextBox tbInvoiceDiscount;
        private WinControls.WinTextBox tbInvoiceTotalNet;
        public DevExpress.XtraGrid.GridControl dgInvoice;
        public DevExpress.XtraGrid.Views.Grid.GridView gridViewInvoice;
        private WinControls.WinSelectionTextbox stbCustomer;
        private System.Windows.Forms.ToolStripStatusLabel slCreatedDate;
        private System.Windows.Forms.ToolStripStatusLabel slItemsNumber;
        private System.Windows.Forms.ToolStripStatusLabel slPost;
        private System.Windows.Forms.ToolStripStatusLabel slUser;
        private System.Windows.Forms.ToolStripStatusLabel slVoucherNumber;
        private WinControls.WinSelectionTextbox stbCostCenter;
        private WinControls.WinDateTime dtDueDate;
        private WinControls.WinSelectionTextbox stbShippingAddress;
        private WinControls.WinTextBox tbInvoiceTaxTotal;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabPageInvoice;
        private DevExpress.XtraTab.XtraTabPage tabPageLinks;
        private DevExpress.XtraTab.XtraTabPage tabPageSerialNumber;
        private DevExpress.XtraGrid.GridControl gcSerialNumber;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSerialNumber;
        private DevExpress.XtraTab.XtraTabPage tabPayments;
        private DevExpress.XtraGrid.GridControl gcInvoiceVoucher;
        private DevExpress.XtraGrid.Views.Grid.GridView gvInvoiceVoucher;
        private DevExpress.XtraEditors.SimpleButton btnPaymentDelete;
        private DevExpress.XtraEditors.SimpleButton btnPaymentEdit;
        private DevExpress.XtraEditors.SimpleButton btnPaymentAdd;
        private System.Windows.Forms.ToolStripStatusLabel slInvoicePayments;
        private WinControls.WinSelectionTextbox stbRepresentative;
        private DevExpress.XtraBars.Ribbon.RadialMenu radialMenu1;
        private DevExpress.XtraBars.BarButtonItem menuItemMovement;
        private DevExpress.XtraBars.BarButtonItem menuShowItemCard;
        private DevExpress.XtraBars.BarButtonItem menuPrices;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnBalance;
        private DevExpress.XtraEditors.PanelControl gAccounts;
        private DevExpress.XtraEditors.PanelControl gFooterInfo;
        private WinControls.WinCheckBox cbIsDiscountInclusiveTax;
        private WinControls.WinLookUpEdit cbStore;
        public DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraTab.XtraTabPage tabConditions;
        private AppServer.Commons.Controls.ucCondition ucInvoiceCondition;
        private DevExpress.XtraTab.XtraTabPage tabReturnInvoice;
        private DevExpress.XtraGrid.GridControl gcReturnInvoice;
        private DevExpress.XtraGrid.Views.Grid.GridView gvReturnInvoice;
        private DevExpress.XtraEditors.PanelControl gContractor;
        private WinControls.WinTextBox tbContractingAdvance;
        private WinControls.WinTextBox tbContractingVatAmount;
        private WinControls.WinTextBox tbContractingRetention;
        private WinControls.WinTextBox tbContractingAmount;
        private WinControls.WinSelectionTextbox stbContractingAdvanceAccount;
        private WinControls.WinSelectionTextbox stbContractingRetentionAccount;
        private WinControls.WinTextBox tbContractingNet;
        private WinControls.WinTextBox tbContractingVatPercentage;
        private WinControls.WinTextBox tbContractingAdvancePercentage;
        private WinControls.WinTextBox tbContractingRetentionPercentage;
        private WinControls.WinLookUpEdit cbContractingVat;
        private DevExpress.XtraBars.BarButtonItem btnRepetition;
        private System.Windows.Forms.ToolStripStatusLabel tsPaymentStatus;
        private WinControls.WinSelectionTextbox stbProject;

        public frmInvoice()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the form from _invoice in a fixed order. The items are bound before the new-row
        /// call and the footer totals. cbTypeSkip drops after the footer but before the tabs
        /// refresh. Any exception is shown to the user, and the remaining steps are skipped.
        /// </summary>
        private void BeginEdit()
        {
            try
            { 
                // Called before every step below, several of which read _invoice.InvoiceProperty.
                invoiceProperty();

                // Both guards go up together. Without them, setting cbType or the contracting
                // boxes below would run the type-change dialogs and write box text back into the
                // invoice.
                _isLoading = cbTypeSkip = true;
                headerBeginEdit();
                beginEdit_BindInvoiceGridDataSource();
                // Each edit session starts with an empty follow-up list on the static AppHelper
                // property.
                AppServer.AppCode.AppHelper.VoucherFollowupList = new List<FollowupVO>();
                
                // Comes after the binding step above, which sets dgInvoice.DataSource.
                AppInvoiceHelper.gridViewInvoiceAddNewRow(ref gridViewInvoice);
                beginEdit_Contracting();
                setStatusBar();

                loadLinks();
                
                FooterCalculation();

                // Only cbTypeSkip is lowered here; _isLoading stays up until the last step.
                cbTypeSkip = false;


                showTabPageSerialNumber();
                

                // Runs before orderControlsDisEnabled, whose final branch overwrites the return
                // tab caption set here for sales and purchase invoices.
                returnInvoiceRefreshData();
                gvPaymentsRefresh();
                AppServer.AppCode.AppInvoiceHelper.PopluateInvoiceItemUnits_AfterJsonImport(ref gridViewInvoice, _invoice, _isImportedFromJson);
                AppServer.AppCode.AppInvoiceHelper.MoveHiddenInvoiceItemsToBottom(ref gridViewInvoice);

                orderControlsDisEnabled();
                ucInvoiceCondition.ConditionRefreshData(_invoice.Conditions);
                // The hold check comes after everything is shown, since it may turn the whole form
                // read-only.
                checkInvoiceOnHold();

                _isLoading = false;
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Copies contracting values from _invoice into the contracting boxes. Does nothing unless
        /// the invoice property enables contracting.
        /// </summary>
        private void beginEdit_Contracting()
        {
            if (!_invoice.InvoiceProperty.ContractingEnable)
            {
                return;
            }

            load_Contracting();
            // Guid.Empty means unsaved. Only then are the property defaults copied, so reopening a
            // saved invoice never replaces its chosen advance and retention accounts or its VAT.
            if (_invoice.Id == Guid.Empty)
            {
                _invoice.AccountAdvance = _invoice.InvoiceProperty.AccountAdvance;                
                _invoice.AccountRetention = _invoice.InvoiceProperty.AccountRetention;
                _invoice.ContractingVat = _invoice.InvoiceProperty.ContractingVat;
            }
            // A null account leaves its box empty through the ?. operator.
            stbContractingAdvanceAccount.Text = _invoice.AccountAdvance?.Name;
            stbContractingRetentionAccount.Text = _invoice.AccountRetention?.Name;

            tbContractingAmount.Text = AppHelper.ConvertToString(_invoice.ContractingAmount);
            tbContractingRetention.Text = AppHelper.ConvertToString(_invoice.ContractingRetention);
            tbContractingAdvance.Text = AppHelper.ConvertToString(_invoice.ContractingAdvance);
            tbContractingVatAmount.Text = AppHelper.ConvertToString(_invoice.ContractingVatAmount);
            tbContractingNet.Text = AppHelper.ConvertToString(_invoice.ContractingNet);
            tbContractingRetentionPercentage.Text = AppHelper.ConvertToString(_invoice.ContractingRetentionPercentage);
            tbContractingAdvancePercentage.Text = AppHelper.ConvertToString(_invoice.ContractingAdvancePercentage);
            // The VAT percentage box is filled only for saved invoices; a new invoice keeps
            // whatever text the box already had.
            if (_invoice.Id != Guid.Empty)
            {
                tbContractingVatPercentage.Text = AppHelper.ConvertToString(_invoice.ContractingVatPercentage);
            }

            // The combo follows ContractingVat when it is set. A saved invoice with no VAT clears
            // the combo, while a new invoice with no default VAT leaves the combo as it was.
            if (_invoice.ContractingVat != null)
            {
                cbContractingVat.EditValue = _invoice.ContractingVat.Id;
            }
            if (_invoice.Id != Guid.Empty && _invoice.ContractingVat == null)
            {
                cbContractingVat.EditValue = null;
            }
        }

        /// <summary>
        /// Reads the edited contracting boxes back into _invoice and refreshes the derived ones.
        /// Retention and advance amounts become percentages of ContractingAmount, VAT is recomputed
        /// when enabled, and net is redisplayed. Returns at once while loading, so the fill-in done
        /// by beginEdit_Contracting is not written straight back.
        /// </summary>
        private void endEdit_Contracting()
        {
            if (_isLoading)
                return;

            if (!_invoice.InvoiceProperty.ContractingEnable)
            {
                return;
            }
            // Each amount is stored before its percentage is computed, since the conversion uses
            // the freshly stored value.
            _invoice.ContractingRetention = tbContractingRetention.Text.ToDecimal();
            tbContractingRetentionPercentage.Text = AppHelper.ConvertToString(_fdm.ConvertNumberToPercentage(_invoice.ContractingRetention, _invoice.ContractingAmount));
            _invoice.ContractingAdvance = tbContractingAdvance.Text.ToDecimal();
            tbContractingAdvancePercentage.Text = AppHelper.ConvertToString(_fdm.ConvertNumberToPercentage(_invoice.ContractingAdvance, _invoice.ContractingAmount));
            
            // Tax
            if (_invoice.InvoiceProperty.ContractingVatEnable)
            {
                // The helper gets _invoice by ref and returns the text for the amount box. With
                // ContractingVatEnable off, the VAT box keeps its old text.
                tbContractingVatAmount.Text = InvoiceHelper.ContractingVatAmount_Calculation(ref _invoice, tbContractingVatPercentage.Text);
            }
            // Net is read from _invoice after the VAT step, so it reflects what that step left
            // there.
            tbContractingNet.Text = AppHelper.ConvertToString(_invoice.ContractingNet);

            // Percentages are stored from the box text, so _invoice keeps exactly what is
            // displayed. This includes the VAT percentage even when VAT is disabled.
            _invoice.ContractingRetentionPercentage = tbContractingRetentionPercentage.Text.ToDecimal();
            _invoice.ContractingAdvancePercentage = tbContractingAdvancePercentage.Text.ToDecimal();
            _invoice.ContractingVatPercentage = tbContractingVatPercentage.Text.ToDecimal();
            // An emptied VAT combo drops the invoice's VAT; a selected value is not copied here.
            if (cbContractingVat.EditValue == null)
            {
                _invoice.ContractingVat = null;
            }
        }

        /// <summary>
        /// Reverse of endEdit_Contracting: turns the percentage boxes into amounts of
        /// ContractingAmount. A percent sign is appended to the box text, so "5" is passed as "5%".
        /// VAT is recomputed here without checking ContractingVatEnable.
        /// </summary>
        private void ConvertPercentagetoNumber_Contracting()
        {
            try
            {
                tbContractingRetention.Text = AppHelper.ConvertToString(_fdm.ConvertPercentagetoNumber(tbContractingRetentionPercentage.Text + "%", _invoice.ContractingAmount));
                // Each amount is stored from the box text just written, so _invoice matches the
                // displayed value.
                _invoice.ContractingRetention = tbContractingRetention.Text.ToDecimal();
                tbContractingAdvance.Text = AppHelper.ConvertToString(_fdm.ConvertPercentagetoNumber(tbContractingAdvancePercentage.Text + "%", _invoice.ContractingAmount));
                _invoice.ContractingAdvance = tbContractingAdvance.Text.ToDecimal();
                // Tax
                tbContractingVatAmount.Text = InvoiceHelper.ContractingVatAmount_Calculation(ref _invoice, tbContractingVatPercentage.Text);
                tbContractingNet.Text = AppHelper.ConvertToString(_invoice.ContractingNet);

            }
            catch (Exception ex)
            {
                // Errors are only shown; any box updated before the failure keeps its new value.
                AppHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Binds the item grid. With a source invoice, the form copies the source's customer and
        /// credit account and writes a note. The return grid is built in every case before
        /// dgInvoice gets its data source.
        /// </summary>
        private void beginEdit_BindInvoiceGridDataSource()
        {
            // Without preloaded items, the invoice's own items are bound unchanged.
            if (_invoiceItems != null)
            {
                _invoice.InvoiceItems = _invoiceItems;
                if (_returnInvoiceFrom != null)
                {
                    AppInvoiceHelper.SetReadOnlyColumnsForReturnInvoice(ref gridViewInvoice);
                    // A source that is neither a return, a quotation nor a request passes on its
                    // own type, so CashSales stays CashSales. A ReturnSales source leaves cbType
                    // unchanged.
                    if (_returnInvoiceFrom.Type != InvoiceVO.InvoiceTypes.ReturnSales
                        & _returnInvoiceFrom.Type != InvoiceVO.InvoiceTypes.ReturnPurchase
                        & _returnInvoiceFrom.Type != InvoiceVO.InvoiceTypes.PriceQuotation
                        & _returnInvoiceFrom.Type != InvoiceVO.InvoiceTypes.PurchaseRequest)
                    {
                        cbType.SelectedValue = _returnInvoiceFrom.Type;
                    }
                    // Quotations and purchase requests always become CreditSales, so a
                    // PriceQuotation source opens as a credit sale.
                    if (_returnInvoiceFrom.Type == InvoiceVO.InvoiceTypes.PriceQuotation || _returnInvoiceFrom.Type == InvoiceVO.InvoiceTypes.PurchaseRequest)
                    {
                        cbType.SelectedValue = InvoiceVO.InvoiceTypes.CreditSales;
                    }
                    setCustomer_Account(_returnInvoiceFrom.CustomerSupplier, _returnInvoiceFrom.AccountCredit);
                    // Writes a note such as "Return from invoice code : 1024" to both the box and
                    // _invoice, replacing any existing note.
                    tbNote.Text = _invoice.Note = "Return from invoice code : " + _returnInvoiceFrom.Code;
                }

            }
            AccountsProj.Common.InvoiceHelper.createInvoiceReturn(ref gvReturnInvoice, _invoice);
            dgInvoice.DataSource = _invoice.InvoiceItems;
        }

        #region Return Invoice

        /// <summary>
        /// Fills the return-invoice tab. For a return kind, only the first item linked to a return
        /// is followed, so just one source invoice is listed even if items came from several. Sales
        /// and purchase kinds load the returns made against this invoice. Other kinds hide the tab
        /// and skip the grid refresh.
        /// </summary>
        private void returnInvoiceRefreshData()
        {
            if (_invoice.Kind == InvoiceVO.Kinds.SalesReturn || _invoice.Kind == InvoiceVO.Kinds.PurchaseReturn)
            {
                var returnItem = _invoice.InvoiceItems.FirstOrDefault(o => o.InvoiceItemReturn != null);
                if (returnItem != null && returnItem.InvoiceItemReturn != null)
                {
                    IList<InvoiceVO> sourceInvoices = new List<InvoiceVO>();
                    returnItem.InvoiceItemReturn.InvoiceItemSource.Invoice = returnItem.InvoiceItemReturn.InvoiceItemSource.Invoice.Unproxy();

                    sourceInvoices.Add(returnItem.InvoiceItemReturn.InvoiceItemSource.Invoice);
                    gcReturnInvoice.DataSource = sourceInvoices;
                }
            }
            else if (_invoice.Kind == InvoiceVO.Kinds.Sales || _invoice.Kind == InvoiceVO.Kinds.Purchase)
            {
                 // Queried by Id, so for an unsaved invoice the lookup uses Guid.Empty.
                 _invoice.ReturnInvoiceItems = _fdm.GetInvoicesFromReturnById(_invoice.Id);
                gcReturnInvoice.DataSource = _invoice.ReturnInvoiceItems;
                // Only this branch sets the caption to the return-invoices text.
                tabReturnInvoice.Text = HelperName.ReturnInvoices;
            }
            else
            {
                tabReturnInvoice.PageVisible = false;
                return;
            }
            gvReturnInvoice.RefreshData();
        }
        #endregion

        /// <summary>
        /// Local currency forces an equivalent of "1" and locks the box. Any other currency shows
        /// its Price, such as 3.75, and lets the user edit it. Every branch indexes
        /// cbCurrency.Items with SelectedIndex, so the handler expects a selection.
        /// </summary>
        private void cbCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            tbCurrencyEquivalent.Enabled = false;
            if (((CurrencyVO)cbCurrency.Items[cbCurrency.SelectedIndex]).Type != CurrencyVO.Types.LocalCurrency)
            {
                tbCurrencyEquivalent.Text = ((CurrencyVO)cbCurrency.Items[cbCurrency.SelectedIndex]).Price.ToString();
                tbCurrencyEquivalent.Enabled = true;
            }
            else if (((CurrencyVO)cbCurrency.Items[cbCurrency.SelectedIndex]).Type == CurrencyVO.Types.LocalCurrency)
            {
                tbCurrencyEquivalent.Text = "1";
                tbCurrencyEquivalent.Enabled = false;
            }
        }
        #region InvoiceInfo.section
        /// <summary>
        /// Acts only on user changes: a value is set, the combo is focused and cbTypeSkip is off.
        /// Any other call just clears cbTypeSkip.
        /// </summary>
        private void cbType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbType.SelectedValue != null && cbType.Focused && !cbTypeSkip)
            {
                if ((InvoiceVO.InvoiceTypes)cbType.SelectedValue == InvoiceVO.InvoiceTypes.PaymentReceipts)
                {
                    // Switching a saved invoice that has a voucher to PaymentReceipts needs
                    // confirmation. Answering No restores _invoice.Type under cbTypeSkip, so the
                    // restore does not re-enter this logic.
                    if (_invoice.Id != Guid.Empty)
                    {
                        if (_invoice.Voucher != null)
                        {
                            if (AppHelper.IsToBeDeleted(_invoice.Voucher) == DialogResult.No)
                            {
                                cbTypeSkip = true;
                                cbType.SelectedValue = _invoice.Type;
                                cbTypeSkip = false;
                                cbType.EndUpdate();
                                return;
                            }
                        }
                    }
                }
                // The new type is stored before the account reset and the imports below.
                _invoice.Type = (InvoiceVO.InvoiceTypes)cbType.SelectedValue;
                #region AccCtrldSection
                // Every type except PaymentReceipts reloads the credit, debit and discount
                // accounts from the invoice property, replacing any accounts picked earlier. Each
                // is shown as code and name, such as "1101 : Cash".
                if ((InvoiceVO.InvoiceTypes)cbType.SelectedValue != InvoiceVO.InvoiceTypes.PaymentReceipts)
                {

                    _invoice.AccountCredit = _invoice.InvoiceProperty.AccountCredit;
                    _invoice.AccountDebit = _invoice.InvoiceProperty.AccountDebit;
                    _invoice.AccountDiscount = _invoice.InvoiceProperty.AccountDiscount;

                    stbAccountCredit.Text = _invoice.AccountCredit != null ? (_invoice.AccountCredit.Code.ToString() + " : " + _invoice.AccountCredit.Name) : "";
                    stbAccountDebit.Text = _invoice.AccountDebit != null ? (_invoice.AccountDebit.Code.ToString() + " : " + _invoice.AccountDebit.Name) : "";
                    stbDiscountAcc.Text = _invoice.AccountDiscount != null ? (_invoice.AccountDiscount.Code.ToString() + " : " + _invoice.AccountDiscount.Name) : "";

                    stbAccountCredit.Enabled = true;
                    stbAccountDebit.Enabled = true;
                    stbDiscountAcc.Enabled = true;
                }
                #endregion

                // Kind and chosen type select an import picker: quotations for purchase or
                // sales-return invoices, purchase requests for sales or purchase-return ones, and
                // orders by kind. Each import returns at once, skipping the customer prompt and
                // the receipts handling below.
                if (_invoice.Kind == InvoiceVO.Kinds.Purchase || _invoice.Kind == InvoiceVO.Kinds.SalesReturn)
                {
                    if ((InvoiceVO.InvoiceTypes)cbType.SelectedValue == InvoiceVO.InvoiceTypes.PriceQuotation)
                    {
                        new frmInvoiceSelect().ShowInvoiceSelect(InvoiceVO.Kinds.PriceQuotation, true, true, null);
                        importInvoices(InvoiceVO.Kinds.PriceQuotation);
                        return;
                    }
                }
                if (_invoice.Kind == InvoiceVO.Kinds.Sales || _invoice.Kind == InvoiceVO.Kinds.PurchaseReturn)
                {
                    if ((InvoiceVO.InvoiceTypes)cbType.SelectedValue == InvoiceVO.InvoiceTypes.PurchaseRequest)
                    {
                        new frmInvoiceSelect().ShowInvoiceSelect(InvoiceVO.Kinds.PurchaseRequest, true, true);
                        importInvoices(InvoiceVO.Kinds.PurchaseRequest);
                        return;
                    }
                }
                if (_invoice.Kind == InvoiceVO.Kinds.Sales || _invoice.Kind == InvoiceVO.Kinds.SalesReturn || _invoice.Kind == InvoiceVO.Kinds.PurchaseRequest)
                {
                    if ((InvoiceVO.InvoiceTypes)cbType.SelectedValue == InvoiceVO.InvoiceTypes.SalesOrder)
                    {
                        new frmOrderSelect().OrderSelectShow(OrderVO.OrderTypes.Sales, OrderVO.Kinds.Order);
                        importOrders();
                        return;
                    }
                }
                // SalesOrder on a purchase-side kind opens purchase orders, not sales orders.
                if (_invoice.Kind == InvoiceVO.Kinds.Purchase || _invoice.Kind == InvoiceVO.Kinds.PurchaseReturn || _invoice.Kind == InvoiceVO.Kinds.PriceQuotation)
                {
                    if ((InvoiceVO.InvoiceTypes)cbType.SelectedValue == InvoiceVO.InvoiceTypes.SalesOrder)
                    {
                        new frmOrderSelect().OrderSelectShow(OrderVO.OrderTypes.Purchase, OrderVO.Kinds.Order);
                        importOrders();
                        return;
                    }
                }

                // CreditSales opens the customer picker straight away.
                if ((InvoiceVO.InvoiceTypes)cbType.SelectedValue == InvoiceVO.InvoiceTypes.CreditSales)
                {
                    stbCustomer_SelectClick(null, null);
                }
                // PaymentReceipts leaves the invoice with no credit, debit or discount account and
                // disables the three boxes; the account section above skipped this type.
                if ((InvoiceVO.InvoiceTypes)cbType.SelectedValue == InvoiceVO.InvoiceTypes.PaymentReceipts)
                {
                    _invoice.AccountCredit = null;
                    _invoice.AccountDebit = null;
                    _invoice.AccountDiscount = null;
                    stbAccountCredit.Clear();
                    stbAccountCredit.Enabled = false;
                    stbAccountDebit.Clear();
                    stbAccountDebit.Enabled = false;

                    stbDiscountAcc.Clear();
                    stbDiscountAcc.Enabled = false;

                }
            }
            else
            {
                cbTypeSkip = false;
            }
        }

        /// <summary>
        /// Locks customer and type for a sales order that already has a customer, and for purchase
        /// requests and price quotations. A form opened from a source other than cash sales or a
        /// sales return locks only the type. Otherwise both are enabled and the return tab is
        /// captioned as the invoice source.
        /// </summary>
        private void orderControlsDisEnabled()
        {
            if (_invoice != null 
                && _invoice.Type == InvoiceVO.InvoiceTypes.SalesOrder 
                && _invoice.CustomerSupplier != null 
                || _invoice.Type == InvoiceVO.InvoiceTypes.PurchaseRequest || _invoice.Type == InvoiceVO.InvoiceTypes.PriceQuotation)
            {
                stbCustomer.Enabled = false;
                cbType.Enabled = false;
            }
            else if (_returnInvoiceFrom != null &&
                (_returnInvoiceFrom.Type != InvoiceVO.InvoiceTypes.CashSales && _returnInvoiceFrom.Type != InvoiceVO.InvoiceTypes.ReturnSales))
            {
                cbType.Enabled = false;
            }
            else
            {
                stbCustomer.Enabled = true;
                cbType.Enabled = true;
                tabReturnInvoice.Text = Data.CommonMethods.HelperName.InvoiceSource;
            }
        }

        #endregion

        #region helper
        /// <summary>
        /// Runs last in BeginEdit: the claim leaves the invoice in the session it was loaded in and
        /// goes on in a new shared session (ObjectStateDAO). A saved invoice that
        /// nobody holds is claimed for this user. One held by another user opens read-only with the
        /// holder named in the title. A new invoice, or one already held, keeps the invoice
        /// property name as its title.
        /// </summary>
        private void checkInvoiceOnHold()
        {
            // Print and read-only setup run first, using PrintAfterSaveOnly, the Id and whether
            // the Save button is visible. The hold branches below may then lock the form further.
            tsInvoice.EnablePrinting(_invoice.InvoiceProperty.PrintAfterSaveOnly, _invoice.Id);
            AppInvoiceHelper.SetInvoiceReadOnly(ref gridViewInvoice, ref tsInvoice, ref panelControl1, ref tbInvoiceDiscount, ((ToolStrip)tsInvoice).Items["btnSave"].Visible);
            // Saved and not yet held: the invoice is claimed and the returned text is kept in msg.
            // A failure is shown, but loading continues, and this branch leaves the title
            // unchanged.
            if (_invoice.Id != Guid.Empty && !_invoice.IsOnHold)
            {
                try
                {
                    msg = _fdm.SetObjectOnHold(_invoice);
                }
                catch (Exception e)
                {
                    AppHelper.ShowException(this, e);
                }

            }
            else if (_invoice.Id != Guid.Empty && _invoice.UserHolding.Id != AppHelper.CurrentUser.Id)
            {
                // The same wording goes into a message box and the form title, naming the holding
                // user.
                msg = "this invoice is On Hold by : " + _invoice.UserHolding.Name + " , Please wait till the invoice get released";
                AppHelper.ShowMessage(this, msg);
                setReadOnlyInvoice(false);
                
                this.Text = "this invoice is On Hold by : " + _invoice.UserHolding.Name + " , Please wait till the invoice get released";

            }
            else if (_invoice.Id == Guid.Empty || _invoice.IsOnHold)
            {
                this.Text = _invoice.InvoiceProperty.Name;
            }

            // Runs after the hold branches, so a deleted invoice, or a saved locked one, is
            // read-only even for the user holding it.
            if (_invoice.IsDeleted || (_invoice.IsLocked && _invoice.Id != Guid.Empty))
            {
                setReadOnlyInvoice(false);
            }
        }


        #endregion

        #endregion
    }
}
