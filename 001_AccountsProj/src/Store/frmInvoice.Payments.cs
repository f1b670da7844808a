/*
 * Builds and fills the grid of vouchers paid against an invoice, shows a payment summary line and
 * a payment status badge, and handles the invoice item grid's radial context menu plus the store,
 * project and contracting (retention, advance, VAT) editors. gvPaymentsRefresh drives the payments
 * side: it builds the columns once through createInvoiceVoucherGrid, reloads the vouchers from
 * _fdm, may rebuild _invoice.ReturnInvoiceItems from the return-invoice grid, then writes the
 * summary from the invoice's totals. The context menu handlers collapse radialMenu1 first, then
 * act on the focused row of gridViewInvoice and return early when no row is focused or its item is
 * null. InvoiceShow copies its arguments into form fields before calling OpenForm, so they are set
 * when the form opens. The contracting text handlers run their recalculation only while their box
 * has focus, so text written by code does not start another recalculation.
 */
using AccountsProj.Common;
using AppServer;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using Data.VO;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Maintenance;
using Data.VO.RealEstate;
using Data.VO.Store;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using FDM.Accounts;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WinControls;
using FDM.Store;
using Data;
using Data.CommonMethods;
using static Data.VO.Store.InvoiceVO;

namespace AccountsProj.Store
{
    public partial class frmInvoice : AppFormBase
    {
        #region PaymentsGrid
        /// <summary>
        /// Creates the payments grid.
        /// </summary>
        private void createInvoiceVoucherGrid()
        {
            // This guard means a second call does nothing once columns exist, so the method never
            // adds duplicate columns.
            if (gvInvoiceVoucher.Columns.Count > 0) return;
            // Visible indexes start at 1 and go up by one per column added, so the six columns are
            // shown 1 through 6 in the order they are added here.
            sbyte i = 1;
            gvInvoiceVoucher.RowHeight = 25;

            GridColumn column;

            column = new GridColumn();
            column.VisibleIndex = i++;
            // Dotted field names make the grid read nested properties of each row, here the net
            // total of the voucher's invoice; it is display-only.
            column.Name = "Invoice.InvoiceTotalNet";
            column.FieldName = "Invoice.InvoiceTotalNet";
            column.OptionsColumn.AllowEdit = false;
            gvInvoiceVoucher.Columns.Add(column);

            column = new GridColumn();
            column.VisibleIndex = i++;
            // AmountPaid, Note and Reference leave AllowEdit at its default, so they are the
            // editable cells; the invoice total, voucher code and voucher date columns are locked.
            column.Name = "AmountPaid";
            column.FieldName = "AmountPaid";
            gvInvoiceVoucher.Columns.Add(column);

            column = new GridColumn();
            column.VisibleIndex = i++;
            column.Name = "Code";
            column.FieldName = "Voucher.Code";
            column.OptionsColumn.AllowEdit = false;
            gvInvoiceVoucher.Columns.Add(column);

            column = new GridColumn();
            column.VisibleIndex = i++;
            column.Name = "Name";
            column.FieldName = "Voucher.VoucherDate";
            column.OptionsColumn.AllowEdit = false;
            gvInvoiceVoucher.Columns.Add(column);

            column = new GridColumn();
            column.VisibleIndex = i++;
            column.Name = "Note";
            column.FieldName = "Note";
            gvInvoiceVoucher.Columns.Add(column);

            column = new GridColumn();
            column.VisibleIndex = i++;
            column.Name = "Reference";
            column.FieldName = "Reference";
            gvInvoiceVoucher.Columns.Add(column);

            // Captions follow AppHelper.RightToLeft: left-to-right layouts get the English
            // captions, otherwise the right-to-left captions in the else branch are used.
            if (!AppHelper.RightToLeft)
            {
                gvInvoiceVoucher.Columns["Invoice.InvoiceTotalNet"].Caption = "Invoice TotalNet";
                gvInvoiceVoucher.Columns["AmountPaid"].Caption = "Amount Paid";
                gvInvoiceVoucher.Columns["Voucher.Code"].Caption = "Voucher Code";
                gvInvoiceVoucher.Columns["Voucher.VoucherDate"].Caption = "Voucher Date";
                gvInvoiceVoucher.Columns["Note"].Caption = "Note";
                gvInvoiceVoucher.Columns["Reference"].Caption = "Reference";
            }
            else
            {
                gvInvoiceVoucher.Columns["Invoice.InvoiceTotalNet"].Caption = "الاجمالي";
                gvInvoiceVoucher.Columns["AmountPaid"].Caption = "المدفوع";
                gvInvoiceVoucher.Columns["Voucher.Code"].Caption = "كود السند";
                gvInvoiceVoucher.Columns["Voucher.VoucherDate"].Caption = "تاريخ السند";
                gvInvoiceVoucher.Columns["Note"].Caption = "البيان";
                gvInvoiceVoucher.Columns["Reference"].Caption = "المرجعية";
            }

            // Only the two money columns get numeric formatting, both using the shared
            // AppHelper.FractionDigitHideZeroShowNegative format string.
            gvInvoiceVoucher.Columns["Invoice.InvoiceTotalNet"].DisplayFormat.FormatType = FormatType.Numeric;
            gvInvoiceVoucher.Columns["Invoice.InvoiceTotalNet"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;
            gvInvoiceVoucher.Columns["AmountPaid"].DisplayFormat.FormatType = FormatType.Numeric;
            gvInvoiceVoucher.Columns["AmountPaid"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;

            gvInvoiceVoucher.OptionsView.ShowGroupPanel = false;
            gvInvoiceVoucher.OptionsFind.AllowFindPanel = false;
            gvInvoiceVoucher.OptionsView.ShowAutoFilterRow = true;
            gvInvoiceVoucher.OptionsView.EnableAppearanceEvenRow = true;
            gvInvoiceVoucher.OptionsView.EnableAppearanceOddRow = true;
            // Editors open on a single click, so the editable amount, note and reference cells can
            // be typed into straight away.
            gvInvoiceVoucher.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
        }

        /// <summary>
        /// Deleted vouchers are drawn pink to red with strikeout, and unposted vouchers blue to
        /// pink with strikeout. The deleted test comes first, so a voucher that is both deleted and
        /// unposted shows as deleted. HighPriority lets this style win over the row's other
        /// appearances.
        /// </summary>
        private void gvPayments_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Negative handles are not data rows (for example the auto filter row turned on in
            // createInvoiceVoucherGrid), so there is no InvoiceVoucherVO to cast.
            if (e.RowHandle < 0)
                return;

            // The cast relies on the grid's rows being InvoiceVoucherVO objects, as bound in
            // gvPaymentsRefresh; a row with no voucher keeps the default look.
            VoucherVO item = ((InvoiceVoucherVO)gvInvoiceVoucher.GetRow(e.RowHandle)).Voucher;
            if (item == null)
                return;

            if (item.IsDeleted)
            {
                e.Appearance.BackColor = Color.Pink;
                e.Appearance.BackColor2 = Color.Red;
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
                e.HighPriority = true;
            }
            else if (!item.IsPost)
            {
                e.Appearance.BackColor = Color.DeepSkyBlue;
                e.Appearance.BackColor2 = Color.Pink;
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
                e.HighPriority = true;
            }
        }
        #endregion

        #region Context Menu
        private void menuItemPrices_ItemClick(object sender, ItemClickEventArgs e)
        {
            radialMenu1.Collapse(false);
            itemShowOnlyPriceTab();
        }

        /// <summary>
        /// The focused item is handed to frmItemMovement through its static _item field, which must
        /// be set before the report is shown.
        /// </summary>
        private void menuItemMovement_ItemClick(object sender, ItemClickEventArgs e)
        {
            radialMenu1.Collapse(false);

            if (gridViewInvoice.FocusedRowHandle < 0) return;
            ItemVO item = ((InvoiceItemVO)gridViewInvoice.GetRow(gridViewInvoice.FocusedRowHandle)).Item;
            if (item == null) return;

            frmItemMovement._item = item;
            ShowReportIndex<frmItemMovement>();
        }

        private void menuShowItemCard_ItemClick(object sender, ItemClickEventArgs e)
        {
            radialMenu1.Collapse(false);
            itemEdit();
        }

        /// <summary>
        /// A right click opens the radial menu 150 pixels right of the cursor at the same height;
        /// for example, a cursor at screen point (400, 300) gives a popup at (550, 300).
        /// </summary>
        private void dgInvoice_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                radialMenu1.ItemAutoSize = DevExpress.XtraBars.Ribbon.RadialMenuItemAutoSize.None;
                Point popupLocation = new Point(MousePosition.X + 150, MousePosition.Y);
                radialMenu1.ShowPopup(popupLocation, true);
            }
        }
        #endregion

