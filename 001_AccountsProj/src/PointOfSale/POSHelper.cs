/*
 * Drives the point-of-sale payment, print and discount steps for invoices and orders. Each payment
 * method opens a modal payment form, reads the result back from that form's fields, and copies
 * amounts and debit accounts onto the invoice only when the form reports it was paid. The print
 * methods may swap an unsaved document for the last stored one. They then drop special-offer lines
 * marked as hidden and hand the remaining item rows to the inherited print handler through
 * ReportMode and currentObj. The static helpers enable or disable the payment buttons from the
 * user's menu permissions or the online lock state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AppServer.BaseForm;
using Data;
using Data.VO.Store;
using Data.DAO.Store;
using Data.DAO.Accounts;
using Data.DAO.School;
using AppServer.AppCode;
using AppServer.Store;
using FDM.Store;
using AccountsProj.Common;
using AccountsProj.Orders;
using DevExpress.XtraGrid.Views.Grid;
using Data.VO.Accounts;
using AppServer;

namespace AccountsProj.PointOfSale
{
    public class POSHelper : AppFormBase
    {


        /// <summary>
        /// Returns the same invoice object; when the cash form is closed without payment, nothing
        /// on it is changed.
        /// </summary>
        public InvoiceVO endEditCashPayment(InvoiceVO invoice)
        {
           
            // The cash form is fed and read through static members, so NetTotal must be set before
            // the dialog opens and read after it closes.
            frmCashPayment.NetTotal = invoice.InvoiceTotalNet;
            ShowFormDialog<frmCashPayment>();
            if (!frmCashPayment.isPaid)
            {
                return invoice;
            }
            // The salesman's cash-sale account has priority over the invoice setting's debit
            // account; when both are null, the debit account already on the invoice stays.
            if (AppHelper.CurrentUser.CashSale != null)
            {
                invoice.AccountDebit = AppHelper.CurrentUser.CashSale;
            }
            else if (invoice.InvoiceProperty.AccountDebit != null)
            {
                invoice.AccountDebit = invoice.InvoiceProperty.AccountDebit;
            }
               
                invoice.CustomerCashTaken = frmCashPayment.CustomerCashTaken;
                // CashPaid is read back from the form's NetTotal after the dialog, not from the
                // invoice total.
                invoice.CashPaid = frmCashPayment.NetTotal;
                invoice.CustomerCashChange = frmCashPayment.CustomerCashChange;

                invoice.Type = InvoiceVO.InvoiceTypes.Cash;
            return invoice;
        }

        public InvoiceVO endEditCreditCard(InvoiceVO invoice)
        {
            // Type and the default card debit account are written before the dialog, so they stay
            // on the invoice even when the card payment is not completed.
            invoice.Type = InvoiceVO.InvoiceTypes.Card;
            invoice.AccountDebit = invoice.InvoiceProperty.AccountCreditCard;

            frmCreditCardPayment.NetTotal = invoice.InvoiceTotalNet;
            new frmCreditCardPayment().showCardPayment(ref invoice);
            if (!frmCreditCardPayment.isPaid)
            {
                return invoice;
            }          

            invoice.AmountCardPaid = frmCreditCardPayment.NetTotal;
            invoice.CreditCardNumber = frmCreditCardPayment.CreditCardNumber;
            invoice.ApprovalCode = frmCreditCardPayment.ApprovalCode;
            // A chosen bank that has an account replaces the default credit-card account as the
            // debit account.
            if (frmCreditCardPayment.Bank != null && frmCreditCardPayment.Bank.Account != null)
            {
                invoice.AccountDebit = frmCreditCardPayment.Bank.Account;
            }

            return invoice;
        }

        /// <summary>
        /// Returns true only when the multi-payment form reports payment and the current user has a
        /// cash-sale account; the invoice is updated in place through the ref parameter.
        /// </summary>
        public bool endEditMultiPayment(ref InvoiceVO invoice, InvoiceFDM fdm)
        {
            bool isPaid = false;
            Guid CustomerId = Guid.Empty;
            // Unless the setting turns off credit in the multi-payment window, a customer is asked
            // for when none is set, and any chosen customer is checked against stored data.
            if (!invoice.InvoiceProperty.NoCreditMultiWindows && invoice.CustomerSupplier == null)
            {
                SelectCustomer(ref invoice);
            }
            if (!invoice.InvoiceProperty.NoCreditMultiWindows && invoice.CustomerSupplier != null)
            {
                fdm.CheckCustomerExistence(invoice.CustomerSupplier);
            }
            if (invoice.CustomerSupplier != null)
            {
                // With no customer, Guid.Empty is passed to the payment form as the customer id.
                CustomerId = invoice.CustomerSupplier.Id;
            }
            using (var frm = new frmMultiPayment())
            {
                frm.MultiPaymentShow(invoice.InvoiceTotalNet, customerId: CustomerId,
                    autoSettlement: invoice.InvoiceProperty.AutoSettlement,
                    NoCreditMultiWindows: invoice.InvoiceProperty.NoCreditMultiWindows);
                if (!frm.isPaid)
                {
                    return frm.isPaid;
                }
                // The type is set before the cash-sale account check, so a false return from that
                // check leaves the invoice marked as multi-payment.
                invoice.Type = InvoiceVO.InvoiceTypes.MultiPayment;
                if (AppHelper.CurrentUser.CashSale != null)
                {
                    invoice.AccountDebit = AppHelper.CurrentUser.CashSale;
                }
                if (AppHelper.CurrentUser.CashSale == null)
                {
                    System.Windows.Forms.MessageBox.Show("The Current Salesman " + AppHelper.CurrentUser?.Name + " has NO account in his card, Please call a supervisor", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    frm.isPaid = false;
                    return frm.isPaid;
                }

                invoice.CustomerCashTaken = frm.CustomerCashTaken;
                invoice.CashPaid = frm.CashPaid;
                invoice.CustomerCashChange = frm.CustomerCashChange;
                // With no bank chosen in the form, the card share is debited to the invoice
                // setting's credit-card account.
                if (frm.Bank == null)
                {
                    invoice.AccountCardDebit = invoice.InvoiceProperty.AccountCreditCard;
                }
                else
                {
                    invoice.AccountCardDebit = frm.Bank.Account;
                }
                invoice.AmountCardPaid = frm.AmountCardPaid;
                invoice.CreditCardNumber = frm.CreditCardNumber;
                invoice.ApprovalCode = frm.ApprovalCode;
                invoice.AmountCreditPaid = frm.AmountCreditPaid;

                // A loyalty record is attached only when points were spent; it links back to both
                // the customer and this invoice.
                if (frm.LoyaltyPointPaid > 0)
                {
                    invoice.LoyaltyPoint = new LoyaltyPointVO();
                    invoice.LoyaltyPoint.PointsOut = frm.LoyaltyPointPaid;
                    invoice.LoyaltyPoint.CustomerSupplier = invoice.CustomerSupplier;
                    invoice.LoyaltyPoint.Invoice = invoice;
                }
                isPaid = true;
            }
            return isPaid;
        }

        /// <summary>
        /// The account browser reports its choice through the shared AppHelper.Obj, and the code is
        /// cleared first so the browser opens with no search code; a selection that is not a
        /// CustomerSupplierVO leaves the customer null.
        /// </summary>
        private void SelectCustomer(ref InvoiceVO _invoice)
        {
            AppHelper.Code = "";
            frmAccountingShow frm = new frmAccountingShow(frmAccountingShow.Kinds.Customer, null, null);
            frm.ShowDialog();
             
            _invoice.CustomerSupplier = AppHelper.Obj as CustomerSupplierVO;
            // The debit account is set only for credit invoices: the customer's own account when
            // it has a non-empty id, otherwise the parent's account.
            if (_invoice.CustomerSupplier != null && _invoice.Type == InvoiceVO.InvoiceTypes.Credit)
            {
                if (_invoice.CustomerSupplier.Account != null && _invoice.CustomerSupplier.Account.Id != Guid.Empty)
                {
                    _invoice.AccountDebit = _invoice.CustomerSupplier.Account;
                }
                else
                {
                    _invoice.AccountDebit = _invoice.CustomerSupplier.Parent.Account;
                }
            }
        }

        /// <summary>
        /// Price plans are fetched for the customer and attached to the first item row only;
        /// without a customer or item rows nothing happens.
        /// </summary>
        private void getCustomerPricePlan(ref InvoiceVO invoice)
        {
            if (invoice.CustomerSupplier == null || invoice.InvoiceItems == null || invoice.InvoiceItems.Count == 0)
            {
                return;
            }
            invoice.InvoiceItems[0].PricePlans = new GradeFeeDAO().getPricePlaneForCustomer(invoice.CustomerSupplier.Id);
        }

        /// <summary>
        /// ReportMode selects the report; when printClcik is false the invoice is only prepared and
        /// currentObj set, without starting the print.
        /// </summary>
        public   void invoicePrintDesign(
            InvoiceVO invoice,
            string reportMode = "PointOfSale",
            bool printClcik = true,
            System.Windows.Forms.Form formSender = null,
            bool isPrintLastSale = false)
        {
            if (invoice == null)
            {
                AppHelper.ShowMessage("Invoice is null");
                return;
            }
            ReportMode = reportMode;
            InvoiceDAO invoiceDAO = new InvoiceDAO();

            // Two cases print the last stored invoice in place of an unsaved point-of-sale one: a
            // print-last-sale request when the setting allows printing only after saving, or an
            // invoice with no rows that hold an item; if no stored invoice is found, nothing
            // prints.
            if (isPrintLastSale && invoice.InvoiceProperty.IsPointOfSale && invoice.Id == Guid.Empty && invoice.InvoiceProperty.PrintAfterSaveOnly)
            {
                invoice = invoiceDAO.GetLastInvoice(invoice);
                if (invoice == null) return;
            }
            else if (invoice.InvoiceProperty.IsPointOfSale && invoice.Id == Guid.Empty && invoice.InvoiceItems.Count(o => o.Item != null) == 0)
            {
                invoice = invoiceDAO.GetLastInvoice(invoice);
                if (invoice == null) return;
            }

            // Any mode other than "PointOfSale" loads the linked maintenance job into the invoice.
            if (reportMode != "PointOfSale")
            {
                invoiceDAO.GetMaintenanceJob(ref invoice);
            }

            #region  HideSpecialOfferInPrint Items
            // Only when some line holds a special-offer item are the lines whose offer parent is
            // marked hidden in print taken out of the printed list.
            if (invoice.InvoiceItems.Any(o => o.Item != null && o.Item.IsSpecialOfferEnable))
            {
                IList<InvoiceItemVO> DeletedItems = new List<InvoiceItemVO>();

                DeletedItems.AddList(invoice.InvoiceItems.Where(o => o.itemSpecialOfferParent != null && o.itemSpecialOfferParent.HideSpecialOfferInPrint).ToList());

                invoice.InvoiceItems = invoice.InvoiceItems.Except(DeletedItems).ToList();
            }
            #endregion


            // Each line is pointed back at this invoice object, which matters after the invoice
            // was replaced by the last stored one.
            invoice?.InvoiceItems.ForEach(o => o.Invoice = invoice);
            getCustomerPricePlan(ref invoice);
            // Outside point-of-sale mode the voucher is reloaded by id so the full record is
            // printed.
            if (invoice.Voucher != null && reportMode != "PointOfSale")
            {
                invoice.Voucher = new VoucherDAO().getById(invoice.Voucher.Id);
            }
            // Only rows holding an item become the print data source.
            currentObj = invoice?.InvoiceItems.Where(o => o.Item != null).ToList();

            if (printClcik) btnPrintClcik(formSender);
        }
        
        public void OrderPrint(OrderVO order, bool printClcik = true, System.Windows.Forms.Form formSender = null, bool printLastOrder = false)
        {
            OrderDAO orederDAO = new OrderDAO(); 
            
            // A saved order is reloaded from storage so the printed lines match what was stored.
            if (order.Id != Guid.Empty) order = orederDAO.loadById(order.Id);

            // Only an unsaved order can be replaced by the last stored one, and only when printing
            // last order is asked for and the setting allows printing only after saving.
            if (order.OrderProperty.PrintAfterSaveOnly && order.Id == Guid.Empty & printLastOrder)
            {
                order = orederDAO.GetLastInvoice(order);
                if (order == null) return;
            }
            
             // The report mode is the name of the order type.
             ReportMode = order.OrderType.ToString();
            order.OrderItems = order.OrderItems.Where(o => o.Item != null).ToList();
            #region  HideSpecialOfferInPrint Items
            if (order.OrderItems.Any(o => o.Item != null && o.Item.IsSpecialOfferEnable))
            {
                IList<OrderItemVO> DeletedItems = new List<OrderItemVO>();

                DeletedItems.AddList(order.OrderItems.Where(o => o.itemSpecialOfferParent != null && o.itemSpecialOfferParent.HideSpecialOfferInPrint).ToList());

                order.OrderItems = order.OrderItems.Except(DeletedItems).ToList();
            } 
            #endregion

            // The last order, when needed, was loaded before filtering, so hidden offer lines and
            // item-less rows are left out of what is printed.
            currentObj = order?.OrderItems;

            if (printClcik) btnPrintClcik(formSender);
        }

    
        /// <summary>
        /// Discounts already on the lines and the invoice are cleared before the dialog opens, so
        /// closing it with a zero discount leaves the invoice with no discount.
        /// </summary>
        public  void ApplayDiscount(ref InvoiceVO _invoice, InvoiceFDM fdm, ref GridView gridViewInvoice)
        {
            
            // A zero total returns early, which also keeps the gross percentage below from
            // dividing by zero.
            if (_invoice.InvoiceTotal == 0)
            {
                return;
            }
            _invoice.InvoiceItems.ForEach(o => o.DiscountedMoney = 0);
            _invoice.DiscountedMoney = 0;
            decimal discount = 0;
            Data.VO.Commons.DiscountVO discountItem;
            string InvoiceDiscountOrginal;
            decimal MaxDiscount = 0;
            Guid InvoiceDiscountId;
            string ActionCode;
            decimal ActionValue;
            decimal ActionLimitValue;
            #region  ShowDiscountScreen

            using (frmPOSDiscount frm = new frmPOSDiscount())
            {
                // With tax-inclusive discounts the invoice total is recomputed from line totals
                // and written back to the invoice; otherwise the dialog receives the sum of gross
                // line totals and the invoice total is left as is.
                if (_invoice.InvoiceProperty.IsDiscountInclusiveTax)
                {
                    frm.InvoiceTotal = _invoice.InvoiceTotal = _invoice.InvoiceItems.Sum(o => o.Total);
                }
                else
                    frm.InvoiceTotal = _invoice.InvoiceItems.Sum(o => o.TotalGross);

                frm.TotalGross = _invoice.InvoiceItems.Sum(o => o.TotalGross);
                frm.InvoiceTotalNet = _invoice.InvoiceTotalNet;
                // Example: a gross of 100 on an invoice total of 115 gives a percentage of about
                // 0.87.
                frm.TotalGrossPercentage = _invoice.TotalGross / _invoice.InvoiceTotal;
                frm.IsDiscountInclusiveTax = _invoice.InvoiceProperty.IsDiscountInclusiveTax;

                frm.ShowDialog();
                // All results are copied out of the dialog before it is disposed at the end of the
                // using block.
                discount = frm.Discount;
                discountItem = frm.discountItem;
                InvoiceDiscountOrginal = frm.InvoiceDiscountOrginal;
                MaxDiscount = frm.MaxDiscount;
                InvoiceDiscountId = frm.InvoiceDiscountId;
                ActionCode = frm.ActionCode;
                ActionValue = frm.ActionValue;
                ActionLimitValue = frm.ActionLimitValue;
            }
            if (discount == 0)
            {
                return;
            }
            #endregion
            bool discountCalac = true;
            // The grid and discount are passed by ref so the helper can spread the discount over
            // the rows shown in the grid.
            AppInvoiceHelper.InvoiceDiscount(_invoice.InvoiceProperty.IsDiscountInclusiveTax, fdm, ref gridViewInvoice,
                ref discount, ref discountCalac, discount.ToString(), _invoice.TotalGross, _invoice.InvoiceTotal, true, discountItem, InvoiceDiscountOrginal, MaxDiscount, InvoiceDiscountId, ActionCode, ActionValue, ActionLimitValue);

            // The authorising supervisor is taken from the static login form after the discount
            // was applied.
            _invoice.DiscountAuthorisedUser = frmSupervisourLogin.AuthorisedUser;
        }

        public void ApplayDiscount(OrderVO _order, bool IsDiscountInclusiveTax, OrderFDM fdm, ref GridView gvOrder,
           ref decimal totalDiscount, ref bool isStillCalculating, string orderDiscount, decimal totalGross, decimal orderTotal, bool discountCalac = true)
        {
            #region  
            // The dialog is always opened in tax-inclusive mode here, with the sum of gross line
            // totals as its total.
            using (frmPOSDiscount frm = new frmPOSDiscount())
            {                
                frm.IsDiscountInclusiveTax = true;
                frm.InvoiceTotal = _order.OrderItems.Sum(o => o.TotalGross);
                frm.TotalGross = _order.TotalGross;
                frm.InvoiceTotalNet = _order.OrderTotalNet;
                // Divides by the order total, using zero when the order total is zero.
                frm.TotalGrossPercentage = _order.OrderTotal == 0 ? 0 : _order.TotalGross / _order.OrderTotal;
                frm.ShowDialog();
                totalDiscount = frm.Discount;
            }
            #endregion
            // The order total is recomputed from rows that hold an item before the footer discount
            // is spread, and the discount entered in the dialog is passed on as the order
            // discount.
            _order.OrderTotal = _order.OrderItems.Where(o => o.Item != null).ToList().Sum(s => s.Total);
            OrderHelper.OrderFooterDiscount(_order.OrderProperty.IsDiscountInclusiveTax, fdm, ref gvOrder, ref totalDiscount, ref isStillCalculating, totalDiscount.ToString(), _order.TotalGross, _order.OrderTotal, true);

        }

		/// <summary>
		/// Permissions start as allowed and are filled in by the FDM; the four payment buttons
		/// share the show permission, print-last-sale follows the print permission and the
		/// navigation button follows the navigation permission.
		/// </summary>
		internal static void ApplyUserMenuPermission_Touch(
			string formName,
			InvoiceFDM fdm,
			ref DevExpress.XtraEditors.SimpleButton btnCash,
			ref DevExpress.XtraEditors.SimpleButton btnCredit,
			ref DevExpress.XtraEditors.SimpleButton btnMultiPayment,
			ref DevExpress.XtraEditors.SimpleButton btnCard,
			ref DevExpress.XtraEditors.SimpleButton btnPrintLastSale,
			ref DevExpress.XtraEditors.SimpleButton btnNavigation)
		{
			bool canShown = true,
						 canPrint = true;
			bool navigation = true;
			fdm.GetUserMenuPermission(formName, ref canShown, ref canPrint, ref navigation);

			btnCash.Enabled
				= btnCredit.Enabled
				=  btnMultiPayment.Enabled
				= btnCard.Enabled = canShown;

			btnPrintLastSale.Enabled = canPrint;

			btnNavigation.Enabled = navigation;

		}

        /// <summary>
        /// For online orders only the credit button stays enabled.
        /// </summary>
        internal static void LockPaymentActionForOnline(
			ref DevExpress.XtraEditors.SimpleButton btnCash,
			ref DevExpress.XtraEditors.SimpleButton btnCredit,
			ref DevExpress.XtraEditors.SimpleButton btnMultiPayment,
			ref DevExpress.XtraEditors.SimpleButton btnCard)
		{
			btnCash.Enabled
				= btnCard.Enabled
				= btnMultiPayment.Enabled = false;

			btnCredit.Enabled = true;

		}

		/// <summary>
		/// Enables all four payment buttons again without checking the user's menu permissions.
		/// </summary>
		internal static void UnLockPaymentActionForOnline(
			ref DevExpress.XtraEditors.SimpleButton btnCash,
			ref DevExpress.XtraEditors.SimpleButton btnCredit,
			ref DevExpress.XtraEditors.SimpleButton btnMultiPayment,
			ref DevExpress.XtraEditors.SimpleButton btnCard)
		{
			btnCash.Enabled
				= btnCard.Enabled
				= btnMultiPayment.Enabled = true;

			btnCredit.Enabled = true;

		}

        /// <summary>
        /// Same as the touch version for navigation-bar buttons: the four payment buttons follow
        /// the show permission and print-last-sale follows the print permission.
        /// </summary>
        internal static void ApplyUserMenuPermission(
            string formName,
            InvoiceFDM fdm,
			ref DevExpress.XtraBars.Navigation.NavButton btnCash,
			ref DevExpress.XtraBars.Navigation.NavButton btnCredit,
			ref DevExpress.XtraBars.Navigation.NavButton btnMultiPayment,
			ref DevExpress.XtraBars.Navigation.NavButton btnCard,
			ref DevExpress.XtraBars.Navigation.NavButton btnPrintLastSale)
        {
            bool canShown = true,
                 canPrint = true;
            bool navigation = false;
            fdm.GetUserMenuPermission(formName, ref canShown, ref canPrint,ref navigation);

            btnCash.Enabled
                = btnCredit.Enabled
                = btnMultiPayment.Enabled
                = btnCard.Enabled = canShown;

            btnPrintLastSale.Enabled = canPrint;

        }

    }
}
