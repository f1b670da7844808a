/*
 * Builds an invoice from earlier documents and controls what stays editable afterwards.
 * ImportInvoices merges the notes in the shared AppHelper.Invoices list, and ImportOnHoldInvoice
 * copies one held invoice. Both replay each source item through InsertItem, then patch the grid's
 * bound IList<InvoiceItemVO> row at a running index, and finally pass every row that has special
 * offers to ConfigSpesialItems. ImportInvoices also links the notes back to the invoice, resolves
 * the counter-account with getCustomerSupplierAccount and locks columns through
 * SetReadOnlyColumnsForImportedNote. The remaining helpers pad serial-number lists to the item
 * quantity, stage an order in AppHelper.Orders and toggle editability.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using Data;
using Data.CommonMethods;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Settings;
using Data.VO.Store;
using FDM.Store;
using Plugins;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using WinControls;

namespace AppServer.AppCode
{
   public partial class AppInvoiceHelper
    {
        /// <summary>
        /// Merges every note in AppHelper.Invoices into _invoice. Before any change, it checks that
        /// all notes share the first note's CustomerSupplier Id, that vouchers are either on all
        /// notes or on none, and that voucher notes share one DeliveryTempAccount. Header fields
        /// come from the first note. Items land at consecutive rows from the focused row: with the
        /// focus on 0 and notes of 2 and 3 items, rows 0 to 4 are filled.
        /// </summary>
        public static void ImportInvoices(InvoiceVO.Kinds kind, ref InvoiceVO _invoice, ref GridView gridViewInvoice, InvoiceFDM _fdm,
            StoreVO mainStore,TaxVO taxDefualt,bool isTaxable, InvoiceSettingsVO invoiceSettings,AppServer.BaseForm.AppFormBase appForm)
        {
            // A null or empty selection is a silent no-op; no message is shown.
            if (AppHelper.Invoices == null || AppHelper.Invoices.Count == 0)
                return;
            // Used both as the start row and as a direct index into the grid's DataSource list,
            // and it advances once per imported item across all notes.
            int rowHandelBackup = gridViewInvoice.FocusedRowHandle;
            // Test if all the Intow Notes have the same Customer/Supplier
            if (AppHelper.Invoices.Any(o => o.CustomerSupplier.Id != AppHelper.Invoices[0].CustomerSupplier.Id))
            {
                // The message names the first note's source, because every other note was compared
                // against it; a right-to-left UI gets the alternative text instead.
                string messageSource = $"All the selected {_invoice.KindDescrption} must have the same source " + AppHelper.Invoices[0].CustomerSupplier?.Name;
                if (AppHelper.RightToLeft)
                    messageSource = "كل اوامر " + _invoice.KindDescrption + " يجب ان تكون من نفس المصدر" + AppHelper.Invoices[0].CustomerSupplier?.Name;
                AppHelper.ShowMessage(messageSource);
                return;
            }
            // in case if one is with voucher and the other not with the same Customer/Supplier
            if (AppHelper.Invoices.Any(grn => grn.Voucher != null))
            {
                // This rejects only a mix; if no note has a voucher, the check passes.
                if (AppHelper.Invoices.Any(grn => grn.Voucher == null))
                {
                    string messageVoucher = $"All the selected {AppHelper.Invoices[0].KindDescrption} must have vouchers";
                    if (AppHelper.RightToLeft)
                        messageVoucher = "كل اوامر " + AppHelper.Invoices[0].KindDescrption + " يجب ان تكون لها قيود";
                    AppHelper.ShowMessage(messageVoucher);
                    return;
                }
            }
            if (AppHelper.Invoices.Any(grn => grn.Voucher != null))
            {
                // With vouchers present, the notes must also agree on one DeliveryTempAccount:
                // accounts A and A pass, A and B stop the import.
                if (AppHelper.Invoices.Select(grn => grn.InvoiceProperty.DeliveryTempAccount.Id).Distinct().Count() > 1)
                {
                    string messageVoucher = $"All the selected {AppHelper.Invoices[0].KindDescrption} must have vouchers";
                    if (AppHelper.RightToLeft)
                        messageVoucher = "كل اوامر " + AppHelper.Invoices[0].KindDescrption + " يجب ان تكون لها قيود";
                    AppHelper.ShowMessage(messageVoucher);
                    return;
                }
            }
            // we take the same stuff for the Good receipt Note
            _invoice.Currency = AppHelper.Invoices[0].Currency;
            // The header fields are copied from the first note only, which the source check above
            // makes consistent for the customer/supplier but not for these fields.
            _invoice.Branch = AppHelper.Invoices[0].Branch;
            // The copied branch is replaced by its Unproxy() result before the invoice keeps it.
            _invoice.Branch = _invoice.Branch.Unproxy();
            _invoice.SpecialNumber = AppHelper.Invoices[0].SpecialNumber;
            _invoice.ShippingAddress = AppHelper.Invoices[0].ShippingAddress;
            _invoice.Representative = AppHelper.Invoices[0].Representative;
            // The flag is passed by ref, so one value is shared and updated across every
            // InsertItem call of the whole import.
            bool insertItemSerialNumber = false;
            for (int j = 0; j <AppHelper.Invoices.Count; ++j)
            {
                // The kind selects which back-reference and which collection are used. These
                // collections later make IsImportedFrom_DeliveryNote_GoodsReceiptNote return true.
                var note = AppHelper.Invoices[j];
                // for each good receipt Note we make an invoice is items,we add the items

                if (kind == InvoiceVO.Kinds.GoodsReceiptNote)
                {
                    // The link is set in both directions: the note points to the invoice and the
                    // invoice lists the note.
                    note.GoodsReceiptNoteInvoiceSource = _invoice;
                    _invoice.GoodsReceiptNote.Add(note);
                }
                else if (kind == InvoiceVO.Kinds.DeliveryNote)
                {
                    note.Invoice = _invoice;
                    _invoice.DeliveryNotes.Add(note);
                }

                foreach (InvoiceItemVO gitem in AppHelper.Invoices[j].InvoiceItems)
                {
                    // Cleared before each insert, and AppHelper.Code is set to the source item's
                    // code just before InsertItem is called.
                    gridViewInvoice.EditingValue = null;
                    AppHelper.Code = gitem.Item.Code;
                    // After InsertItem, the row at rowHandelBackup is treated as the one just
                    // filled, and the source line's remaining fields are copied onto it.
                    InsertItem(ref gridViewInvoice,
                        ref _invoice,
                        ref insertItemSerialNumber,
                        rowHandelBackup,
                        gitem.ItemPrice, gitem.Quantity, gitem.Unit, gitem.Store , taxDefualt, isTaxable, invoiceSettings, _fdm);

                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[rowHandelBackup].InputCode = gitem.InputCode;
                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[rowHandelBackup].Reference = "invoice Code : " + note.Code;
                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[rowHandelBackup].Note = gitem.Note;
                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[rowHandelBackup].Discount = gitem.Discount;
                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[rowHandelBackup].DiscountedMoney = gitem.DiscountedMoney;

                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[rowHandelBackup].ItemGiftParentRow = gitem.ItemGiftParentRow;



                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[rowHandelBackup].CostCenter = gitem.CostCenter;
                    // A new subscription object is created and filled field by field, so the
                    // invoice row does not share the source line's subscription instance.
                    if (gitem.InvoiceItemSubscription != null)
                    {
                        ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[rowHandelBackup].InvoiceItemSubscription = new InvoiceItemSubscriptionVO();
                        ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[rowHandelBackup].InvoiceItemSubscription.Subscriber = gitem.InvoiceItemSubscription.Subscriber;
                        ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[rowHandelBackup].InvoiceItemSubscription.SubscriptionFromDate = gitem.InvoiceItemSubscription.SubscriptionFromDate;
                        ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[rowHandelBackup].InvoiceItemSubscription.SubscriptionToDate = gitem.InvoiceItemSubscription?.SubscriptionToDate;
                        ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[rowHandelBackup].InvoiceItemSubscription.SubscriptionStatus = gitem.InvoiceItemSubscription.SubscriptionStatus;

                    }
                   
                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[rowHandelBackup].itemSpecialOfferParent = gitem.itemSpecialOfferParent;
                    // Moving to the next row keeps each source item on its own row instead of
                    // overwriting the previous one.
                    rowHandelBackup++;
                }

                // The note is flagged as imported only after all of its items have been inserted.
                AppHelper.Invoices[j].IsImported = true;
            }
            // The total is the sum over all of the invoice's items, including any rows that
            // existed before the import.
            _invoice.DiscountedMoney = _invoice.InvoiceItems.Sum(o => o.DiscountedMoney);
            // This must be set before getCustomerSupplierAccount, which reads
            // _invoice.CustomerSupplier.
            _invoice.CustomerSupplier = AppHelper.Invoices[0].CustomerSupplier;
            // Get the account of the Customer/supplier
            if (kind == InvoiceVO.Kinds.GoodsReceiptNote)
            {
                // A goods receipt note credits the supplier's account, while a delivery note
                // debits the customer's account.
                _invoice.AccountCredit = getCustomerSupplierAccount(ref _invoice, _fdm);
            }
            else if (kind == InvoiceVO.Kinds.DeliveryNote)
            {
                _invoice.AccountDebit = getCustomerSupplierAccount(ref _invoice, _fdm);            
            }
            SetReadOnlyColumnsForImportedNote(ref gridViewInvoice, _invoice,appForm);
            // The second pass restarts at row 0 and scans every row, not only the imported ones;
            // rows without an item or without special offers are skipped.
            rowHandelBackup = 0;
            for (;rowHandelBackup < ((IList<InvoiceItemVO>)gridViewInvoice.DataSource).Count;rowHandelBackup++)
            {
                if (((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[rowHandelBackup].Item != null && ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[rowHandelBackup].Item.ItemSpecialOffers.Count != 0)
                {
                    ConfigSpesialItems(ref gridViewInvoice, ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[rowHandelBackup].Item.ItemSpecialOffers, ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[rowHandelBackup].Item, rowHandelBackup, false);

                }
            }
        }
        /// <summary>
        /// Copies one held invoice, invoiceSelect, into invoice, starting at the focused row. It
        /// returns early only when AppHelper.Invoices is null. It does not link source notes, mark
        /// anything as imported or resolve accounts.
        /// </summary>
        public static void ImportOnHoldInvoice(InvoiceVO invoiceSelect, ref InvoiceVO invoice, ref GridView gridViewInvoice, InvoiceFDM _fdm, TaxVO taxDefualt, bool isTaxable, InvoiceSettingsVO invoiceSettings)
        {
            if (AppHelper.Invoices == null)
                return;
            int rowHandelBackup = gridViewInvoice.FocusedRowHandle;

            // we take the same stuff for the Good receipt Note
            invoice.Currency = invoiceSelect.Currency;
            invoice.Branch = invoiceSelect.Branch;
            invoice.Branch = invoice.Branch.Unproxy();
            invoice.SpecialNumber = invoiceSelect.SpecialNumber;
            invoice.ShippingAddress = invoiceSelect.ShippingAddress;
            invoice.Representative = invoiceSelect.Representative;
            bool insertItemSerialNumber = false;

                // Fewer fields are copied per row than in ImportInvoices: InputCode, Reference,
                // CostCenter and subscription are not carried over.
                foreach (InvoiceItemVO gitem in invoiceSelect.InvoiceItems)
                {
                    gridViewInvoice.EditingValue = null;
                    AppHelper.Code = gitem.Item.Code;
                    InsertItem(ref gridViewInvoice,
                        ref invoice,
                        ref insertItemSerialNumber,
                        rowHandelBackup,
                        gitem.ItemPrice, gitem.Quantity, gitem.Unit, gitem.Store, taxDefualt, isTaxable, invoiceSettings, _fdm);

                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[rowHandelBackup].Note = gitem.Note;
                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[rowHandelBackup].Discount = gitem.Discount;
                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[rowHandelBackup].DiscountedMoney = gitem.DiscountedMoney;
                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[rowHandelBackup].ItemGiftParentRow = gitem.ItemGiftParentRow;
                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[rowHandelBackup].itemSpecialOfferParent = gitem.itemSpecialOfferParent;
                    rowHandelBackup++;
                }

            // The target invoice is released from hold once its items have been copied.
            invoice.InvoiceOnHold = false;
            invoice.DiscountedMoney = invoice.InvoiceItems.Sum(o => o.DiscountedMoney);
            invoice.CustomerSupplier = invoiceSelect.CustomerSupplier;


            //Apply repeatedItem Offer
            rowHandelBackup = 0;
            // As in ImportInvoices, every row with an item that has special offers is passed to
            // ConfigSpesialItems.
            for (; rowHandelBackup < ((IList<InvoiceItemVO>)gridViewInvoice.DataSource).Count; rowHandelBackup++)
            {
                if (((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[rowHandelBackup].Item != null && ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[rowHandelBackup].Item.ItemSpecialOffers.Count != 0)
                {
                    ConfigSpesialItems(ref gridViewInvoice, ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[rowHandelBackup].Item.ItemSpecialOffers, ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[rowHandelBackup].Item, rowHandelBackup, false);

                }
            }
        }
        /// <summary>
        /// Resolution order: the customer/supplier's own account, unproxied and written back;
        /// otherwise the parent's account, after the parent is reloaded through _fdm by its Id and
        /// stored on the object. With no customer/supplier at all, a purchase invoice keeps its
        /// AccountCredit, a sale invoice keeps its AccountDebit, and any other kind gets null.
        /// </summary>
        public static AccountVO getCustomerSupplierAccount(ref InvoiceVO _invoice, InvoiceFDM _fdm)
        {
            if (_invoice.CustomerSupplier != null &&  _invoice.CustomerSupplier.Account != null)
            {
                _invoice.CustomerSupplier.Account = _invoice.CustomerSupplier.Account.Unproxy();
                return _invoice.CustomerSupplier.Account;
            }
            else if (_invoice.CustomerSupplier != null)
            {
                // The loaded parent replaces the reference held on the customer/supplier, so the
                // reload also changes the caller's object.
                _invoice.CustomerSupplier.Parent = _fdm.GetCustomerSupplierBy(_invoice.CustomerSupplier.Parent.Id);
                return _invoice.CustomerSupplier.Parent.Account;
            }
            else if (_invoice.Kind == InvoiceVO.Kinds.PurchaseInvoice)
                return _invoice.AccountCredit;
            else if (_invoice.Kind == InvoiceVO.Kinds.SaleInvoice)
                return _invoice.AccountDebit;
            else
                return null;
        }
        /// <summary>
        /// Same first two steps as the invoice overload, but there is no kind-based fallback; a
        /// null customer/supplier yields null.
        /// </summary>
        public static AccountVO getCustomerSupplierAccount(CustomerSupplierVO customerSupplier, InvoiceFDM _fdm)
        {
            if (customerSupplier != null && customerSupplier.Account != null)
            {
                customerSupplier.Account = customerSupplier.Account.Unproxy();
                return customerSupplier.Account;
            }
            else if (customerSupplier != null)
            {
                customerSupplier.Parent = _fdm.GetCustomerSupplierBy(customerSupplier.Parent.Id);
                return customerSupplier.Parent.Account;
            }

            else
                return null;
        }


        /// <summary>
        /// Incoming kinds (purchase, sale return) work on ItemSerialNumbersIn, and outgoing kinds
        /// (sale, purchase return) work on ItemSerialNumbersOut. The chosen list is bound to
        /// gcSerialNumber. Any other kind only refreshes the view.
        /// </summary>
        public static void InsertRowsSerialNumber(InvoiceItemVO invoiceItem, ref InvoiceVO invoice, ref GridView gvSerialNumber,ref GridControl gcSerialNumber)
        {
            if (invoice.Kind == InvoiceVO.Kinds.PurchaseInvoice ||
                invoice.Kind == InvoiceVO.Kinds.SaleReturnInvoice)
            {
                if (invoiceItem.ItemSerialNumbersIn == null)
                    invoiceItem.ItemSerialNumbersIn = new List<ItemSerialNumberVO>();
                // Pads the list up to Quantity without removing surplus entries. With Quantity 3
                // and 1 entry, k=0 and k=1 each add one, and k=2 breaks at count 3.
                for (int k = 0; k < invoiceItem.Quantity; k++)
                {
                    // An entry pointing at a different item is re-pointed to the item of the
                    // invoice row with the same Id; Single throws unless exactly one row matches.
                    if (invoiceItem.ItemSerialNumbersIn.Count > k && invoiceItem.ItemSerialNumbersIn[k].Item != null &&
                        invoiceItem.ItemSerialNumbersIn[k].Item.Id != invoiceItem.Item.Id)
                        invoiceItem.ItemSerialNumbersIn[k].Item = invoice.InvoiceItems.Single(o => o.Id == invoiceItem.Id).Item;
                    if (invoiceItem.ItemSerialNumbersIn.Count >= invoiceItem.Quantity)
                        break;
                    // New incoming entries get both the invoice item and its item, unlike outgoing
                    // placeholders.
                    ItemSerialNumberVO serialNumber = new ItemSerialNumberVO();
                    serialNumber.InvoiceItemIn = invoiceItem;
                    serialNumber.Item = invoiceItem.Item;

                    invoiceItem.ItemSerialNumbersIn.Add(serialNumber);
                }
                gcSerialNumber.DataSource = invoiceItem.ItemSerialNumbersIn;
            }
            else if (invoice.Kind == InvoiceVO.Kinds.SaleInvoice ||
                invoice.Kind == InvoiceVO.Kinds.PurchaseReturnInvoice)
            {
                if (invoiceItem.ItemSerialNumbersOut == null)
                    invoiceItem.ItemSerialNumbersOut = new List<ItemSerialNumberVO>();
                // Entries with blank serial numbers are dropped first, so placeholders are rebuilt
                // rather than kept.
                invoiceItem.ItemSerialNumbersOut = invoiceItem.ItemSerialNumbersOut.Where(o => !string.IsNullOrEmpty(o.SerialNumber)).ToList();
                // The loop runs backwards so RemoveAt does not shift entries that are still
                // unchecked. Entries tied to another item are removed in both branches; the second
                // branch also requires the invoice item to have an item.
                for (int k = invoiceItem.ItemSerialNumbersOut.Count - 1; k >= 0; k--)
                {
                    if ( invoiceItem.Id != Guid.Empty &&  invoiceItem.ItemSerialNumbersOut.Count> 0&&   invoiceItem.ItemSerialNumbersOut[k].Item != null &&
                        invoiceItem.ItemSerialNumbersOut[k].Item.Id != invoiceItem.Item.Id)
                        invoiceItem.ItemSerialNumbersOut.RemoveAt(k);
                    else if (invoiceItem.Id == Guid.Empty && invoiceItem.Item != null && invoiceItem.ItemSerialNumbersOut.Count > 0 && invoiceItem.ItemSerialNumbersOut[k].Item != null &&
                        invoiceItem.ItemSerialNumbersOut[k].Item.Id != invoiceItem.Item.Id)
                        invoiceItem.ItemSerialNumbersOut.RemoveAt(k);
                }
                // Adds empty entries until the count reaches Quantity: two kept serials and
                // Quantity 5 give three blanks.
                for (int k = invoiceItem.ItemSerialNumbersOut.Count; k < invoiceItem.Quantity; k++)
                {
                    ItemSerialNumberVO serialNumber = new ItemSerialNumberVO();
                    invoiceItem.ItemSerialNumbersOut.Add(serialNumber);
                }
                gcSerialNumber.DataSource = invoiceItem.ItemSerialNumbersOut;
            }


            gvSerialNumber.RefreshData();

        }
        /// <summary>
        /// Throws when the order is null, already delivered or has no items. Otherwise it replaces
        /// AppHelper.Orders with a new list that holds only this order. The ref parameter is never
        /// reassigned.
        /// </summary>
        public static void ConvertOrderToInvoice(ref OrderVO order)
        {
            if (order == null)
                throw new Exception("the Order is Null");
            if (order.Status == OrderVO.Statuses.Delivered)
                throw new Exception("the Order is Completed");
            if (order.OrderItems.Count == 0)
                throw new Exception("the Order Items.Count = 0");
            AppHelper.Orders = new List<OrderVO>();
            AppHelper.Orders.Add(order);
        }

        /// <summary>
        /// Applies only when the invoice has linked delivery or goods receipt notes. It locks the
        /// code, name, quantity and unit columns and disables the type and customer controls.
        /// Controls.Find searches all child controls, and indexing [0] requires the form to contain
        /// controls with both names.
        /// </summary>
        public static void SetReadOnlyColumnsForImportedNote(ref GridView gridViewInvoice, InvoiceVO invoice,AppServer.BaseForm.AppFormBase form)
        {
            if (IsImportedFrom_DeliveryNote_GoodsReceiptNote(invoice))
            {
                gridViewInvoice.Columns["Item.CodeDisplay"].OptionsColumn.AllowEdit = false;
                gridViewInvoice.Columns["Item.Name"].OptionsColumn.AllowEdit = false;
                gridViewInvoice.Columns["Quantity"].OptionsColumn.AllowEdit = false;
                gridViewInvoice.Columns["Unit.Id"].OptionsColumn.AllowEdit = false;
                form.Controls.Find("cbType",true)[0].Enabled = false;
                form.Controls.Find("stbCustomer", true)[0].Enabled = false;
            }
        }
        /// <summary>
        /// One flag drives every control, and the default of false makes the invoice read-only.
        /// btnSave, btnDelete and btnPost must exist on the toolbar; btnPrint is optional and
        /// checked first.
        /// </summary>
        public static void SetInvoiceReadOnly(ref GridView gridViewInvoice, ref WinToolStripItm tsInvoice, ref PanelControl panelControl1, ref WinTextBox tbInvoiceDiscount,bool isEnabled=false)
        {
            gridViewInvoice.OptionsBehavior.Editable = isEnabled;
            panelControl1.Enabled = isEnabled;
            tbInvoiceDiscount.Enabled = isEnabled;
            tsInvoice.Items["btnSave"].Enabled = isEnabled;
            tsInvoice.Items["btnDelete"].Enabled = isEnabled;
            if (tsInvoice.Items.ContainsKey("btnPrint"))
                tsInvoice.Items["btnPrint"].Enabled = isEnabled;
            tsInvoice.Items["btnPost"].Enabled = isEnabled;
            gridViewInvoice.OptionsBehavior.Editable = isEnabled;
        }
        /// <summary>
        /// Disables editing on every column except cost center, store, note and quantity; those
        /// four keep whatever setting they already had.
        /// </summary>
        public static void SetReadOnlyColumnsForReturnInvoice(ref GridView gridViewInvoice)
        {
            for (int i = 0; i < gridViewInvoice.Columns.Count; i++)
            {
                if (!gridViewInvoice.Columns[i].FieldName.Equals("CostCenter.Id") &&
                    !gridViewInvoice.Columns[i].FieldName.Equals("Store.Id") &&
                    !gridViewInvoice.Columns[i].FieldName.Equals("Note") &&
                    !gridViewInvoice.Columns[i].FieldName.Equals("Quantity")
                    )
                    gridViewInvoice.Columns[i].OptionsColumn.AllowEdit = false;
            }
        }
        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, this is true when either collection exists and
        /// is non-empty.
        /// </summary>
        public static bool IsImportedFrom_DeliveryNote_GoodsReceiptNote(InvoiceVO invoice)
        {
            if (invoice.DeliveryNotes != null && invoice.DeliveryNotes.Count > 0 || invoice.GoodsReceiptNote != null && invoice.GoodsReceiptNote.Count > 0)
                return true;
            return false;
        }
    }
}