        #region Item Change Events
        /// <summary>
        /// Passes the item grid by ref, with _fdm and this form, to the shared
        /// InvoiceHelper.ItemEdit.
        /// </summary>
        private void itemEdit()
        {
            AccountsProj.Common.InvoiceHelper.ItemEdit(ref gridViewInvoice, _fdm, this);           
        }

        /// <summary>
        /// The static ShowPriceTabOnly flag on frmItem is set before the dialog opens for the
        /// focused item's Id, so the flag is already in place when the dialog opens.
        /// </summary>
        private void itemShowOnlyPriceTab()
        {
            if (gridViewInvoice.FocusedRowHandle < 0) return;
            ItemVO item = ((InvoiceItemVO)gridViewInvoice.GetRow(gridViewInvoice.FocusedRowHandle)).Item;
            if (item == null) return;
            Store.frmItem.ShowPriceTabOnly = true;
            ShowFormDialog<Store.frmItem>(item.Id);
        }

        #endregion

        #region refreashInvoice

        /// <summary>
        /// An invoice that is missing or has an empty Id is skipped, because vouchers are looked up
        /// by that Id.
        /// </summary>
        private void gvPaymentsRefresh()
        {
            if (_invoice == null || _invoice.Id == Guid.Empty)
                return;

            if (gvInvoiceVoucher.Columns.Count == 0)
            {
                createInvoiceVoucherGrid();
            }

            // The chained assignment gives the value returned by GetInvoiceVouchersBy to both
            // _invoice.InvoiceVouchers and the grid's data source.
            gcInvoiceVoucher.DataSource = _invoice.InvoiceVouchers = _fdm.GetInvoiceVouchersBy(_invoice.Id);
            gvInvoiceVoucher.RefreshData();

            // Return items are rebuilt only when the list exists but is empty; a null list stays
            // null and a filled list is kept. The rebuild joins the InvoiceItems of every return
            // invoice bound to gcReturnInvoice, so two return invoices with 2 and 3 items give 5.
            // If that grid is not bound to an IList<InvoiceVO>, nothing changes.
            if (_invoice.ReturnInvoiceItems != null && _invoice.ReturnInvoiceItems.Count == 0)
            {
                IList<InvoiceVO> returnInvoices = gcReturnInvoice.DataSource as IList<InvoiceVO>;
                if (returnInvoices != null)
                {
                    IList<InvoiceItemVO> returnInvoiceItems = new List<InvoiceItemVO>();
                    foreach (InvoiceVO returnInvoice in returnInvoices)
                    {
                        foreach (InvoiceItemVO returnItem in returnInvoice.InvoiceItems)
                        {
                            returnInvoiceItems.Add(returnItem);
                        }
                    }
                    _invoice.ReturnInvoiceItems = returnInvoiceItems;
                }
            }

            // The summary reads, in order: net total, amount paid, return invoices total and
            // amount left, separated by commas and taken from the invoice's total properties.
            slInvoicePayments.Text = HelperName.TotalNetLabel + ' ' + AppHelper.ConvertToString(_invoice.InvoiceTotalNet) + ", "
                + HelperName.AmountPaidLabel + ' ' + AppHelper.ConvertToString(_invoice.InvoiceVoucherAmountPaid) + ", "
                + HelperName.ReturnInvoices + ": " + AppHelper.ConvertToString(_invoice.ReturnTotalNet) + ", "
                + HelperName.AmountLeftLabel + ": " + AppHelper.ConvertToString(_invoice.InvoiceVoucherAmountLeft);

            // The status badge is shown only for Normal, Purchase, MaintenanceContractSales and
            // LeaseServices invoices; all other types hide it. Payed is green, PartPayed blue and
            // NotPayed red. Any other status keeps the previous colour, and a null description
            // shows as empty text.
            if (_invoice.Type == InvoiceTypes.Normal || _invoice.Type == InvoiceTypes.Purchase
                || _invoice.Type == InvoiceTypes.MaintenanceContractSales || _invoice.Type == InvoiceTypes.LeaseServices)
            {
                tsPaymentStatus.Visible = true;

                switch(_invoice.PaymentStatus)
                {
                    case PaymentStatuses.Payed:
                        tsPaymentStatus.BackColor = Color.LightGreen;
                        break;
                    case PaymentStatuses.PartPayed:
                        tsPaymentStatus.BackColor = Color.DeepSkyBlue;
                        break;
                    case PaymentStatuses.NotPayed:
                        tsPaymentStatus.BackColor = Color.Red;
                        break;
                }
                tsPaymentStatus.Text = _invoice.PaymentStatusDescrption ?? "";
            }
            else tsPaymentStatus.Visible = false;            
        }

