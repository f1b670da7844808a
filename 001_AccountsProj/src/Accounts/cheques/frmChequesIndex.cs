/*
 * Lists cheques in a filterable grid and launches the forms that view, collect or change the
 * status of a chosen cheque. On load the toolbar is extended, the filter combos are filled, the
 * grid columns are built and the first search runs. dgSearch builds a search object from the
 * side-panel filters, asks VoucherFDM for matching cheques and binds the result to the grid. That
 * list is kept in _voucherCheques and is also read by the footer totals, delete and print. Toolbar
 * clicks are dispatched by item Name, and most actions re-run the search afterwards so the grid
 * reflects changes made in the opened forms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.Commons;
using AppServer.XtraGrid;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using WinControls;
using System.Drawing;
using WinControls.DevExpressControls;
using AppServer.BaseForm;
using DevExpress.XtraGrid.Views.Grid;
using Data;
using DevExpress.Data;
using Data.VO.Accounts;
using FDM;
using FDM.Accounts;
using CommonMethods = Data.CommonMethods;

namespace AccountsProj.Accounts.cheques
{
    public partial class frmChequesIndex : AppFormBase
    {
        #region Data Members

        /// <summary>
        /// Current search result. The grid is bound to this same list, and the custom footer
        /// totals, delete and print read it, so it must be replaced and rebound together (as
        /// dgSearch does) to keep them in step.
        /// </summary>
        IList<VoucherChequeVO> _voucherCheques = new List<VoucherChequeVO>();
        /// <summary>
        /// Data access object used for the search and for every per-cheque lookup, delete and
        /// source-voucher fetch on this form.
        /// </summary>
        VoucherFDM _fdm = new VoucherFDM();
        /// <summary>
        /// Filter object reused across searches; dgSearch overwrites every field it uses, and the
        /// print handlers read its From and To, so printed dates are those of the last search run.
        /// </summary>
        VoucherFDM.Search _search = new VoucherFDM.Search();

        /// <summary>
        /// Scratch text for messages shown to the user; each path that uses it assigns it before
        /// showing it.
        /// </summary>
        string msg = "";

        #endregion

        #region Constructor

        public frmChequesIndex()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Runs the setup in a fixed order: combos must be filled by beginEdit before dgSearch
        /// casts their SelectedValue, and the columns must exist before data is bound and best-fit
        /// sized.
        /// </summary>
        private void frmChequesIndex_Load(object sender, EventArgs e)
        {
            try
            {
                // Also hides btnAdd and btnEdit, which beginEdit later relies on by looking up
                // other toolbar items by name.
                tsItems();

                beginEdit();

                // Columns are defined, and any saved layout restored, before the first data
                // binding.
                createGrid();

                dgSearch();

                layOutControls();

                // Sizes columns to the data just loaded, so it must follow dgSearch.
                gvChequesIndex.BestFitColumns();
            }
            catch (Exception ex)
            {
                // Any failure above stops the remaining steps; the form still opens with whatever
                // was set up so far.
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Brings the filter group to the front and then hands the grid and the filter container to
        /// the shared alignment helper, passing the form and toolbar heights.
        /// </summary>
        private void layOutControls()
        {
            navBarControl.ActiveGroup = navBarGroup1;
            ExtensionMethods.AlignControlsInNavGroup(ref gcChequesIndex, ref navBarGroupControlContainer1, this.Height, tsChequesIndex.Height, 0);
        }

        /// <summary>
        /// Adds the form's extra buttons to the toolbar. The click handler matches on each button's
        /// Name, so the Name strings here must match its case labels; the Text is switched to
        /// Arabic when the form is right-to-left.
        /// </summary>
        private void tsItems()
        {
            // One variable is reused for every new button; each assignment below starts a fresh
            // ToolStripButton, so earlier ones are not affected.
            ToolStripButton btnStatusChange = new ToolStripButton();

            btnStatusChange.Text = "View Source";

            if (RightToLeft == RightToLeft.Yes)
            {
                btnStatusChange.Text = "السند الرئيسي";
            }

            btnStatusChange.Name = "btnViewSource";
            btnStatusChange.TextImageRelation = TextImageRelation.ImageAboveText;
            btnStatusChange.ImageTransparentColor = Color.Magenta;
            btnStatusChange.Image = Properties.Resources.Search_30;

            // Inserted by position, so the final order depends on the order of the inserts below,
            // on what the toolbar already holds and on what AddStatusChange adds.
            tsChequesIndex.Items.Insert(2, btnStatusChange);

            tsChequesIndex.AddStatusChange();

            btnStatusChange = new ToolStripButton();

            btnStatusChange.Text = "Collect";

            if (RightToLeft == RightToLeft.Yes)
            {
                btnStatusChange.Text = "تحصيل";
            }

            btnStatusChange.Name = "btnCollect";
            btnStatusChange.TextImageRelation = TextImageRelation.ImageAboveText;
            btnStatusChange.ImageTransparentColor = Color.Magenta;
            btnStatusChange.Image = Properties.Resources.Receive_Cash_32;



            // Placed right after the View Source button at position 3.
            tsChequesIndex.Items.Insert(3, btnStatusChange);

            btnStatusChange = new ToolStripButton();

            btnStatusChange.Text = "Collection Voucher";

            if (RightToLeft == RightToLeft.Yes)
            {
                btnStatusChange.Text = "سند التحصيل";
            }

            btnStatusChange.Name = "btnCollectionVoucher";
            btnStatusChange.TextImageRelation = TextImageRelation.ImageAboveText;
            btnStatusChange.ImageTransparentColor = Color.Magenta;
            btnStatusChange.Image = Properties.Resources.Post;

            // Collection Voucher goes to position 4 first.
            tsChequesIndex.Items.Insert(4, btnStatusChange);

            btnStatusChange = new ToolStripButton();

            btnStatusChange.Text = "Collection Vouchers";

            if (RightToLeft == RightToLeft.Yes)
            {
                btnStatusChange.Text = "سندات التحصيل";
            }

            btnStatusChange.Name = "btnCollectionVouchers";
            btnStatusChange.TextImageRelation = TextImageRelation.ImageAboveText;
            btnStatusChange.ImageTransparentColor = Color.Magenta;
            btnStatusChange.Image = Properties.Resources.multiPayment;

            // Also inserted at position 4, which pushes Collection Voucher one place to the right,
            // so Collection Vouchers ends up before it.
            tsChequesIndex.Items.Insert(4, btnStatusChange);

            btnStatusChange = new ToolStripButton();

            btnStatusChange.Text = "Customization";

            if (RightToLeft == RightToLeft.Yes)
            {
                btnStatusChange.Text = "التخصيص";
            }

            btnStatusChange.Name = "btnShowCustomization";
            btnStatusChange.TextImageRelation = TextImageRelation.ImageAboveText;
            btnStatusChange.ImageTransparentColor = Color.Magenta;
            btnStatusChange.Image = AppServer.Properties.Resources.Customization;

            // Inserting at Items.Count appends Customization after every existing item.
            tsChequesIndex.Items.Insert(tsChequesIndex.Items.Count, btnStatusChange);
            // The next line looks the import item up by the name "btnImport"; if no item has that
            // name the lookup gives null and the load fails into its catch.
            tsChequesIndex.AddToolStripImport();
            // Appends a localized word to the import button's existing caption, so running this
            // twice would append it twice.
            tsChequesIndex.Items["btnImport"].Text = tsChequesIndex.Items["btnImport"].Text + " " + CommonMethods.HelperName.Collection;
            // Add and Edit are hidden; the Edit case in the click handler stays reachable only
            // through other callers of ChequesEdit.
            tsChequesIndex.Items["btnAdd"].Visible = false;
            tsChequesIndex.Items["btnEdit"].Visible = false;
        }

        #endregion

        /// <summary>
        /// Fills the filter combos and sets starting filter values; must run before dgSearch, which
        /// casts the combos' SelectedValue.
        /// </summary>
        private void beginEdit()
        {
            // Status and date-search combos are filled straight from their enum types.
            cbChequeStatuses.EnumDataSource = typeof(VoucherChequeVO.ChequeStatuses);
            cbDateSearch.EnumDataSource = typeof(VoucherChequeVO.DateSearch);
            // The voucher kind combo gets only these three kinds, in this order.
            cbVoucherKind.ItemsDataSource = EnumHelper.ToBindingList(new[]
            {
                VoucherVO.VoucherKinds.All,
                VoucherVO.VoucherKinds.Receipt,
                VoucherVO.VoucherKinds.Payment
            });
            // Starting selection is chosen by position, so changing the array above changes which
            // kind is pre-selected.
            cbVoucherKind.SelectedIndex = 2;
            // Only the start date is reset here; the search window starts one year before the
            // current moment.
            dtFrom.DateTime = DateTime.Now.AddYears(-1);
            // Delete is hidden, though its case in the click handler is kept.
            tsChequesIndex.Items["btnDelete"].Visible = false;

        }

        #region Search

        /// <summary>
        /// Copies the side-panel filters into _search, fetches matching cheques and binds them. Any
        /// parse or cast failure is shown to the user and the grid keeps its previous data, since
        /// the list and data source are only replaced at the end.
        /// </summary>
        private void dgSearch()
        {
            try
            {
                // Drops the time part so the range starts at midnight; a start of 10:15 on a given
                // day becomes 00:00 of that day.
                _search.From = new DateTime(dtFrom.DateTime.Year, dtFrom.DateTime.Month, dtFrom.DateTime.Day);
                // The end date is moved to the last moment of its day, so every cheque on the
                // last chosen day is included whatever time the picker holds.
                _search.To = dtToDate.DateTime.Date.AddDays(1).AddTicks(-1);
                _search.Code = "";

                // An empty From Number means no lower bound (0); non-numeric or too-large text
                // makes Convert.ToInt32 throw, which ends the search in the catch below.
                if (tbFromNumber.Text != "")
                {
                    _search.FromCode = Convert.ToInt32(tbFromNumber.Text);
                }
                else
                {
                    _search.FromCode = 0;
                }

                // An empty To Number becomes int.MaxValue, so with both boxes empty the range
                // spans 0 to int.MaxValue.
                if (tbToNumber.Text != "")
                {
                    _search.ToCode = Convert.ToInt32(tbToNumber.Text);
                }
                else
                {
                    _search.ToCode = int.MaxValue;
                }

                // The All kind is stored as null in the search; any other choice is cast to the
                // kind enum.
                if (((VoucherVO.VoucherKinds)cbVoucherKind.SelectedValue) == VoucherVO.VoucherKinds.All)
                {
                    _search.VoucherKind = null;
                }
                else
                {
                    _search.VoucherKind = (VoucherVO.VoucherKinds)cbVoucherKind.SelectedValue;
                }

                // When SelectedValue is the same object as the literal "All", the status filter is
                // cleared to null; any other value is cast to the status enum.
                if (cbChequeStatuses.SelectedValue == (object)"All")
                {
                    _search.ChequeStatus = null;
                }
                else
                {
                    _search.ChequeStatus = (VoucherChequeVO.ChequeStatuses)cbChequeStatuses.SelectedValue;
                }
                
                // The date-search combo has no unselected item, so it is expected to always hold
                // an enum value.
                _search.DateSearch = (VoucherChequeVO.DateSearch)cbDateSearch.SelectedValue;
                
                _search.Code = tbCode.Text;
                
                // The fetched list replaces _voucherCheques before binding, so the grid, the
                // custom totals and print all see the same rows.
                _voucherCheques = _fdm.GetCheques(_search);
                
                gcChequesIndex.DataSource = _voucherCheques;
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        #endregion

        #region Create Grid

        /// <summary>
        /// Builds every grid column in code, applies captions for the current language, numeric
        /// formats and footer summaries, then restores any layout the user saved for this form.
        /// </summary>
        private void createGrid()
        {
            // Counter that gives each column the next display position; hidden columns still
            // consume a value.
            byte visibleindex = 0;

            // Columns are looked up later by FieldName (through the Columns indexer) but by Name
            // in the footer painter, so both strings matter; for most columns they are equal.
            GridColumn colNumber = new GridColumn() { VisibleIndex = visibleindex++ };
            colNumber.Name = "Number";
            colNumber.FieldName = "Number";
            gvChequesIndex.Columns.Add(colNumber);

            GridColumn colLocalAmount = new GridColumn() { VisibleIndex = visibleindex++ };
            colLocalAmount.Name = "LocalAmount";
            colLocalAmount.FieldName = "LocalAmount";
            colLocalAmount.AddGroupSummary(SummaryItemType.Sum, ref gvChequesIndex);
            gvChequesIndex.Columns.Add(colLocalAmount);

            GridColumn colAmountPaid = new GridColumn() { VisibleIndex = visibleindex++ };
            colAmountPaid.Name = "AmountPaid";
            colAmountPaid.FieldName = "AmountPaid";
            colAmountPaid.AddGroupSummary(SummaryItemType.Sum, ref gvChequesIndex);
            gvChequesIndex.Columns.Add(colAmountPaid);

            GridColumn colAmountLeft = new GridColumn() { VisibleIndex = visibleindex++ };
            colAmountLeft.Name = "AmountLeft";
            colAmountLeft.FieldName = "AmountLeft";
            colAmountLeft.AddGroupSummary(SummaryItemType.Sum, ref gvChequesIndex);
            gvChequesIndex.Columns.Add(colAmountLeft);

            GridColumn colChequeNumber = new GridColumn() { VisibleIndex = visibleindex++ };
            colChequeNumber.Name = "ChequeNumber";
            colChequeNumber.FieldName = "ChequeNumber";
            gvChequesIndex.Columns.Add(colChequeNumber);

            GridColumn colCustomerSupplierName = new GridColumn() { VisibleIndex = visibleindex++ };
            colCustomerSupplierName.Name = "CustomerSupplierName";
            colCustomerSupplierName.FieldName = "CustomerSupplierName";
            gvChequesIndex.Columns.Add(colCustomerSupplierName);

            GridColumn colCustomerSupplierCellPhone = new GridColumn() { VisibleIndex = visibleindex++ };
            colCustomerSupplierCellPhone.Name = "CustomerSupplierCellPhone";
            colCustomerSupplierCellPhone.FieldName = "CustomerSupplierCellPhone";
            colCustomerSupplierCellPhone.Caption = CommonMethods.HelperName.CellPhone;
            gvChequesIndex.Columns.Add(colCustomerSupplierCellPhone);

            GridColumn colBankName = new GridColumn() { VisibleIndex = visibleindex++ };
            // Dotted field names bind to nested properties of each cheque, here the Name of its
            // Bank.
            colBankName.Name = "Bank.Name";
            colBankName.FieldName = "Bank.Name";
            gvChequesIndex.Columns.Add(colBankName);

            GridColumn colVoucherDate = new GridColumn() { VisibleIndex = visibleindex++ };
            colVoucherDate.Name = "VoucherDate";
            // Name and FieldName differ here: captions refer to it as VoucherMain.VoucherDate,
            // while the footer painter matches it as VoucherDate.
            colVoucherDate.FieldName = "VoucherMain.VoucherDate";
            gvChequesIndex.Columns.Add(colVoucherDate);

            GridColumn colVoucherKindDescription = new GridColumn() { VisibleIndex = visibleindex++ };
            colVoucherKindDescription.Name = "VoucherMain.VoucherKindDescription";
            colVoucherKindDescription.FieldName = "VoucherMain.VoucherKindDescription";
            gvChequesIndex.Columns.Add(colVoucherKindDescription);

            GridColumn colDocument = new GridColumn() { VisibleIndex = visibleindex++ };
            colDocument.Name = "VoucherMain.Document";
            colDocument.FieldName = "VoucherMain.Document";
            // Hidden by default; the user can show it through customization, and a restored layout
            // may change its visibility.
            colDocument.Visible = false;
            gvChequesIndex.Columns.Add(colDocument);

            GridColumn colVoucherType = new GridColumn() { VisibleIndex = visibleindex++ };
            colVoucherType.Name = "VoucherMain.VoucherType";
            colVoucherType.FieldName = "VoucherMain.VoucherType";
            colVoucherType.Caption = CommonMethods.HelperName.Type;
            colVoucherType.Visible = false;
            gvChequesIndex.Columns.Add(colVoucherType);

            GridColumn colChequeDate = new GridColumn() { VisibleIndex = visibleindex++ };
            colChequeDate.Name = "ChequeDate";
            colChequeDate.FieldName = "ChequeDate";
            gvChequesIndex.Columns.Add(colChequeDate);

            GridColumn colChequeStatus = new GridColumn() { VisibleIndex = visibleindex++ };
            colChequeStatus.Name = "ChequeStatusDescription";
            colChequeStatus.FieldName = "ChequeStatusDescription";
            gvChequesIndex.Columns.Add(colChequeStatus);

            GridColumn colclassification = new GridColumn() { VisibleIndex = visibleindex++ };
            colclassification.Name = "Classification.Name";
            colclassification.FieldName = "Classification.Name";
            colclassification.Caption = CommonMethods.HelperName.Classification;
            gvChequesIndex.Columns.Add(colclassification);

            GridColumn colPayeeName = new GridColumn() { VisibleIndex = visibleindex++ };
            colPayeeName.Name = "Name";
            colPayeeName.FieldName = "Name";
            gvChequesIndex.Columns.Add(colPayeeName);

            GridColumn colOppositeAccount = new GridColumn() { VisibleIndex = visibleindex++ };
            colOppositeAccount.Name = "OppositeAccount";
            colOppositeAccount.FieldName = "VoucherMain.OppositeAccount.Name";
            gvChequesIndex.Columns.Add(colOppositeAccount);

            GridColumn colVoucherCode = new GridColumn() { VisibleIndex = visibleindex++ };
            colVoucherCode.Name = "VoucherMain.Code";
            colVoucherCode.FieldName = "VoucherMain.Code";
            colVoucherCode.Width = 40;
            colVoucherCode.OptionsColumn.AllowEdit = false;
            gvChequesIndex.Columns.Add(colVoucherCode);

            GridColumn colVocherCurrency = new GridColumn() { VisibleIndex = visibleindex++ };
            colVocherCurrency.Name = "VoucherMain.Currency.Name";
            colVocherCurrency.FieldName = "VoucherMain.Currency.Name";
            colVocherCurrency.Width = 40;
            colVocherCurrency.OptionsColumn.AllowEdit = false;
            gvChequesIndex.Columns.Add(colVocherCurrency);

            GridColumn colVocherLeaseCode = new GridColumn() { VisibleIndex = visibleindex++ };
            colVocherLeaseCode.Name = "VoucherMain.Lease.Code";
            colVocherLeaseCode.FieldName = "VoucherMain.Lease.Code";
            colVocherLeaseCode.Width = 40;
            colVocherLeaseCode.Visible = false;
            colVocherLeaseCode.OptionsColumn.AllowEdit = false;
            gvChequesIndex.Columns.Add(colVocherLeaseCode);

            // The three lease columns take fixed positions instead of the counter, so they do not
            // advance it; all three start hidden.
            GridColumn colLeaseUnit = new GridColumn() { VisibleIndex = 1 };
            colLeaseUnit.Name = "VoucherMain.Lease.RealEstateUnit.Name";
            colLeaseUnit.FieldName = "VoucherMain.Lease.RealEstateUnit.Name";
            colLeaseUnit.Visible = false;
            gvChequesIndex.Columns.Add(colLeaseUnit);

            GridColumn colLeaseRealEstate = new GridColumn() { VisibleIndex = 1 };
            colLeaseRealEstate.Name = "VoucherMain.Lease.RealEstateUnit.RealEstate.Name";
            colLeaseRealEstate.FieldName = "VoucherMain.Lease.RealEstateUnit.RealEstate.Name";
            colLeaseRealEstate.Visible = false;
            gvChequesIndex.Columns.Add(colLeaseRealEstate);

            GridColumn colLeaseTenant = new GridColumn() { VisibleIndex = 2 };
            colLeaseTenant.Name = "VoucherMain.Lease.Tenant";
            colLeaseTenant.FieldName = "VoucherMain.Lease.Tenant.Name";
            colLeaseTenant.Visible = false;
            gvChequesIndex.Columns.Add(colLeaseTenant);

            GridColumn colVocherBranch = new GridColumn() { VisibleIndex = visibleindex++ };
            colVocherBranch.Name = "VoucherMain.Branch.Name";
            colVocherBranch.FieldName = "VoucherMain.Branch.Name";
            colVocherBranch.Width = 40;
            colVocherBranch.OptionsColumn.AllowEdit = false;
            colVocherBranch.Caption = CommonMethods.HelperName.Branch;
            colVocherBranch.Visible = false;
            gvChequesIndex.Columns.Add(colVocherBranch);

            GridColumn coldescription = new GridColumn() { VisibleIndex = visibleindex++ };
            coldescription.Name = "Note";
            coldescription.FieldName = "Note";
            gvChequesIndex.Columns.Add(coldescription);

            GridColumn colCreationDate = new GridColumn() { VisibleIndex = visibleindex++ };
            colCreationDate.Name = "LastVoucherDate";
            colCreationDate.FieldName = "LastVoucherDate";
            gvChequesIndex.Columns.Add(colCreationDate);

            GridColumn colPaymentAmount = new GridColumn() { VisibleIndex = visibleindex++ };
            colPaymentAmount.Name = "PaymentAmount";
            colPaymentAmount.FieldName = "PaymentAmount";
            colPaymentAmount.Visible = false;
            colPaymentAmount.AddGroupSummary(SummaryItemType.Sum, ref gvChequesIndex);
            gvChequesIndex.Columns.Add(colPaymentAmount);

            GridColumn colPaymentLeft = new GridColumn() { VisibleIndex = visibleindex++ };
            colPaymentLeft.Name = "PaymentLeft";
            colPaymentLeft.FieldName = "PaymentLeft";
            colPaymentLeft.Visible = false;
            colPaymentLeft.AddGroupSummary(SummaryItemType.Sum, ref gvChequesIndex);
            gvChequesIndex.Columns.Add(colPaymentLeft);

            GridColumn colReceiptAmount = new GridColumn() { VisibleIndex = visibleindex++ };
            colReceiptAmount.Name = "ReceiptAmount";
            colReceiptAmount.FieldName = "ReceiptAmount";
            colReceiptAmount.Visible = false;
            colReceiptAmount.AddGroupSummary(SummaryItemType.Sum, ref gvChequesIndex);
            gvChequesIndex.Columns.Add(colReceiptAmount);

            GridColumn colReceiptLeft = new GridColumn() { VisibleIndex = visibleindex++ };
            colReceiptLeft.Name = "ReceiptLeft";
            colReceiptLeft.FieldName = "ReceiptLeft";
            colReceiptLeft.Visible = false;
            colReceiptLeft.AddGroupSummary(SummaryItemType.Sum, ref gvChequesIndex);
            gvChequesIndex.Columns.Add(colReceiptLeft);

            // The client caption is set for both languages before the branch.
            gvChequesIndex.Columns["CustomerSupplierName"].Caption = CommonMethods.HelperName.Client;
            // English captions; Number gets no caption in this branch, so it keeps the grid's
            // default.
            if (!AppHelper.RightToLeft)
            {
                gvChequesIndex.Columns["LocalAmount"].Caption = "Amount";
                gvChequesIndex.Columns["AmountLeft"].Caption = "Amount Left";
                gvChequesIndex.Columns["AmountPaid"].Caption = "Amount Paid";
                gvChequesIndex.Columns["ChequeNumber"].Caption = "Cheque Number";
                gvChequesIndex.Columns["Bank.Name"].Caption = "Bank Name";
                gvChequesIndex.Columns["VoucherMain.VoucherDate"].Caption = "Voucher Date";
                gvChequesIndex.Columns["ChequeDate"].Caption = "Due Date";
                gvChequesIndex.Columns["ChequeStatusDescription"].Caption = "Status";
                gvChequesIndex.Columns["Note"].Caption = "Note";
                gvChequesIndex.Columns["VoucherMain.OppositeAccount.Name"].Caption = "Opposite Account";
                gvChequesIndex.Columns["VoucherMain.Code"].Caption = "Voucher Code";
                gvChequesIndex.Columns["VoucherMain.Currency.Name"].Caption = "Currency";
                gvChequesIndex.Columns["Name"].Caption = "Payee Name";
                gvChequesIndex.Columns["LastVoucherDate"].Caption = "Last Collection";
                gvChequesIndex.Columns["VoucherMain.VoucherKindDescription"].Caption = "Voucher Kind";
                gvChequesIndex.Columns["VoucherMain.Lease.Code"].Caption = "Lease Code";
                gvChequesIndex.Columns["VoucherMain.Lease.RealEstateUnit.Name"].Caption = "Unit";
                gvChequesIndex.Columns["VoucherMain.Lease.RealEstateUnit.RealEstate.Name"].Caption = "Building";
                gvChequesIndex.Columns["VoucherMain.Lease.Tenant.Name"].Caption = "Tenant";
            }
            else
            {
                // Arabic captions for the right-to-left layout.
                gvChequesIndex.Columns["Number"].Caption = "رقم";
                gvChequesIndex.Columns["LocalAmount"].Caption = "المبلغ";
                gvChequesIndex.Columns["AmountPaid"].Caption = "المبلغ المدفوع";
                gvChequesIndex.Columns["AmountLeft"].Caption = "المبلغ المتبقي";
                gvChequesIndex.Columns["ChequeNumber"].Caption = "رقم الشيك";
                gvChequesIndex.Columns["Bank.Name"].Caption = "البنك";
                gvChequesIndex.Columns["VoucherMain.VoucherDate"].Caption = "تاريخ السند";
                gvChequesIndex.Columns["ChequeDate"].Caption = "تاريخ الشيك";
                gvChequesIndex.Columns["ChequeStatusDescription"].Caption = "الحالة";
                gvChequesIndex.Columns["Note"].Caption = "البيان";
                gvChequesIndex.Columns["VoucherMain.OppositeAccount.Name"].Caption = "الحساب المقابل";
                gvChequesIndex.Columns["Name"].Caption = "اسم المستفيد";
                gvChequesIndex.Columns["VoucherMain.Code"].Caption = "كود السند";
                gvChequesIndex.Columns["VoucherMain.Currency.Name"].Caption = "العملة";
                gvChequesIndex.Columns["LastVoucherDate"].Caption = "اخر تحصيل";
                gvChequesIndex.Columns["VoucherMain.VoucherKindDescription"].Caption = "نوع السند";
                gvChequesIndex.Columns["VoucherMain.Lease.Code"].Caption = "العقد كود";
                gvChequesIndex.Columns["VoucherMain.Lease.RealEstateUnit.Name"].Caption = "الوحدة";
                gvChequesIndex.Columns["VoucherMain.Lease.RealEstateUnit.RealEstate.Name"].Caption = "البناية";
                gvChequesIndex.Columns["VoucherMain.Lease.Tenant.Name"].Caption = "المستأجر";
            }

            // Only the three main amount columns get the shared numeric format.
            gvChequesIndex.Columns["LocalAmount"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvChequesIndex.Columns["LocalAmount"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;

            gvChequesIndex.Columns["AmountPaid"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvChequesIndex.Columns["AmountPaid"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;

            gvChequesIndex.Columns["AmountLeft"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvChequesIndex.Columns["AmountLeft"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;

            // The grid is read-only; changes go through the forms opened from the toolbar.
            gvChequesIndex.OptionsBehavior.Editable = false;
           
            // Column widths are not stretched to fit, so wide layouts scroll horizontally.
            gvChequesIndex.OptionsView.ColumnAutoWidth = false;

            gvChequesIndex.OptionsView.ShowAutoFilterRow = true;

            // Footer summaries are added after the captions and formats, and before the saved
            // layout is restored.
            InitSummaries();

            // Restores the layout saved under the form's Name; OnFormClosing saves under the same
            // key, so renaming the form loses the saved layout.
            AppHelper.RestoreLayoutFromXml(gvChequesIndex, Name);

            this.Text = CommonMethods.HelperName.ChequesList;
        }

        /// <summary>
        /// Saves the grid layout each time the form closes, after the base handling, under the same
        /// key createGrid restores from.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            AppHelper.SaveLayoutToXml(gvChequesIndex, Name);
        }

        /// <summary>
        /// Turns on the footer and adds the totals. The payment and receipt totals are shown under
        /// visible columns (Cheque Number, Bank, Voucher Date, Cheque Date) because their own
        /// columns are hidden; the two Custom items get their values in
        /// gvChequesIndex_CustomSummaryCalculate.
        /// </summary>
        private void InitSummaries()
        {
            gvChequesIndex.OptionsView.ShowFooter = true;
            gvChequesIndex.Columns["LocalAmount"].Summary.Add(SummaryItemType.Sum, "LocalAmount", CommonMethods.HelperName.Sum);
            gvChequesIndex.Columns["AmountPaid"].Summary.Add(SummaryItemType.Sum, "AmountPaid", CommonMethods.HelperName.AmountPaid);
            gvChequesIndex.Columns["AmountLeft"].Summary.Add(SummaryItemType.Sum, "AmountLeft", CommonMethods.HelperName.AmountLeft);
            // The Cheque Number footer shows the sum of PaymentAmount, not of cheque numbers.
            gvChequesIndex.Columns["ChequeNumber"].Summary.Add(SummaryItemType.Sum, "PaymentAmount", CommonMethods.HelperName.PaymentAmount);
            // Custom type: the value for PaymentLeft is supplied by the custom summary handler,
            // not summed by the grid.
            gvChequesIndex.Columns["Bank.Name"].Summary.Add(SummaryItemType.Custom, "PaymentLeft", CommonMethods.HelperName.PaymentLeft);
            gvChequesIndex.Columns["VoucherMain.VoucherDate"].Summary.Add(SummaryItemType.Sum, "ReceiptAmount", CommonMethods.HelperName.ReceiptAmount);
            gvChequesIndex.Columns["ChequeDate"].Summary.Add(SummaryItemType.Custom, "ReceiptLeft", CommonMethods.HelperName.ReceiptLeft);
        }

        /// <summary>
        /// Supplies the two Custom footer totals. They are computed from the whole _voucherCheques
        /// list, so rows hidden by the auto-filter row are still counted.
        /// </summary>
        private void gvChequesIndex_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
        {
            try
            {
                // The field name identifies which custom summary is being asked for.
                string fieldName = (e.Item as GridSummaryItem).FieldName;
                // Only the Finalize step sets a value; the Start and Calculate steps are ignored,
                // since the total comes from the list rather than row by row.
                if (e.SummaryProcess == CustomSummaryProcess.Finalize)
                {
                    switch (fieldName)
                    {
                        case "PaymentLeft":
                            {
                                // Sums amount minus remainder: a cheque with PaymentAmount 1000
                                // and PaymentLeft 400 adds 600 to the total.
                                e.TotalValue = _voucherCheques.Sum(o => o.PaymentAmount - o.PaymentLeft);
                                break;
                            }
                        case "ReceiptLeft":
                            {
                                e.TotalValue = _voucherCheques.Sum(o => o.ReceiptAmount - o.ReceiptLeft);
                                break;
                            }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        #endregion

        /// <summary>
        /// Dispatches toolbar clicks by item Name. Any exception not caught inside a case is shown
        /// by the outer handler.
        /// </summary>
        private void tsChequesIndex_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Name)
                {
                    case "btnExit":
                        {
                            Close();

                            break;
                        }
                    case "btnStatusChange":
                        {
                            ChequesStatusChange();

                            break;
                        }
                    case "btnViewSource":
                        {
                            // A negative handle means no data row is focused (for example an empty
                            // grid or a group row), so there is nothing to open.
                            if (gvChequesIndex.FocusedRowHandle < 0) return;

                            // Only the cheque's Id is taken from the grid row; the parent voucher
                            // is fetched again below.
                            Guid id = ((VoucherChequeVO)gvChequesIndex.GetRow(gvChequesIndex.FocusedRowHandle)).Id;

                            VoucherVO voucher = _fdm.GetVoucherMainChequeById(id);

                            // Payment and Receipt vouchers open in the voucher form with their
                            // kind; any other kind opens in the entry voucher form with its
                            // VoucherProperty. The grid is not refreshed afterwards.
                            if (voucher.VoucherKind == VoucherVO.VoucherKinds.Payment)
                            {
                                new frmVoucher().VoucherShowDialog(VoucherVO.VoucherKinds.Payment, voucher.Id);
                            }
                            else if (voucher.VoucherKind == VoucherVO.VoucherKinds.Receipt)
                            {
                                new frmVoucher().VoucherShowDialog(VoucherVO.VoucherKinds.Receipt, voucher.Id);
                            }
                            else
                            {
                                new frmEntryVoucher().VoucherShowDialog(voucher.Id, voucher.VoucherProperty);
                            }

                            break;
                        }
                    case "btnEdit":
                        {
                            ChequesEdit();

                            break;
                        }
                    case "btnImport":
                        {
                            try
                            { 
                                // After the import form closes, the search is re-run so imported
                                // cheques appear.
                                new frmImportFromExcel().ShowImportForm(frmImportFromExcel.ImportKinds.Cheques);
                                dgSearch();
                            }
                            catch (Exception ex)
                            {
                                AppHelper.ShowException(this, ex);
                            }
                            break;
                        }
                    case "btnCollect":
                        {
                            ChequesEdit();

                            break;
                        }
                    case "btnCollectionVoucher":
                        {
                            ShowColletionVoucher();

                            break;
                        }
                    case "btnCollectionVouchers":
                        {
                            ShowColletionVouchers();

                            break;
                        }
                    case "btnDelete":
                        {
                            // Nothing to delete when the list is empty.
                            if (_voucherCheques.Count == 0)
                            {
                                return;
                            }

                            try
                            {
                                // The row is fetched again by the focused handle and passed whole
                                // to the delete call.
                                VoucherChequeVO Cheque = (VoucherChequeVO)gvChequesIndex.GetRow(gvChequesIndex.FocusedRowHandle);

                                msg = _fdm.DeleteVoucherCheque(Cheque);
                                this.ShowMessage(msg);

                                // The row is removed from the local list and the view refreshed
                                // instead of re-running the search, so other rows keep their
                                // current values.
                                _voucherCheques.Remove(Cheque);

                                gvChequesIndex.RefreshData();
                            }
                            catch (Exception ex)
                            {
                                AppHelper.ShowException(this, ex);
                            }

                            break;
                        }
                    case "btnPrint":
                        {
                            // Passes the last search's date range to the print helper and hands
                            // the base form the grid's filtered rows as the object to print.
                            AppHelper.SetSearchParamerterForPrint(_search.From, _search.To);
                            currentObj = gvChequesIndex.GetFilteredDataSource(_voucherCheques);
                            break;
                        }
                    case "btnPrintDefault":
                        {
                            // Header lines for the default print as label/value pairs, with labels
                            // chosen by language. Dates come from _search, so they show the last
                            // search run, not unapplied picker values; the last pair is blank.
                            PrintDefaultHelper.tupleList = new List<Tuple<string, string>>
                                {
                                    new Tuple<string, string>(this.Text, this.Text),
                                    new Tuple<string, string>(AppHelper.RightToLeft ? dtFrom.LabelArabic : dtFrom.Label,
                                        _search.From.ToShortDateString()),
                                    new Tuple<string, string>(AppHelper.RightToLeft ? dtToDate.LabelArabic : dtToDate.Label,
                                        _search.To.ToShortDateString()),
                                    new Tuple<string, string>(AppHelper.RightToLeft ? cbVoucherKind.LabelArabic : cbVoucherKind.Label,
                                        cbVoucherKind.Text),
                                    new Tuple<string, string>(AppHelper.RightToLeft ? cbChequeStatuses.LabelArabic : cbChequeStatuses.Label,
                                        cbChequeStatuses.Text),
                                    new Tuple<string, string>(AppHelper.RightToLeft ? "" : "", "")
                                };
                            gcChequesIndex.ShowPrintDefault();

                            break;
                        }
                    case "btnRefresh":
                        {
                            // Re-reads the filters and reloads the grid.
                            dgSearch();
                            break;
                        }
                    case "btnShowCustomization":
                        {
                            AppHelper.ShowCustomizationGridForm(gvChequesIndex, Name);
                            break;
                        }
                }
            }
            catch (Exception Ex)
            {
                // Shows errors from any case without an owner window.
                AppHelper.ShowException(Ex);
            }
        }

        /// <summary>
        /// Opens the status-change form for the focused cheque unless its status is Partalay or
        /// ETotalay, then reloads the grid.
        /// </summary>
        private void ChequesStatusChange()
        {
            if (gvChequesIndex.FocusedRowHandle < 0)
            {
                return;
            }

            VoucherChequeVO voucherCheque = (VoucherChequeVO)gvChequesIndex.GetRow(gvChequesIndex.FocusedRowHandle);

            // Uses the row object as currently bound, without fetching it again, unlike
            // ChequesEdit.
            if (voucherCheque.chequeStatus == VoucherChequeVO.ChequeStatuses.Partalay
                                        || voucherCheque.chequeStatus == VoucherChequeVO.ChequeStatuses.ETotalay)
            {
                if (AppHelper.RightToLeft)
                {
                    msg = "لقد تم تحصيل هذا الشيك";
                }
                else
                {
                    msg = "The cheque has been collected";
                }

                this.ShowMessage(msg);
                return;
            }

            // The cheque is handed over through a static member of the status form, so it must be
            // set before the dialog is shown.
            frmStatusChange.VoucherCheque = voucherCheque;

            ShowFormDialog<frmStatusChange>();

            // Reloads so the grid shows any status change made in the dialog.
            dgSearch();
        }

        /// <summary>
        /// Double-clicking a row takes the same path as the Collect and Edit buttons.
        /// </summary>
        private void gvChequesIndex_DoubleClick(object sender, EventArgs e)
        {
            ChequesEdit();
        }

        /// <summary>
        /// Opens the collection form for the focused cheque after checking fresh data: collected
        /// cheques (Partalay or ETotalay) and deleted cheques or vouchers are refused with a
        /// message. The grid is reloaded afterwards.
        /// </summary>
        private void ChequesEdit()
        {
            if (gvChequesIndex.FocusedRowHandle < 0)
            {
                return;
            }

            Guid id = ((VoucherChequeVO)gvChequesIndex.GetRow(gvChequesIndex.FocusedRowHandle)).Id;
            // Fetched again by Id so the checks below use current data rather than what the grid
            // last loaded.
            VoucherChequeVO chequesVO = _fdm.GetChequeById(id);

            if (chequesVO.chequeStatus == VoucherChequeVO.ChequeStatuses.Partalay
                 || chequesVO.chequeStatus == VoucherChequeVO.ChequeStatuses.ETotalay)
            {
                if (AppHelper.RightToLeft)
                {
                    msg = "لقد تم تحصيل هذا الشيك";
                }
                else
                {
                    msg = "The cheque has been collected";
                }

                this.ShowMessage(msg);
                return;
            }

            // A cheque is refused if it or its parent voucher is marked deleted.
            if (chequesVO.IsDeleted || chequesVO.VoucherMain.IsDeleted)
            {
                if (AppHelper.RightToLeft)
                {
                    msg = "لا يمكن تحصيل الشيكات المحذوفه";
                }
                else
                {
                    msg = "Deleted checks cannot be collected";
                }

                this.ShowMessage(msg);
                return;
            }

            // Replaces the fetched cheque with the version loaded through the generated-voucher
            // lookup, which is what the collection form receives.
            chequesVO = _fdm.GetVoucherChequeByGenertatedVoucher(chequesVO.Id);

            // The null and true arguments are passed unchanged to the collection form's open
            // method.
            new frmChequeCollection().ChequeOpen(chequesVO, null, true);

            // Reloads so amounts and statuses changed by the collection appear.
            dgSearch();
        }

        /// <summary>
        /// Opens the last voucher in the cheque's Vouchers list, for example index 2 when there are
        /// three, and reloads the grid only when one was opened.
        /// </summary>
        private void ShowColletionVoucher()
        {
            if (gvChequesIndex.FocusedRowHandle < 0)
            {
                return;
            }

            Guid id = ((VoucherChequeVO)gvChequesIndex.GetRow(gvChequesIndex.FocusedRowHandle)).Id;
            VoucherChequeVO chequeVO = _fdm.GetChequeById(id);

            // Nothing happens when the cheque has no collection vouchers.
            if (chequeVO.Vouchers.Count > 0)
            {
                new frmEntryVoucher().VoucherShowDialog(chequeVO.Vouchers[chequeVO.Vouchers.Count - 1].Id, chequeVO.Vouchers[chequeVO.Vouchers.Count - 1].VoucherProperty);

                dgSearch();
            }
        }

        /// <summary>
        /// Opens an index form listing all of the cheque's collection vouchers; nothing opens when
        /// the list is empty, and the grid is not reloaded.
        /// </summary>
        private void ShowColletionVouchers()
        {
            if (gvChequesIndex.FocusedRowHandle < 0)
            {
                return;
            }

            Guid id = ((VoucherChequeVO)gvChequesIndex.GetRow(gvChequesIndex.FocusedRowHandle)).Id;
            VoucherChequeVO chequeVO = _fdm.GetChequeById(id);

            if (chequeVO.Vouchers.Count > 0)
            {
                ShowReportIndex<frmVoucherindex>(chequeVO.Vouchers);
            }
        }

        private void gvChequesIndex_RowStyle(object sender, RowStyleEventArgs e)
        {
        }

        /// <summary>
        /// Keeps the grid beside the nav bar. The grid width is the form width minus the nav width
        /// minus 2% of the form width: with Width 1000 and nav 308 that is 1000 - 308 - 20 = 672.
        /// Convert.ToInt16 rounds halves to even, so 20.5 gives 20.
        /// </summary>
        private void navBarControl_SizeChanged(object sender, EventArgs e)
        {
            navBarControl.Left = 0;
            gcChequesIndex.Width = Width - navBarControl.Width - Convert.ToInt16((Width * 0.02));
            gcChequesIndex.Left = navBarControl.Right;
            // Grid height is the form height less twice the toolbar height.
            gcChequesIndex.Height = Height - (tsChequesIndex.Height * 2);
        }

        /// <summary>
        /// Paints the footer cells with a background color chosen by column Name. e.Handled is set
        /// for every footer cell, so the view does no default painting of any footer cell,
        /// including columns not listed here.
        /// </summary>
        private void gvChequesIndex_CustomDrawFooterCell(object sender, FooterCellCustomDrawEventArgs e)
        {
            if (e.Column.Name == "LocalAmount")
            {
                e.Appearance.BackColor = Color.LightGreen;
                e.Appearance.DrawBackground(e.Cache, e.Bounds);
                e.Appearance.DrawString(e.Cache, e.Info.DisplayText, e.Bounds);
            }
            else if (e.Column.Name == "AmountPaid")
            {
                e.Appearance.BackColor = Color.GreenYellow;
                e.Appearance.DrawBackground(e.Cache, e.Bounds);
                e.Appearance.DrawString(e.Cache, e.Info.DisplayText, e.Bounds);
            }
            else if (e.Column.Name == "AmountLeft")
            {
                e.Appearance.BackColor = Color.LawnGreen;
                e.Appearance.DrawBackground(e.Cache, e.Bounds);
                e.Appearance.DrawString(e.Cache, e.Info.DisplayText, e.Bounds);
            }
            else if (e.Column.Name == "ChequeNumber")
            {
                e.Appearance.BackColor = Color.LightBlue;
                e.Appearance.DrawBackground(e.Cache, e.Bounds);
                e.Appearance.DrawString(e.Cache, e.Info.DisplayText, e.Bounds);
            }
            else if (e.Column.Name == "Bank.Name")
            {
                e.Appearance.BackColor = Color.DeepSkyBlue;
                e.Appearance.DrawBackground(e.Cache, e.Bounds);
                e.Appearance.DrawString(e.Cache, e.Info.DisplayText, e.Bounds);
            }
            else if (e.Column.Name == "VoucherDate")
            {
                // Matches the column whose Name is VoucherDate, whose field is
                // VoucherMain.VoucherDate.
                e.Appearance.BackColor = Color.Yellow;
                e.Appearance.DrawBackground(e.Cache, e.Bounds);
                e.Appearance.DrawString(e.Cache, e.Info.DisplayText, e.Bounds);
            }
            else if (e.Column.Name == "ChequeDate")
            {
                e.Appearance.BackColor = Color.LightGoldenrodYellow;
                e.Appearance.DrawBackground(e.Cache, e.Bounds);
                e.Appearance.DrawString(e.Cache, e.Info.DisplayText, e.Bounds);
            }

            e.Handled = true;
        }

        /// <summary>
        /// Applies the nav-bar size rule once the form is visible; the handler ignores its
        /// arguments, so passing nulls is fine.
        /// </summary>
        private void frmChequesIndex_Shown(object sender, EventArgs e)
        {
            navBarControl_SizeChanged(null, null);
        }

        /// <summary>
        /// Colors each data cell by the cheque's status and strikes out text of rows whose voucher
        /// is deleted or not posted.
        /// </summary>
        private void gvChequesIndex_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Negative handles belong to group and auto-filter rows, which have no cheque object.
            if (e.RowHandle < 0)
            {
                return;
            }

            // The row is read from the view raising the event.
            var row = (VoucherChequeVO)(sender as GridView)?.GetRow(e.RowHandle);

            // Only Partalay, Totalay and Partial get a color; other statuses keep the default
            // background.
            switch (row.chequeStatus)
            {
                case VoucherChequeVO.ChequeStatuses.Partalay:
                    e.Appearance.BackColor = Color.GreenYellow;
                    break;
                case VoucherChequeVO.ChequeStatuses.Totalay:
                    e.Appearance.BackColor = Color.LightSkyBlue;
                    break;
                case VoucherChequeVO.ChequeStatuses.Partial:
                    e.Appearance.BackColor = Color.SeaShell;
                    break;
            }

            // Strike-out applies on top of the status color when the parent voucher is deleted or
            // IsPost is false.
            if (row.VoucherMain.IsDeleted || row.VoucherMain.IsPost == false)
            {
                // A new Font is built from the current one for each styled cell, keeping its
                // family and size but adding strike-out.
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
            }
        }

        private void gvChequesIndex_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
        }
    }
}