        #endregion

        #region Item Change Events
        /// <summary>
        /// Opens the item balance window for the focused item at the cursor. A non-empty store Id
        /// returned from it replaces the focused row's Store with the store loaded from _fdm;
        /// Guid.Empty means no store was chosen and the row is left alone.
        /// </summary>
        private void btnBalance_ItemClick(object sender, ItemClickEventArgs e)
        {
            radialMenu1.Collapse(false);

            if (gridViewInvoice.FocusedRowHandle < 0) return;
            ItemVO item = ((InvoiceItemVO)gridViewInvoice.GetRow(gridViewInvoice.FocusedRowHandle)).Item;
            if (item == null) return;

            List<Guid> itemIds = new List<Guid>();
            itemIds.Add(item.Id);

            Point invoiceFormLocation = new Point(MousePosition.X, MousePosition.Y);
            Guid storeId = new Reports.frmItemBalanceMini().FormShow(itemIds, true, invoiceFormLocation);
            if (storeId != Guid.Empty)
            {
                ((InvoiceItemVO)gridViewInvoice.GetRow(gridViewInvoice.FocusedRowHandle)).Store = _fdm.GetStoreById(storeId);
            }
        }

        /// <summary>
        /// Collapses the menu, then passes the item grid by ref with _fdm to
        /// InvoiceHelper.Repetition.
        /// </summary>
        private void BtnRepetition_ItemClick(object sender, ItemClickEventArgs e)
        {
            radialMenu1.Collapse(false);
            AccountsProj.Common.InvoiceHelper.Repetition(ref gridViewInvoice, _fdm);            
        }
        #endregion

        #region PublicMethods

        /// <summary>
        /// The public way to open the form: it stores every argument in a field, names the form
        /// from kind through HelperName.GetInvoiceName, then calls OpenForm. IgnoreLayoutDesign
        /// changes only when invoiceProperty is given; otherwise it keeps its current value.
        /// </summary>
        public void InvoiceShow(InvoiceVO.Kinds kind, InvoicePropertiesVO invoiceProperty = null, Guid invoiceId = default(Guid),
            bool isDialog = false, OrderVO.OrderTypes? orderType = default(OrderVO.OrderTypes?),
            bool ignoreSpecialOfferConfig = false, bool loadFormForControlsOnly = false, bool closeAfterSave = false, IList<InvoiceItemVO> invoiceItems = null,
            InvoiceVO returnInvoiceFrom = null, BranchVO branch = null, MaintenanceContractVO maintenanceContract = null, LeaseVO lease = null)
        {
            _kind = kind;
            _invoiceId = invoiceId;
            _invoiceProperty = invoiceProperty;
            _closeAfterSave = closeAfterSave;

            if (_invoiceProperty != null)
                IgnoreLayoutDesign = _invoiceProperty.IgnoreLayoutDesign;

            _orderType = orderType;
            _ignoreSpecialOfferConfig = ignoreSpecialOfferConfig;
            _loadFormForControlsOnly = loadFormForControlsOnly;
            _invoiceItems = invoiceItems;
            _returnInvoiceFrom = returnInvoiceFrom;
            _branch = branch;
            _maintenanceContract = maintenanceContract;
            _lease = lease;

            Name = HelperName.GetInvoiceName(kind);

            OpenForm(this, isDialog, true, false, false, null, true);
        }
        #endregion

        /// <summary>
        /// Null or empty selections are ignored. The store is found in invoiceObjectList[2], read
        /// as an IList&lt;StoreVO&gt;, by parsing the edit value as a Guid; SingleOrDefault gives
        /// null when nothing matches and throws when more than one matches. The chosen store is
        /// then applied to the item rows through InvoiceHelper.
        /// </summary>
        private void cbStore_EditValueChanged(object sender, EventArgs e)
        {
            if (cbStore.EditValue == null || (Guid)cbStore.EditValue == Guid.Empty) return;
            _invoice.Store = ((IList<StoreVO>)invoiceObjectList[2]).SingleOrDefault(o => o.Id == Guid.Parse(Convert.ToString(cbStore.EditValue)));
            InvoiceHelper.ApplayStoreOnInvoiceItem(ref gridViewInvoice, _invoice.Store);
        }

        /// <summary>
        /// Before the list opens, it loads the single-level stores of the invoice's branch. With no
        /// branch, or when no stores come back, the previous data source stays.
        /// </summary>
        private void cbStore_BeforePopup(object sender, EventArgs e)
        {
            if (_invoice.Branch != null)
            {
                IList<StoreVO> _store = _fdm.GetStoreBy(_invoice.Branch.Id, StoreVO.Kinds.SINGLE_LEVEL);
                if (_store.Count > 0)
                {
                    cbStore.Properties.DataSource = _store;
                }
            }
        }

        private void cbType_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// A picked AccountVO becomes the retention account. If the picker returns none,
        /// AppHelper.Obj is tried as a customer or supplier, whose account is loaded from _fdm and
        /// shown as "customer / account". If neither is found, nothing changes.
        /// </summary>
        private void stbContractingRetentionAccount_SelectClick(object sender, EventArgs e)
        {
            var account = (sender as WinSelectionTextbox).ShowEntitySelect(frmServerSelect.Kinds.ByAccountId) as AccountVO;
            if (account != null)
            {
                _invoice.AccountRetention = account;
                (sender as WinSelectionTextbox).Text = account.Name;
            }
            else
            {
                var customerSupplier = AppHelper.Obj as CustomerSupplierVO;
                if (customerSupplier != null)
                {
                    _invoice.AccountRetention = _fdm.GetCustomerSupplierAccount(customerSupplier);
                    (sender as WinSelectionTextbox).Text = customerSupplier.Name + " / " + _invoice.AccountRetention.Name;
                }
            }
        }

        /// <summary>
        /// Works like the retention picker above, but fills the advance account.
        /// </summary>
        private void stbContractingAdvanceAccount_SelectClick(object sender, EventArgs e)
        {
            var account = (sender as WinSelectionTextbox).ShowEntitySelect(frmServerSelect.Kinds.ByAccountId) as AccountVO;
            if (account != null)
            {
                _invoice.AccountAdvance = account;
                (sender as WinSelectionTextbox).Text = account.Name;
            }
            else
            {
                var customerSupplier = AppHelper.Obj as CustomerSupplierVO;
                if (customerSupplier != null)
                {
                    _invoice.AccountAdvance = _fdm.GetCustomerSupplierAccount(customerSupplier);
                    (sender as WinSelectionTextbox).Text = customerSupplier.Name + " / " + _invoice.AccountAdvance.Name;
                }
            }
        }

        /// <summary>
        /// The focus check means only typing by the user runs endEdit_Contracting; text set by code
        /// while another control has focus does not.
        /// </summary>
        private void tbContractingRetention_TextChanged(object sender, EventArgs e)
        {
            if (tbContractingRetention.Focused)
                endEdit_Contracting();
        }

        private void tbContractingAdvance_TextChanged(object sender, EventArgs e)
        {
            if (tbContractingAdvance.Focused)
                endEdit_Contracting();
        }

        /// <summary>
        /// Empty text is ignored. Otherwise the typed VAT amount is stored, and the percentage box
        /// is refilled with that amount as a percentage of retention plus advance, computed by
        /// ConvertNumberToPercentage.
        /// </summary>
        private void tbContractingVat_TextChanged(object sender, EventArgs e)
        {
            if (tbContractingVatAmount.Focused)
            {
                if (string.IsNullOrEmpty(tbContractingVatAmount.Text)) return;

                _invoice.ContractingVatAmount = tbContractingVatAmount.Text.ToDecimal();
                tbContractingVatPercentage.Text = AppHelper.ConvertToString(_fdm.ConvertNumberToPercentage(_invoice.ContractingVatAmount, _invoice.ContractingRetention + _invoice.ContractingAdvance));
            }
        }

        private void tbContractingAmount_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only a focused WinTextBox sender runs the recalculation, so percentages written by code
        /// do not run it again.
        /// </summary>
        private void tbContractingRetentionPercentage_TextChanged(object sender, EventArgs e)
        {
            WinTextBox textBox = sender as WinTextBox;
            if(textBox != null && textBox.Focused)
                ConvertPercentagetoNumber_Contracting();
        }

        /// <summary>
        /// Nothing happens without a selection or without a loaded _taxList. The selected tax is
        /// matched by parsing the edit value as a Guid, and its percentage is written into the
        /// percentage box. The recalculation is then called directly, because that box is not
        /// focused and the focus-checked handler would skip this change.
        /// </summary>
        private void cbContractingVat_EditValueChanged(object sender, EventArgs e)
        {
            if (cbContractingVat.EditValue == null || _taxList == null) return;
            _invoice.ContractingVat = _taxList.SingleOrDefault(o => o.Id == Guid.Parse(Convert.ToString(cbContractingVat.EditValue)));
            tbContractingVatPercentage.Text = AppHelper.ConvertToString(_invoice.ContractingVat.PercentageTax);
            ConvertPercentagetoNumber_Contracting();
        }

        private void tbContractingVatPercentage_TextChanged(object sender, EventArgs e)
        {
            WinTextBox textBox = sender as WinTextBox;
            if (textBox != null && textBox.Focused)
                ConvertPercentagetoNumber_Contracting();
        }

        /// <summary>
        /// InvoiceHelper gets both the grid and _invoice by ref and may set the project. The text
        /// box shows "code : name" only when a project is set; otherwise it is left unchanged.
        /// </summary>
        private void stbProject_SelectClick(object sender, EventArgs e)
        {
            InvoiceHelper.InsertProjectToInvoice(ref gridViewInvoice, ref _invoice);
            if (_invoice.Project == null) 
                return;
            else 
                stbProject.Text = _invoice.Project.Code + " : " + _invoice.Project.Name;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only when disposing is true; the
            // base class is always called afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
