/*
 * Static helpers that tie an invoice's data objects to DevExpress grids and editors on the invoice
 * forms. They fill header editors from an InvoiceVO, build the column sets for the item,
 * raw-material, return, selection and list grids, and react to cell edits by recomputing prices,
 * discounts, tax, subscription dates and manufacturing quantities. Most methods take the form's
 * GridView by ref and cast its DataSource to an IList of row objects, indexed by row handle, so
 * grid rows and list positions have to stay aligned. Dialogs hand back the user's choice through
 * the static AppHelper.Obj, AppHelper.Code and AppHelper.Orders, which each caller reads right
 * after the dialog closes. Item insertion, rounding and balance checks are passed on to
 * AppInvoiceHelper and to the FDM objects passed in.
 */
using AccountsProj.PointOfSale;
using AccountsProj.Orders;
using AppServer;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Translataion;
using AppServer.XtraGrid;
using Data;
using Data.CommonMethods;
using Data.VO;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Construction;
using Data.VO.Maintenance;
using Data.VO.RealEstate;
using Data.VO.Settings;
using Data.VO.Store;
using Data.VO.Store.Manufacturing;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using FDM;
using FDM.Maintenance;
using FDM.RealEstate;
using FDM.Store;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WinControls;
using WinControls.XtraGrid;

namespace AccountsProj.Common
{
    /// <summary>
    /// Has no fields of its own. Every member is static and works only on the arguments it receives
    /// and on the static AppHelper values, so callers can use it from any invoice form without
    /// creating an instance.
    /// </summary>
    public class InvoiceHelper
    {
        /// <summary>
        /// Fills the invoice header from invoice: type and currency lists (currencies from slot 8
        /// of invoiceObjectList), codes, dates, customer, accounts, branch, cost center,
        /// representative, shipping address, store, last follow-up status and the footer totals.
        /// cbTypeSkip is raised while the type is set, so the type handler does not react.
        /// </summary>
        public static void InvoiceHeaderBeginEdit(ref InvoiceVO invoice, ref WinComboBox cbCurrency, ref WinComboBox cbType,
            ref WinSelectionTextbox stbCustomer, ref WinTextBox tbBookNumber, ref WinTextBox tbCurrencyEquivalent, ref WinTextBox tbDocument,
            ref WinSelectionTextbox stbBranch, ref WinSelectionTextbox stbFollowUp, ref WinTextBox tbInvoiceCode, ref WinTextBox tbNote,
            ref WinTextBox tbSpecialNumber, ref WinDateTime dtInvoiceDate, ref WinDateTime dtDueDate, ref WinSelectionTextbox stbShippingAddress,
            ref WinTextBox tbInvoiceTotalGross, ref WinTextBox tbInvoiceDiscount, ref decimal totalDiscount,
            ref WinTextBox tbInvoiceTotalNet, ref WinSelectionTextbox stbCostCenter,
            ref WinSelectionTextbox stbAccountCredit, ref WinSelectionTextbox stbAccountDebit, ref WinSelectionTextbox stbDiscountAcc, ref WinSelectionTextbox stbRepresentative,
            ref WinLookUpEdit cbStore, InvoiceFDM fdm, System.Collections.ArrayList invoiceObjectList, ref bool cbTypeSkip)
        {
            // The flag is raised before SelectedValue is assigned, so the caller's type-changed
            // handler can tell that this change comes from code. The method leaves the flag set,
            // so clearing it is up to the caller once loading is done.
            cbTypeSkip = true;
            // The combo has to be filled with the InvoiceTypes values first. Otherwise the
            // SelectedValue assignment below would have nothing to match invoice.Type against.
            cbType.EnumDataSource = typeof(InvoiceVO.InvoiceTypes);
            cbType.SelectedValue = invoice.Type;

            // DisplayMember and ValueMember are set before DataSource, so the binding shows each
            // currency's Name and stores its Id from the start. The Id is then what SelectedValue
            // is matched against.
            cbCurrency.DisplayMember = "Name";
            cbCurrency.ValueMember = "Id";
            // Slot 8 is used only when the list has at least nine entries and that entry really is
            // an IList<CurrencyVO>. ToList then binds a new list built from those currencies. In
            // every other case, including a null list, the currencies are loaded through
            // fdm.GetCurrencies.
            cbCurrency.DataSource = invoiceObjectList != null && invoiceObjectList.Count > 8 && invoiceObjectList[8] is IList<CurrencyVO>
                ? ((IList<CurrencyVO>)invoiceObjectList[8]).ToList()
                : fdm.GetCurrencies(true, false);
            // When the invoice has no currency, the combo keeps whatever selection the binding
            // gave it. The equivalent text below is still written either way.
            if (invoice.Currency != null)
                cbCurrency.SelectedValue = invoice.Currency.Id;
            tbCurrencyEquivalent.Text = invoice.CurrencyEquivalent.ToString();

            tbInvoiceCode.Text = invoice.Code;
            tbBookNumber.Text = invoice.BookNumber;
            tbDocument.Text = invoice.Document;
            tbNote.Text = invoice.Note;
            tbSpecialNumber.Text = invoice.SpecialNumber;
            dtInvoiceDate.Value = invoice.InvoiceDate;
            dtDueDate.Value = invoice.DueDate;

            // A linked customer/supplier record wins. Only when there is none does the free-text
            // ClientName stored on the invoice appear in the box.
            stbCustomer.Text = invoice.CustomerSupplier != null ? invoice.CustomerSupplier.Name : invoice.ClientName;
            stbShippingAddress.Text = invoice.ShippingAddress?.Name;
            // Each linked record is shown as "Code : Name", for example "101 : Main". A missing
            // record gives an empty box rather than a stray separator.
            stbBranch.Text = invoice.Branch != null ? invoice.Branch.Code + " : " + invoice.Branch.Name : "";
            stbCostCenter.Text = invoice.CostCenter != null ? invoice.CostCenter.Code + " : " + invoice.CostCenter.Name : "";
            stbRepresentative.Text = invoice.Representative != null ? invoice.Representative.Code + " : " + invoice.Representative.Name : "";
            stbAccountCredit.Text = invoice.AccountCredit != null ? invoice.AccountCredit.Code + " : " + invoice.AccountCredit.Name : "";
            stbAccountDebit.Text = invoice.AccountDebit != null ? invoice.AccountDebit.Code + " : " + invoice.AccountDebit.Name : "";
            stbDiscountAcc.Text = invoice.AccountDiscount != null ? invoice.AccountDiscount.Code + " : " + invoice.AccountDiscount.Name : "";
            // Only the newest follow-up is shown, taken as the last list entry. With three
            // follow-ups the third one's Status text is displayed. A null or empty list shows
            // nothing.
            stbFollowUp.Text = invoice.Followups != null && invoice.Followups.Count > 0
                ? invoice.Followups[invoice.Followups.Count - 1].Status.ToString() : "";

            // The store lookup is set by Id. A null store leaves the lookup's current value in
            // place.
            if (invoice.Store != null)
                cbStore.EditValue = invoice.Store.Id;

            // The money amount of the discount is passed back through the ref argument so the form
            // keeps it apart from the text shown in the box.
            totalDiscount = invoice.DiscountedMoney;
            // The box prefers the discount text as it was stored on the invoice. Only when that
            // text is null or empty does it fall back to the DiscountedMoney amount.
            tbInvoiceDiscount.Text = string.IsNullOrEmpty(invoice.Discount) ? invoice.DiscountedMoney.ToString() : invoice.Discount;
            // The gross and net totals are read from the invoice's own properties, so the footer
            // matches whatever those properties compute at this moment.
            tbInvoiceTotalGross.Text = invoice.TotalGross.ToString();
            tbInvoiceTotalNet.Text = invoice.InvoiceTotalNet.ToString();
        }

        /// <summary>
        /// Puts store on every item row of the invoice grid (AppInvoiceHelper does the work).
        /// </summary>
        public static void ApplayStoreOnInvoiceItem(ref GridView gridViewInvoice, StoreVO store)
        {
            // Only forwards the call. The view is passed on by ref, so any reassignment made by
            // AppInvoiceHelper reaches the caller.
            AppInvoiceHelper.ApplayStoreOnInvoiceItem(ref gridViewInvoice, store);
        }

        /// <summary>
        /// Lets the user pick a customer as the subscriber of the focused row's subscription. The
        /// cell's current editing text is put into AppHelper.Code before the customer dialog opens,
        /// and the choice is read back from AppHelper.Obj.
        /// </summary>
        public static void CustomerInsert(ref GridView gridViewInvoice)
        {
            AppHelper.Code = Convert.ToString(gridViewInvoice.EditingValue);
            frmAccountingShow frm = new frmAccountingShow(frmAccountingShow.Kinds.Customer);
            frm.ShowDialog();
            // A row without a subscription object has nowhere to store a subscriber, so the choice
            // made in the dialog is dropped.
            if (((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle].InvoiceItemSubscription is null)
                return;

            ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle].InvoiceItemSubscription.Subscriber = AppHelper.Obj as CustomerSupplierVO;
            // Commits the changed row object to the grid. If the dialog returned something other
            // than a CustomerSupplierVO, the subscriber was set to null above.
            gridViewInvoice.UpdateCurrentRow();
        }

        /// <summary>
        /// Builds the columns of a read-only report of raw materials per parent item. visibleIndex
        /// is a byte counter that starts at 1 and grows by one per column, so the columns appear in
        /// the order they are added.
        /// </summary>
        public static void createItemRawReportGrid(ref GridView gvItemRawReport)
        {
            byte visibleIndex = 1;
            GridColumn column;

            // Cell merging is switched on for the whole view, and each column then opts in or out.
            // Merged columns collapse runs of equal values into one tall cell.
            gvItemRawReport.OptionsView.AllowCellMerge = true;

            // Item
            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "ItemParent.ItemGroup.Name", FieldName = "ItemParent.ItemGroup.Name", Caption = HelperName.MainGroupItem };
            column.OptionsColumn.AllowMerge = DefaultBoolean.True;
            gvItemRawReport.Columns.Add(column);

            // The column Name differs from its FieldName: the data comes from CodeDisplay, while
            // code that looks the column up by name must use "ItemParent.Code". Parent code,
            // parent name and Total are not merged, so every row keeps its own cell.
            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "ItemParent.Code", FieldName = "ItemParent.CodeDisplay", Caption = HelperName.Main + " " + HelperName.ItemCode };
            column.OptionsColumn.AllowMerge = DefaultBoolean.False;
            gvItemRawReport.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "ItemParent.Name", FieldName = "ItemParent.Name", Caption = HelperName.Main + " " + HelperName.ItemName };
            column.OptionsColumn.AllowMerge = DefaultBoolean.False;
            gvItemRawReport.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "Code", FieldName = "Item.CodeDisplay", Caption = HelperName.Raw + " " + HelperName.ItemCode };
            column.OptionsColumn.AllowMerge = DefaultBoolean.True;
            gvItemRawReport.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "Name", FieldName = "Item.Name", Caption = HelperName.Raw + " " + HelperName.ItemName };
            column.OptionsColumn.AllowMerge = DefaultBoolean.True;
            gvItemRawReport.Columns.Add(column);

            // Quantity and the price and total columns below use the shared display format that
            // hides zero values and still shows negatives.
            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "Quantity", FieldName = "Quantity", Caption = HelperName.Raw + " " + HelperName.Quantity };
            column.AddDisplayFormat_HideZeroShowNegative();
            column.OptionsColumn.AllowMerge = DefaultBoolean.True;
            gvItemRawReport.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "Unit", FieldName = "Unit.Name", Caption = HelperName.Raw + " " + HelperName.UnitName };
            column.OptionsColumn.AllowMerge = DefaultBoolean.True;
            gvItemRawReport.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "ItemPrice", FieldName = "ItemPrice", Caption = HelperName.PriceName };
            column.AddDisplayFormat_HideZeroShowNegative();
            column.OptionsColumn.AllowMerge = DefaultBoolean.True;
            gvItemRawReport.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "Total", FieldName = "Total", Caption = HelperName.Total };
            column.AddDisplayFormat_HideZeroShowNegative();
            // Total is the only column given a sum both in the footer and in each group row, so
            // grouping by parent item shows each parent's raw-material cost.
            column.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum,ref gvItemRawReport);
            column.AddGroupSummary(DevExpress.Data.SummaryItemType.Sum, ref gvItemRawReport);
            column.OptionsColumn.AllowMerge = DefaultBoolean.False;
            gvItemRawReport.Columns.Add(column);

            // The price policy, stage, store, colour and size columns are merged, so consecutive
            // rows sharing the same value show it once.
            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "PricePolicy", FieldName = "PricePolicy", Caption = HelperName.PricePolicy };
            column.OptionsColumn.AllowMerge = DefaultBoolean.True;
            gvItemRawReport.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "Stage", FieldName = "Stage.Name", Caption = HelperName.Stage };
            column.OptionsColumn.AllowMerge = DefaultBoolean.True;
            gvItemRawReport.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "Store", FieldName = "Store.Name", Caption = HelperName.Store };
            column.OptionsColumn.AllowMerge = DefaultBoolean.True;
            gvItemRawReport.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "ItemColor", FieldName = "ItemColor.Name", Caption = HelperName.ItemColorName };
            column.OptionsColumn.AllowMerge = DefaultBoolean.True;
            gvItemRawReport.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "ItemSize", FieldName = "ItemSize.Name", Caption = HelperName.ItemSizeName };
            column.OptionsColumn.AllowMerge = DefaultBoolean.True;
            gvItemRawReport.Columns.Add(column);

            gvItemRawReport.ReportSetting(true, false);
        }

        /// <summary>
        /// Builds the grid used when linking returns to invoices. The row type depends on the
        /// invoice kind: a sales or purchase invoice lists its items, while a return invoice lists
        /// whole invoices.
        /// </summary>
        public static void createInvoiceReturn(ref GridView gvInvoiceReturn, InvoiceVO invoice)
        {
            // A null invoice builds nothing. A view that already has columns is left alone, so
            // repeated calls never add duplicate columns.
            if (invoice == null || gvInvoiceReturn.Columns.Count > 0)// موجودة مسبقا
                return;

            // This first GridColumn is replaced before it is ever added. Each branch creates its
            // own columns.
            GridColumn column = new GridColumn();
            int visibleIndex = 1;
            // For a sales or purchase invoice, each row is an invoice item. The Item.* fields
            // describe the line and the Invoice.* fields describe its parent invoice. The
            // parent-invoice columns cannot be edited.
            if (invoice.Kind == InvoiceVO.Kinds.Sales || invoice.Kind == InvoiceVO.Kinds.Purchase)
            {
                column = new GridColumn { VisibleIndex = visibleIndex++, Name = "Code", FieldName = "Item.CodeDisplay", Caption = HelperName.ItemCode };
                gvInvoiceReturn.Columns.Add(column);

                column = new GridColumn { VisibleIndex = visibleIndex++, Name = "Name", FieldName = "Item.Name", Caption = HelperName.ItemName };
                gvInvoiceReturn.Columns.Add(column);

                column = new GridColumn { VisibleIndex = visibleIndex++, Name = "Quantity", FieldName = "Quantity", Caption = HelperName.Quantity };
                column.AddDisplayFormat_HideZeroShowNegative();
                gvInvoiceReturn.Columns.Add(column);

                column = new GridColumn { VisibleIndex = visibleIndex++, Name = "ItemPrice", FieldName = "ItemPrice", Caption = HelperName.PriceName };
                column.AddDisplayFormat_HideZeroShowNegative();
                gvInvoiceReturn.Columns.Add(column);

                column = new GridColumn { VisibleIndex = visibleIndex++, Name = "Total", FieldName = "Total", Caption = HelperName.Total };
                column.AddDisplayFormat_HideZeroShowNegative();
                gvInvoiceReturn.Columns.Add(column);

                column = new GridColumn { VisibleIndex = visibleIndex++, Name = "Invoice.CustomerName", FieldName = "Invoice.CustomerSupplier.Name", Caption = HelperName.Client };
                column.OptionsColumn.AllowEdit = false;
                gvInvoiceReturn.Columns.Add(column);

                column = new GridColumn { VisibleIndex = visibleIndex++, Name = "Invoice.Code", FieldName = "Invoice.Code", Caption = HelperName.InvoiceCode };
                column.OptionsColumn.AllowEdit = false;
                gvInvoiceReturn.Columns.Add(column);

                column = new GridColumn { VisibleIndex = visibleIndex++, Name = "Invoice.SpecialNumber", FieldName = "Invoice.SpecialNumber", Caption = HelperName.SpecialNumber };
                column.OptionsColumn.AllowEdit = false;
                gvInvoiceReturn.Columns.Add(column);

                column = new GridColumn { VisibleIndex = visibleIndex++, Name = "Invoice.InvoiceDate", FieldName = "Invoice.InvoiceDate", Caption = HelperName.Date };
                column.OptionsColumn.AllowEdit = false;
                gvInvoiceReturn.Columns.Add(column);

                column = new GridColumn { VisibleIndex = visibleIndex++, Name = "Invoice.InvoiceTotal", FieldName = "Invoice.InvoiceTotal", Caption = HelperName.Total };
                column.AddDisplayFormat_HideZeroShowNegative();
                column.OptionsColumn.AllowEdit = false;
                gvInvoiceReturn.Columns.Add(column);
            }
            else if (invoice.Kind == InvoiceVO.Kinds.SalesReturn || invoice.Kind == InvoiceVO.Kinds.PurchaseReturn)
            {
                column = new GridColumn { VisibleIndex = visibleIndex++, Name = "Code", FieldName = "Code", Caption = HelperName.InvoiceCode };
                gvInvoiceReturn.Columns.Add(column);

                column = new GridColumn { VisibleIndex = visibleIndex++, Name = "SpecialNumber", FieldName = "SpecialNumber", Caption = HelperName.SpecialNumber };
                gvInvoiceReturn.Columns.Add(column);

                column = new GridColumn { VisibleIndex = visibleIndex++, Name = "InvoiceDate", FieldName = "InvoiceDate", Caption = HelperName.Date };
                column.OptionsColumn.AllowEdit = false;
                gvInvoiceReturn.Columns.Add(column);

                column = new GridColumn { VisibleIndex = visibleIndex++, Name = "CustomerName", FieldName = "CustomerSupplier.Name", Caption = HelperName.Client };
                column.OptionsColumn.AllowEdit = false;
                gvInvoiceReturn.Columns.Add(column);

                column = new GridColumn { VisibleIndex = visibleIndex++, Name = "InvoiceTotal", FieldName = "InvoiceTotal", Caption = HelperName.Total };
                column.AddDisplayFormat_HideZeroShowNegative();
                column.OptionsColumn.AllowEdit = false;
                gvInvoiceReturn.Columns.Add(column);
            }

            // The auto-filter row lets the user type filters above each column to find the source
            // invoice or item.
            gvInvoiceReturn.OptionsView.ShowAutoFilterRow = true;
            gvInvoiceReturn.ReportSetting(true, false);
        }

        /// <summary>
        /// Builds the grid of a selection dialog for invoices. The IsSelected check-box column is
        /// always added, but it is visible only in multi-select mode. In single-select mode the
        /// focused row is the choice.
        /// </summary>
        public static void createInvoiceSelect(ref GridView gvInvoiceSelect, bool isMultiSelect)
        {
            GridColumn column = new GridColumn { VisibleIndex = 1, Name = "IsSelected", FieldName = "IsSelected" };
            RepositoryItemCheckEdit ric = new RepositoryItemCheckEdit();
            column.ColumnEdit = ric;
            column.Caption = HelperName.Select;
            column.Visible = isMultiSelect;
            gvInvoiceSelect.Columns.Add(column);

            // The descriptive columns cannot be edited, so a click on them only moves focus and
            // never changes invoice data.
            column = new GridColumn { VisibleIndex = 2, Name = "CustomerName", FieldName = "CustomerSupplier.Name", Caption = HelperName.Client };
            column.OptionsColumn.AllowEdit = false;
            gvInvoiceSelect.Columns.Add(column);

            column = new GridColumn { VisibleIndex = 2, Name = "Code", FieldName = "Code", Caption = HelperName.Code };
            column.OptionsColumn.AllowEdit = false;
            gvInvoiceSelect.Columns.Add(column);

            column = new GridColumn { VisibleIndex = 2, Name = "SpecialNumber", FieldName = "SpecialNumber", Caption = HelperName.SpecialNumber };
            column.OptionsColumn.AllowEdit = false;
            gvInvoiceSelect.Columns.Add(column);

            column = new GridColumn { VisibleIndex = 3, Name = "InvoiceDate", FieldName = "InvoiceDate", Caption = HelperName.Date };
            column.OptionsColumn.AllowEdit = false;
            gvInvoiceSelect.Columns.Add(column);
  
            column = new GridColumn { VisibleIndex = 5, Name = "InvoiceTotal", FieldName = "InvoiceTotal", Caption = HelperName.Total };
            column.AddDisplayFormat_HideZeroShowNegative();
            column.OptionsColumn.AllowEdit = false;
            gvInvoiceSelect.Columns.Add(column);

            gvInvoiceSelect.OptionsView.ShowAutoFilterRow = true;
        }

        /// <summary>
        /// Computes the VAT on the contracting retention and advance, stores it on the invoice and
        /// returns it as text for the editor. An empty percentage counts as zero.
        /// </summary>
        internal static string ContractingVatAmount_Calculation(ref InvoiceVO invoice, string contractingVatPercentage)
        {
            if (string.IsNullOrEmpty(contractingVatPercentage))
                contractingVatPercentage = "0";

            // The percentage is parsed from text, so non-numeric text makes Convert.ToDecimal
            // throw. Example: retention 1000, advance 500 and "15" give 1500 × 0.15 = 225.
            invoice.ContractingVatAmount = (invoice.ContractingRetention + invoice.ContractingAdvance) * (Convert.ToDecimal(contractingVatPercentage) / 100);
            return invoice.ContractingVatAmount.ConvertToString();
        }

        /// <summary>
        /// Recomputes the invoice totals from its rows and writes the footer boxes of the standard
        /// invoice form. Nothing happens if the invoice or the grid's data source is null.
        /// </summary>
        public static void FooterCalculation(ref InvoiceVO invoice, GridView gridViewInvoice
            , ref WinTextBox tbInvoiceDiscount, ref WinTextBox tbInvoiceTotalGross, ref WinTextBox tbInvoiceTotalNet
            , ref WinTextBox tbInvoiceTaxTotal, ref WinTextBox tbContractingAmount)
        {
            if (invoice == null || gridViewInvoice.DataSource == null)
                return;

            // InvoiceTotal is summed over invoice.InvoiceItems, but the discount is summed over
            // the grid's data source. The two sums agree only while both hold the same rows.
            invoice.InvoiceTotal = invoice.InvoiceItems.Sum(o => o.Total);
            invoice.DiscountedMoney = ((IList<InvoiceItemVO>)gridViewInvoice.DataSource).Sum(o => o.DiscountedMoney);
            // The boxes are filled only after both sums are stored, so the gross, net, tax and
            // contracting properties read here see the updated totals.
            tbInvoiceDiscount.Text = invoice.DiscountedMoney.ConvertToString();
            tbInvoiceTotalGross.Text = invoice.TotalGross.ConvertToString();
            tbInvoiceTotalNet.Text = invoice.InvoiceTotalNet.ConvertToString();
            tbInvoiceTaxTotal.Text = invoice.InvoiceTaxTotal.ConvertToString();
            tbContractingAmount.Text = invoice.ContractingAmount.ConvertToString();
        }

        /// <summary>
        /// The touch point-of-sale form's version of the footer calculation, which also shows the
        /// change due to the customer.
        /// </summary>
        public static void FooterCalculationPOSTouch(ref InvoiceVO invoice, GridView gvInvoice, ref DevExpress.XtraEditors.TextEdit tbDiscount
            , ref DevExpress.XtraEditors.TextEdit tbInvoiceTotalGross, ref WinTextBox tbTotal, ref DevExpress.XtraEditors.TextEdit tbInvoiceTotalNet
            , ref DevExpress.XtraEditors.TextEdit tbInvoiceTaxTotal, ref WinTextBox tbLastChange)
        {
            if (invoice == null)
                return;

            // The invoice's item list is first replaced by the grid's list, so both sums below and
            // the later calculations read the same rows. Unlike FooterCalculation, there is no
            // null check on the data source here.
            invoice.InvoiceItems = (IList<InvoiceItemVO>)gvInvoice.DataSource;
            invoice.InvoiceTotal = invoice.InvoiceItems.Sum(o => o.Total);
            invoice.DiscountedMoney = ((IList<InvoiceItemVO>)gvInvoice.DataSource).Sum(o => o.DiscountedMoney);
            tbDiscount.Text = invoice.DiscountedMoney.ConvertToString();
            tbInvoiceTotalGross.Text = invoice.TotalGross.ConvertToString();
            // The chained assignment writes the same net total into both the total box and the net
            // box.
            tbTotal.Text = tbInvoiceTotalNet.Text = invoice.InvoiceTotalNet.ConvertToString();
            tbInvoiceTaxTotal.Text = invoice.InvoiceTaxTotal.ConvertToString();
            // The change amount is read after the totals are updated, so it reflects the new net
            // total.
            tbLastChange.Text = invoice.CustomerCashChange.ConvertToString();
        }

        /// <summary>
        /// Builds the editable raw-material grid of an item. It wires each lookup column to a
        /// handler that writes the chosen object straight into the focused ItemRawVO row. The
        /// passed unitLookUp repository item is configured here so that the caller keeps a
        /// reference to it.
        /// </summary>
        internal static void createItemRowGrid(ref GridView gvItemRaw, ref RepositoryItemLookUpEdit unitLookUp, ItemFDM fdm)
        {
            // A view that already holds more than one column counts as built, so a second call
            // adds no columns and no extra event handlers.
            if (gvItemRaw.Columns.Count > 1)
                return;

            byte visibleIndex = 1;
            // The manufacturing settings are read once. Their fraction counts decide how many
            // decimals the quantity, price and total columns show.
            var manufacturingSetting = fdm.GetManufacturingSetting();
            GridColumn column = new GridColumn { VisibleIndex = visibleIndex++, Name = "Code", FieldName = "Item.CodeDisplay", Caption = HelperName.ItemCode };
            gvItemRaw.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "Name", FieldName = "Item.Name", Caption = HelperName.ItemName };
            gvItemRaw.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "Quantity", FieldName = "Quantity", Caption = HelperName.Quantity };
            // A QuantityFraction above zero gives that many decimals, for example 3 shows 1.250.
            // Zero or less uses the default format.
            if (manufacturingSetting.QuantityFraction > 0)
                column.AddDisplayFormat_HideZeroShowNegative(manufacturingSetting.QuantityFraction);
            else
                column.AddDisplayFormat_HideZeroShowNegative();
            column.AddFooterSummary(summaryItemType: DevExpress.Data.SummaryItemType.Sum, gridView: ref gvItemRaw);
            gvItemRaw.Columns.Add(column);

            // The column binds to Unit.Id while the lookup shows the unit Name. Choosing a unit
            // changes the Id, and the handler then replaces the whole Unit object.
            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "Unit", FieldName = "Unit.Id", Caption = HelperName.UnitName };
            unitLookUp.DataSource = fdm.GetUnitAll();
            unitLookUp.Name = "unitLookUp";
            unitLookUp.DisplayMember = "Name";
            unitLookUp.ValueMember = "Id";
            unitLookUp.Columns.Add(new LookUpColumnInfo("Code", 0, HelperName.Code));
            unitLookUp.Columns.Add(new LookUpColumnInfo("Name", 0, HelperName.Name));
            unitLookUp.NullText = string.Empty;
            column.ColumnEdit = unitLookUp;
            // A lambda cannot capture a ref parameter, so the view is copied into a local that the
            // handler closes over. The local points at the same GridView object.
            GridView view = gvItemRaw;
            unitLookUp.EditValueChanged += (sender, e) => unitLookUp_EditValueChanged(sender, e, ref view);
            // Index 1 is the Name column added above (Code is 0), so typing in the lookup searches
            // by name.
            unitLookUp.AutoSearchColumnIndex = 1;
            gvItemRaw.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "ConversionRate", FieldName = "ConversionRate", Caption = HelperName.ConversionRate };
            column.AddDisplayFormat_HideZeroShowNegative();
            column.AddFooterSummary(summaryItemType: DevExpress.Data.SummaryItemType.Sum, gridView: ref gvItemRaw);
            gvItemRaw.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "ItemPrice", FieldName = "ItemPrice", Caption = HelperName.PriceName };
            if (manufacturingSetting.ItemPriceFraction > 0)
                column.AddDisplayFormat_HideZeroShowNegative(manufacturingSetting.ItemPriceFraction);
            else
                column.AddDisplayFormat_HideZeroShowNegative();
            column.AddFooterSummary(summaryItemType: DevExpress.Data.SummaryItemType.Sum, gridView: ref gvItemRaw);
            gvItemRaw.Columns.Add(column);

            //Store
            RepositoryItemLookUpEdit storeLookUp = new RepositoryItemLookUpEdit();
            // The store column binds to Store.Id and offers every store of kind Store, without
            // filtering by branch.
            column = new GridColumn { VisibleIndex = visibleIndex++, Caption = HelperName.Store, Name = "Store", FieldName = "Store.Id" };
            storeLookUp.Name = "storeLookUp";
            storeLookUp.DisplayMember = "Name";
            storeLookUp.ValueMember = "Id";
            storeLookUp.Columns.Add(new LookUpColumnInfo("Code", 0, HelperName.Code));
            storeLookUp.Columns.Add(new LookUpColumnInfo("Name", 0, HelperName.Name));
            storeLookUp.NullText = string.Empty;
            var store = fdm.GetStoreAll(StoreVO.Kinds.Store);
            storeLookUp.DataSource = store;
            column.ColumnEdit = storeLookUp;
            // One local copy of the view is captured by all the remaining handlers: store, price
            // policy, stage, colour and size.
            GridView viewStage = gvItemRaw;
            storeLookUp.EditValueChanged += (sender, e) => storeLookUp_EditValueChanged(sender, e, ref viewStage);
            storeLookUp.AutoSearchColumnIndex = 1;
            gvItemRaw.Columns.Add(column);

            //price Policy
            WinRepositoryItemLookUpEdit pricePolicyLookUp = new WinRepositoryItemLookUpEdit();
            // The price policy lookup is filled from the ItemRawVO.PricePolicies enum values
            // rather than from data.
            pricePolicyLookUp.DataSourceEnum(typeof(ItemRawVO.PricePolicies));
            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "PricePolicy", FieldName = "PricePolicy", Caption = HelperName.PricePolicy };
            column.ColumnEdit = pricePolicyLookUp;
            pricePolicyLookUp.EditValueChanged += (sender, e) => winRepositoryItemLookUpEdit_EditValueChanged(sender, e, ref viewStage);
            gvItemRaw.Columns.Add(column);

            // Total shows the same number of decimals as the price, as set by ItemPriceFraction.
            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "Total", FieldName = "Total", Caption = HelperName.Total };
            if (manufacturingSetting.ItemPriceFraction > 0)
                column.AddDisplayFormat_HideZeroShowNegative(manufacturingSetting.ItemPriceFraction);
            else
                column.AddDisplayFormat_HideZeroShowNegative();
            column.AddFooterSummary(summaryItemType: DevExpress.Data.SummaryItemType.Sum, gridView: ref gvItemRaw);
            gvItemRaw.Columns.Add(column);

            //Stage
            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "Stage", FieldName = "Stage.Id", Caption = HelperName.Stage };
            RepositoryItemLookUpEdit unitLookUpStage = new RepositoryItemLookUpEdit();
            var lstStage = fdm.GetManufacturingStageAll();
            // A new, empty ManufacturingStageVO is placed at the top of the stage list, so the
            // lookup offers an entry that is not a real stage.
            lstStage.Insert(0, new ManufacturingStageVO());
            unitLookUpStage.DataSource = lstStage;
            unitLookUpStage.Name = "unitLookUpStage";
            unitLookUpStage.DisplayMember = "Name";
            unitLookUpStage.ValueMember = "Id";
            unitLookUpStage.Columns.Add(new LookUpColumnInfo("Code", 0, HelperName.Code));
            unitLookUpStage.Columns.Add(new LookUpColumnInfo("Name", 0, HelperName.Name));
            unitLookUpStage.NullText = string.Empty;
            column.ColumnEdit = unitLookUpStage;
            unitLookUpStage.EditValueChanged += (sender, e) => unitLookUpStage_EditValueChanged(sender, e, ref viewStage);
            unitLookUpStage.AutoSearchColumnIndex = 1;
            gvItemRaw.Columns.Add(column);

            // ItemColor
            RepositoryItemLookUpEdit colorLookUp = new RepositoryItemLookUpEdit();
            column = new GridColumn { VisibleIndex = visibleIndex++, Caption = HelperName.ItemColorName, Name = "ItemColor", FieldName = "ItemColor.Id" };
            colorLookUp.Name = "colorLookUp";
            colorLookUp.DisplayMember = "Name";
            colorLookUp.ValueMember = "Id";
            colorLookUp.Columns.Add(new LookUpColumnInfo("Code", 0, HelperName.Code));
            colorLookUp.Columns.Add(new LookUpColumnInfo("Name", 0, HelperName.Name));
            colorLookUp.NullText = string.Empty;
            // The colour and size lookups list the item attributes of the matching kind, loaded
            // once when the grid is built.
            var colors = fdm.GetItemAttribute(ItemAttributeVO.Kinds.Color);
            colorLookUp.DataSource = colors;
            column.ColumnEdit = colorLookUp;
            colorLookUp.EditValueChanged += (sender, e) => ColorLookUp_EditValueChanged(sender, e, ref viewStage);
            colorLookUp.AutoSearchColumnIndex = 1;
            gvItemRaw.Columns.Add(column);

            // ItemSize
            RepositoryItemLookUpEdit sizeLookUp = new RepositoryItemLookUpEdit();
            column = new GridColumn { VisibleIndex = visibleIndex++, Caption = HelperName.ItemSizeName, Name = "ItemSize", FieldName = "ItemSize.Id" };
            sizeLookUp.Name = "sizeLookUp";
            sizeLookUp.DisplayMember = "Name";
            sizeLookUp.ValueMember = "Id";
            sizeLookUp.Columns.Add(new LookUpColumnInfo("Code", 0, HelperName.Code));
            sizeLookUp.Columns.Add(new LookUpColumnInfo("Name", 0, HelperName.Name));
            sizeLookUp.NullText = string.Empty;
            var sizes = fdm.GetItemAttribute(ItemAttributeVO.Kinds.Size);
            sizeLookUp.DataSource = sizes;
            column.ColumnEdit = sizeLookUp;
            sizeLookUp.EditValueChanged += (sender, e) => sizeLookUp_EditValueChanged(sender, e, ref viewStage);
            sizeLookUp.AutoSearchColumnIndex = 1;
            gvItemRaw.Columns.Add(column);
        }


        /// <summary>
        /// Stores the chosen price policy on the focused raw row. RefreshData then redraws the grid
        /// so that values which depend on the policy are shown again.
        /// </summary>
        private static void winRepositoryItemLookUpEdit_EditValueChanged(object sender, EventArgs e, ref GridView viewStage)
        {
            // The sender is the in-place LookUpEdit that the grid creates from the repository
            // item, not the repository item itself. Its EditValue is the enum value that was
            // chosen.
            if (sender is LookUpEdit lookUp)
            {
                var pricePolicy = (ItemRawVO.PricePolicies)lookUp.EditValue;
                ((IList<ItemRawVO>)viewStage.DataSource)[viewStage.FocusedRowHandle].PricePolicy = pricePolicy;
                viewStage.RefreshData();
            }
        }

        /// <summary>
        /// Puts the chosen StoreVO on the focused raw row. The editor's EditValue holds the store
        /// Id as the lookup's value member.
        /// </summary>
        private static void storeLookUp_EditValueChanged(object sender, EventArgs e, ref GridView gvItemRow)
        {
            if (sender is LookUpEdit lookUp)
            {
                var itemId = new Guid((sender as LookUpEdit).EditValue.ToString());
                // The Id string is turned back into a Guid and matched against the editor's own
                // list. Single requires exactly one store with that Id there, and it throws
                // otherwise.
                var item = ((lookUp.Properties.DataSource) as IList<StoreVO>).Single(o => o.Id == new Guid((sender as LookUpEdit).EditValue.ToString()));
                ((IList<ItemRawVO>)gvItemRow.DataSource)[gvItemRow.FocusedRowHandle].Store = item;
            }
        }

        /// <summary>
        /// Same pattern as the store handler. The chosen size is looked up by Id in the editor's
        /// ItemAttributeVO list and stored on the focused raw row.
        /// </summary>
        private static void sizeLookUp_EditValueChanged(object sender, EventArgs e, ref GridView gvItemRow)
        {
            if (sender is LookUpEdit lookUp)
            {
                var itemId = new Guid((sender as LookUpEdit).EditValue.ToString());
                var item = ((lookUp.Properties.DataSource) as IList<ItemAttributeVO>).Single(o => o.Id == new Guid((sender as LookUpEdit).EditValue.ToString()));
                ((IList<ItemRawVO>)gvItemRow.DataSource)[gvItemRow.FocusedRowHandle].ItemSize = item;
            }
        }

        /// <summary>
        /// Same pattern as the store handler. The chosen colour is looked up by Id in the editor's
        /// ItemAttributeVO list and stored on the focused raw row.
        /// </summary>
        private static void ColorLookUp_EditValueChanged(object sender, EventArgs e, ref GridView gvItemRow)
        {
            if (sender is LookUpEdit lookUp)
            {
                var itemId = new Guid((sender as LookUpEdit).EditValue.ToString());
                var item = ((lookUp.Properties.DataSource) as IList<ItemAttributeVO>).Single(o => o.Id == new Guid((sender as LookUpEdit).EditValue.ToString()));
                ((IList<ItemRawVO>)gvItemRow.DataSource)[gvItemRow.FocusedRowHandle].ItemColor = item;
            }
        }

        /// <summary>
        /// Same pattern as the store handler. The chosen unit is resolved from the editor's list,
        /// read as ItemAttributeVO, and stored as the focused raw row's Unit.
        /// </summary>
        private static void unitLookUp_EditValueChanged(object sender, EventArgs e, ref GridView gvItemRow)
        {
            if (sender is LookUpEdit lookUp)
            {
                var itemId = new Guid((sender as LookUpEdit).EditValue.ToString());
                var item = ((lookUp.Properties.DataSource) as IList<ItemAttributeVO>).Single(o => o.Id == new Guid((sender as LookUpEdit).EditValue.ToString()));
                ((IList<ItemRawVO>)gvItemRow.DataSource)[gvItemRow.FocusedRowHandle].Unit = item;
            }
        }
        /// <summary>
        /// Same pattern as the store handler. The chosen stage is resolved from the editor's
        /// ManufacturingStageVO list, which includes the empty entry inserted when the grid was
        /// built.
        /// </summary>
        private static void unitLookUpStage_EditValueChanged(object sender, EventArgs e, ref GridView gvItemRow)
        {
            if (sender is LookUpEdit lookUp)
            {
                var itemId = new Guid((sender as LookUpEdit).EditValue.ToString());
                var item = (lookUp.Properties.DataSource as IList<ManufacturingStageVO>).Single(o => o.Id == new Guid((sender as LookUpEdit).EditValue.ToString()));
                ((IList<ItemRawVO>)gvItemRow.DataSource)[gvItemRow.FocusedRowHandle].Stage = item;
            }
        }

        /// <summary>
        /// Central cell-edit handler of the invoice item grid. It switches on the column Name, not
        /// its FieldName, and updates the row behind e.RowHandle through the grid's
        /// IList&lt;InvoiceItemVO&gt;. Some cases read gridViewInvoice.EditingValue for the value
        /// just typed.
        /// </summary>
        public static void gridViewInvoice_CellValueChanged(CellValueChangedEventArgs e, ref InvoiceVO invoice, ref GridView gridViewInvoice
            , InvoiceFDM fdm, InvoiceSettingsVO _invoiceSettings, TaxVO _taxDefualt, bool _isTaxable, StoreVO _mainStore, ItemVO itemSubscription, ManufacturingInvoiceVO manufacturingInvoice = null)
        {
            switch (e.Column.Name)
            {
                // Typing a code or name inserts or replaces the item at the focused row with price
                // 0 and quantity 1, using the main store, default tax and settings. An empty
                // editing value does nothing.
                case "InputCode":
                case "Name":
                case "Code":
                    if (gridViewInvoice.EditingValue is null) return;
                    bool insertItemSerialNumber = false;
                    AppInvoiceHelper.InsertItem(ref gridViewInvoice, ref invoice, ref insertItemSerialNumber
                        , gridViewInvoice.FocusedRowHandle, 0, 1, null, _mainStore, _taxDefualt, _isTaxable, _invoiceSettings, fdm);
                    break;
                // A changed discount text is turned into money by AppInvoiceHelper for that row.
                case "Discount":
                    AppInvoiceHelper.applayItemDiscount(ref gridViewInvoice, e.RowHandle, fdm);
                    break;
                // The percentage is resolved against the row's total excluding tax through
                // fdm.FormulaCalculation. The result is stored first as text in Discount and then
                // parsed again into DiscountedMoney, so both fields stay in step.
                case "DiscountPercentage":
                    var discountPercent = ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[e.RowHandle].DiscountPercentage;
                    var total = ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[e.RowHandle].TotalExcludeTax;
                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[e.RowHandle].Discount = Convert.ToString(fdm.FormulaCalculation(discountPercent, total, true));
                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[e.RowHandle].DiscountedMoney = Convert.ToDecimal(((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[e.RowHandle].Discount);
                    break;
                // A typed tax amount is turned back into a percentage of the row's net total
                // excluding tax. Text that does not parse counts as 0, because TryParse leaves
                // amount at zero.
                case "TaxAmount":
                    var baseNumber = ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[e.RowHandle].TotalNetExcludingTax;
                    decimal amount = 0;
                    decimal.TryParse(gridViewInvoice.EditingValue?.ToString(), out amount);
                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[e.RowHandle].PercentageTax = fdm.ConvertNumberToPercentage(amount, baseNumber);
                    break;
                case "Quantity":
                    // The quantity is rounded first, so the checks below and the manufacturing
                    // rows use the rounded value.
                    AppInvoiceHelper.QuantityRound(ref gridViewInvoice, e.RowHandle, invoice);
                    InvoiceItemVO rowValue = (InvoiceItemVO)gridViewInvoice.GetRow(gridViewInvoice.FocusedRowHandle);
                    // Special offers apply only to sales invoices and sales orders. They also
                    // require the global setting and the item's own flag. The offer rows are added
                    // starting at the row just below the focused one.
                    if (invoice.Kind == InvoiceVO.Kinds.Sales || invoice.Kind == InvoiceVO.Kinds.SalesOrder)
                    {
                        if (rowValue.Item != null && _invoiceSettings != null && _invoiceSettings.IsSpecialOfferEnable && rowValue.Item.IsSpecialOfferEnable)
                        {
                            var gvRowHandleSpecialOffer = gridViewInvoice.FocusedRowHandle + 1;
                            AppInvoiceHelper.AddSpecialItems(rowValue.Item, ref gridViewInvoice, rowValue.Item.ItemSpecialOffers, ref gvRowHandleSpecialOffer
                                                           , _mainStore, invoice.InvoiceProperty.IsQuantityCollect, _taxDefualt, _isTaxable
                                                           , _invoiceSettings.ShowSpecialOfferNotification);
                        }
                    }

                    // For a sales invoice, a failed stock balance check returns here and skips the
                    // manufacturing update below. The rounded quantity stays on the row.
                    if (invoice.Kind == InvoiceVO.Kinds.Sales)
                    {
                        if (AppInvoiceHelper.checkItemBalance(((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle]) == false)
                            return;
                    }

                    // In a manufacturing invoice, the sale rows linked to this purchase row are
                    // found by PurchaseItemRow. An unsaved row (empty Id) adds 1 to its sequence
                    // to match the ItemSequence + 1 written by addManufacturingSaleInvoice.
                    if (manufacturingInvoice != null)
                    {
                        var purchaseItemRow = rowValue.ItemSequence;
                        if (rowValue.Id == Guid.Empty)
                            purchaseItemRow++;
                        var salesRows = manufacturingInvoice.SaleInvoice.InvoiceItems.Where(o => o.PurchaseItemRow == purchaseItemRow);
                        foreach (var saleItem in salesRows)
                        {
                            var itemManufacturingOrderRaw = rowValue.Item.ItemRaws.FirstOrDefault(o => o.Item.Id == saleItem.Item.Id);
                            // Each linked raw-material quantity becomes the product quantity times
                            // the raw quantity per product, rounded to the sale invoice's quantity
                            // fraction. For example, 4 products needing 2.5 each give 10.
                            saleItem.Quantity = Math.Round((rowValue.Quantity * itemManufacturingOrderRaw.Quantity), saleItem.Invoice.InvoiceProperty.QuantityFraction);
                        }
                    }
                    break;
                case "ItemSize":
                    // A size change is handled by AppInvoiceHelper, which works on the focused
                    // row.
                    AppInvoiceHelper.InsertSize(ref gridViewInvoice);
                    break;
                // Works out the unit price from a typed line total. fdm.getItemPriceByTotalInput
                // uses the row's tax percentage and quantity and returns the price through its ref
                // argument, which is then rounded. Any exception ends the case silently.
                case "Total":
                    try
                    {
                        var totalInput = Convert.ToDecimal(gridViewInvoice.EditingValue);
                        decimal itemPrice = 0;
                        var percentageTax = ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[e.RowHandle].PercentageTax;
                        var itemQuantity = ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[e.RowHandle].Quantity;
                        fdm.getItemPriceByTotalInput(totalInput, percentageTax, itemQuantity, ref itemPrice);
                        ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[e.RowHandle].ItemPrice = itemPrice;
                        AppInvoiceHelper.ItemPriceRound(ref gridViewInvoice, e.RowHandle, invoice);
                    }
                    catch (Exception)
                    {
                    }

                    break;
                // Works out the price from a typed net total as net ÷ quantity − discount money.
                // For example, 110 over 2 units with 5 discount gives 50. Zero or negative entries
                // are ignored, and a zero quantity throws into the empty catch.
                case "TotalNet":
                    try
                    {
                        var rowInvoice = (InvoiceItemVO)gridViewInvoice.GetRow(e.RowHandle);
                        var totalNet = Convert.ToDecimal(gridViewInvoice.EditingValue);
                        if (totalNet > 0)
                        {
                            ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[e.RowHandle].ItemPrice = (totalNet / rowInvoice.Quantity) - rowInvoice.DiscountedMoney;
                            AppInvoiceHelper.ItemPriceRound(ref gridViewInvoice, e.RowHandle, invoice);
                        }
                    }
                    catch (Exception)
                    {
                    }

                    break;
                // Works out the price from a typed gross total as gross ÷ quantity. For example,
                // 120 over 3 units gives 40. Only positive totals are used.
                case "TotalGross":
                    try
                    {
                        var rowInvoice = (InvoiceItemVO)gridViewInvoice.GetRow(e.RowHandle);
                        var totalGross = Convert.ToDecimal(gridViewInvoice.EditingValue);
                        if (totalGross > 0)
                        {
                            ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[e.RowHandle].ItemPrice = totalGross / rowInvoice.Quantity;
                            AppInvoiceHelper.ItemPriceRound(ref gridViewInvoice, e.RowHandle, invoice);
                        }
                    }
                    catch (Exception)
                    {
                    }

                    break;
                // Sets the price from the cost and the profit field. In amount mode, price = cost
                // + profit, so 80 + 20 = 100. In percentage mode the profit is a percent of cost,
                // so 25 on a cost of 80 also gives 100.
                case "ItemCost":
                case "ProfitCalculation":
                    {
                        var profitCalculation = ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[e.RowHandle].ProfitCalculation;
                        decimal itemPrice = 0;
                        if (invoice.InvoiceProperty.IsProfitCalculationAmount)
                        {
                            itemPrice = profitCalculation + ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[e.RowHandle].ItemCost;
                        }
                        else
                        {
                            profitCalculation = profitCalculation / 100;
                            itemPrice = (profitCalculation * ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[e.RowHandle].ItemCost) + ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[e.RowHandle].ItemCost;
                        }

                        ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[e.RowHandle].ItemPrice = itemPrice;
                        AppInvoiceHelper.ItemPriceRound(ref gridViewInvoice, e.RowHandle, invoice);
                        break;
                    }

                // A typed price is only rounded, using the invoice's settings.
                case "ItemPrice":
                    AppInvoiceHelper.ItemPriceRound(ref gridViewInvoice, e.RowHandle, invoice);
                    break;
                // An empty note opens the template picker and copies the chosen template's Name
                // into the note. Otherwise, if Reference is still empty, it receives a translation
                // of the note: into English when the interface is right-to-left, into Arabic when
                // it is not.
                case "Note":
                    if (gridViewInvoice.EditingValue is null)
                    {
                        frmServerSelect objForm = new frmServerSelect(frmServerSelect.Kinds.Template, default, ItemVO.Filters.None, null, null);
                        objForm.ShowDialog();
                        if ((AppHelper.Obj is TemplateVO) == false)
                            return;
                        ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[e.RowHandle].Note = (AppHelper.Obj as TemplateVO).Name;
                    }
                    else if (gridViewInvoice.EditingValue is not null)
                    {
                        if (string.IsNullOrEmpty(((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[e.RowHandle].Reference))
                        {
                            if (AppHelper.RightToLeft)
                                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[e.RowHandle].Reference = TranslatHelper.TranslateToEnglish(gridViewInvoice.EditingValue?.ToString(), string.Empty);
                            else
                                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[e.RowHandle].Reference = TranslatHelper.TranslateToArabic(gridViewInvoice.EditingValue?.ToString(), string.Empty);
                        }
                    }
                    break;
                // An empty Reference opens the reference-template picker. If nothing of type
                // TemplateVO comes back, the cell is left as it is.
                case "Reference":
                    if (gridViewInvoice.EditingValue is null)
                    {
                        frmServerSelect objForm = new frmServerSelect(frmServerSelect.Kinds.TemplateReference, default, ItemVO.Filters.None, null, null);
                        objForm.ShowDialog();
                        if ((AppHelper.Obj is TemplateVO) == false)
                            return;
                        ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[e.RowHandle].Reference = (AppHelper.Obj as TemplateVO).Name;
                    }
                    break;
                case "Subscriber":
                    CustomerInsert(ref gridViewInvoice);
                    break;
                // Sets the end date to the start date plus the item class's SubscriptionDays, for
                // example 30 days later. Items without a class, or whose class is not a
                // subscription, are skipped. Assigning the itemSubscription parameter changes only
                // this method's copy.
                case "SubscriptionFromDate":
                    {
                        var SubscriptionFromDate = Convert.ToDateTime(gridViewInvoice.EditingValue);
                        itemSubscription = ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[e.RowHandle].Item;
                        if (itemSubscription is null || itemSubscription.ItemClass is null)
                            break;
                        if (itemSubscription.ItemClass.Subscription == false)
                            break;
                        ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[e.RowHandle].InvoiceItemSubscription.SubscriptionToDate = SubscriptionFromDate.AddDays(itemSubscription.ItemClass.SubscriptionDays);
                    }
                    break;
                // Derives the start date from the typed end date minus SubscriptionDays, but only
                // while the start date is still empty. A start date that is already set is never
                // overwritten.
                case "SubscriptionToDate":
                    {
                        var SubscriptionToDate = Convert.ToDateTime(gridViewInvoice.EditingValue);
                        itemSubscription = ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[e.RowHandle].Item;
                        if (itemSubscription is null || itemSubscription.ItemClass is null)
                            break;
                        if (itemSubscription.ItemClass.Subscription == false)
                            break;
                        if (((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[e.RowHandle].InvoiceItemSubscription.SubscriptionFromDate is not null)
                            break;
                        ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[e.RowHandle].InvoiceItemSubscription.SubscriptionFromDate = SubscriptionToDate.AddDays(-itemSubscription.ItemClass.SubscriptionDays);
                    }
                    break;
                case "Count":
                    AppInvoiceHelper.SetSubscriptionToDate_ByCount(ref gridViewInvoice, e.RowHandle);
                    break;
                // The expiry-in object is created the first time an expiry date is entered on the
                // row.
                case "ItemExpiryDateIn.ExpiryDate":
                    if (((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[e.RowHandle].ItemExpiryDateIn is null)
                        ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[e.RowHandle].ItemExpiryDateIn = new ItemExpiryDateInVO();
                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[e.RowHandle].ItemExpiryDateIn.ExpiryDate = Convert.ToDateTime(gridViewInvoice.EditingValue);

                    break;
            }
        }

        /// <summary>
        /// Colours invoice item rows by state. The first matching case wins: a deleted invoice, a
        /// saved but unposted invoice, a deleted row, then a row that appears among the invoice's
        /// return items. HighPriority lets these colours take precedence over the view's other row
        /// appearances.
        /// </summary>
        public static void Invoice_RowStyle(RowStyleEventArgs e, ref GridView gridViewInvoice, ref InvoiceVO _invoice)
        {
            // Negative handles belong to group and new-item rows, which have no entry in the data
            // list.
            if (e.RowHandle < 0 || _invoice == null)
                return;

            var invoiceItems = (IList<InvoiceItemVO>)gridViewInvoice.DataSource;

            if (_invoice.IsDeleted == true)
            {
                e.Appearance.BackColor = Color.Pink;
                e.Appearance.BackColor2 = Color.Red;
                e.Appearance.BorderColor = Color.Red;
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
                e.HighPriority = true;
                return;
            }

            // An Id that is not empty marks an invoice that has been saved. A saved invoice that
            // is not posted paints every row in the unposted style.
            if (_invoice.Id != Guid.Empty && _invoice.IsPost == false)
            {
                e.Appearance.BackColor = Color.DeepSkyBlue;
                e.Appearance.BackColor2 = Color.CornflowerBlue;
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Underline);
                e.HighPriority = true;
                return;
            }

            if (invoiceItems[e.RowHandle].RowStatus == InvoiceItemVO.RowStatuses.Deleted)
            {
                e.Appearance.BackColor = Color.Red;
                e.Appearance.BackColor2 = Color.MediumVioletRed;
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
                e.HighPriority = true;
                return;
            }
            else if (invoiceItems[e.RowHandle].Item is not null
                    && _invoice.ReturnInvoiceItems != null
                    && _invoice.ReturnInvoiceItems.Count > 0
                    && _invoice.ReturnInvoiceItems.Any(o => o.Id == invoiceItems[e.RowHandle].Id))
            {
                e.Appearance.BackColor = Color.LightPink;
                e.Appearance.BackColor2 = Color.MediumVioletRed;
                e.HighPriority = true;
            }
        }

        /// <summary>
        /// Row colouring for lists of invoices: deleted invoices are struck out, and unposted ones
        /// are blue and underlined. Any exception, such as a row that is not an InvoiceVO, is
        /// caught, and the row keeps its default look.
        /// </summary>
        public static void GridViewInvoices_RowStyle(RowStyleEventArgs e, ref GridView gridViewInvoices)
        {
            try
            {
                if (e.RowHandle < 0)
                    return;

                var invoice = (InvoiceVO)gridViewInvoices.GetRow(e.RowHandle);

                if (invoice.IsDeleted == true)
                {
                    e.Appearance.BackColor = Color.Pink;
                    e.Appearance.BackColor2 = Color.Red;
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
                    return;
                }

                // Unlike Invoice_RowStyle, this does not check for a saved Id, so a new unposted
                // invoice in the list is also shown in blue.
                if (invoice.IsPost == false)
                {
                    e.Appearance.BackColor = Color.DeepSkyBlue;
                    e.Appearance.BackColor2 = Color.CornflowerBlue;
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Underline);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the focused invoice in the form that fits its property: the point-of-sale form,
        /// the touch point-of-sale form, or the standard invoice form. The standard form also
        /// receives the optional maintenance contract or lease it belongs to.
        /// </summary>
        public static void InvoiceEdit(ref GridView gridViewInvoices, bool isDialog = false, MaintenanceContractVO maintenanceContract = null
            , LeaseVO lease = null)
        {
            if (gridViewInvoices.FocusedRowHandle < 0)
                return;

            var invoice = (InvoiceVO)gridViewInvoices.GetRow(gridViewInvoices.FocusedRowHandle);

            if (invoice.InvoiceProperty.IsPointOfSale && invoice.InvoiceProperty.IsTouchScreen == false)
            {
                frmPointOfSale frmPointOfSale = new frmPointOfSale();
                frmPointOfSale.ShowForm(invoiceId: invoice.Id);
            }
            else if (invoice.InvoiceProperty.IsPointOfSale && invoice.InvoiceProperty.IsTouchScreen == true)
            {
                PointOfSale.frmPointOfSaleTouch frmPointOfSaleTouch = new PointOfSale.frmPointOfSaleTouch();
                frmPointOfSaleTouch.ShowForm(invoiceId: invoice.Id);
            }
            else
            {
                AccountsProj.Store.frmInvoice frmInvoice = new AccountsProj.Store.frmInvoice();
                frmInvoice.InvoiceShow(invoice.Kind, invoice.InvoiceProperty, invoice.Id, isDialog: isDialog, maintenanceContract: maintenanceContract, lease: lease);
            }
        }

        /// <summary>
        /// Rebinds the grid to the invoices of the contract, skipping links whose
        /// MaintenanceInvoice is null. When the contract has no invoice list, the grid keeps its
        /// current data.
        /// </summary>
        public static void gvInvoicesRefreshData(ref GridView gvInvoices, MaintenanceContractVO maintenanceContract)
        {
            if (maintenanceContract.ContractInvoices != null)
            {
                gvInvoices.GridControl.DataSource = maintenanceContract.ContractInvoices.Where(o => o.MaintenanceInvoice is not null)
                                                                                    .ToList().Select(o => o.MaintenanceInvoice).ToList();
                gvInvoices.RefreshData();
            }
        }

        /// <summary>
        /// Builds the columns of the invoice list. The numeric columns get display formats plus
        /// group and footer sums. The RSD columns are visible only when pharmacy integration is
        /// enabled.
        /// </summary>
        public static void createInvoiceListGrid(ref GridView gridViewInvoices, bool isPharmacyIntegrationEnable = false)
        {
            byte visibleIndex = 1;
            GridColumn column = new GridColumn { VisibleIndex = visibleIndex++, Name = "Code", FieldName = "Code" };
            gridViewInvoices.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "RSDToBePosted", FieldName = "RSDToBePosted", Width = 25, Caption = "RSD " + HelperName.Post, Visible = isPharmacyIntegrationEnable };
            gridViewInvoices.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "RSDResponseMessage", FieldName = "RSDResponseMessage", Width = 25, Caption = "RSD " + HelperName.Note, Visible = isPharmacyIntegrationEnable };
            gridViewInvoices.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "BookNumber", FieldName = "BookNumber", Width = 25 };
            gridViewInvoices.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "Number", FieldName = "Number", Width = 25, Caption = HelperName.Number };
            gridViewInvoices.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "Document", FieldName = "Document", Width = 25, Caption = HelperName.Document };
            gridViewInvoices.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "SpecialNumber", FieldName = "SpecialNumber", Width = 25 };
            gridViewInvoices.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "InvoiceDate", FieldName = "InvoiceDate" };
            gridViewInvoices.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "InvoiceTime", FieldName = "InvoiceTime" };
            column.AddTimeFormat_AMPM();
            column.Caption = HelperName.Time;
            gridViewInvoices.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "DueDate", FieldName = "DueDate" };
            gridViewInvoices.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "InvoiceTotal", FieldName = "InvoiceTotal" };
            // The width is taken from GetBestWidth plus 25 pixels before the column joins the
            // view, giving the money columns extra room.
            column.Width = column.GetBestWidth() + 25;
            column.AddDisplayFormat_HideZeroShowNegative();
            column.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum,ref gridViewInvoices);
            gridViewInvoices.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "DiscountedMoney", FieldName = "DiscountedMoney" };
            column.Width = column.GetBestWidth() + 25;
            column.AddDisplayFormat_HideZeroShowNegative();
            column.AddGroupSummary(DevExpress.Data.SummaryItemType.Sum, ref gridViewInvoices);
            column.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum,ref gridViewInvoices);
            gridViewInvoices.Columns.Add(column);

            gridViewInvoices.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "DiscountItem.Name", FieldName = "DiscountItem.Name", Width = 25, Caption = HelperName.DiscountItem, Visible = false });

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "TotalNetExcludingTax", FieldName = "TotalNetExcludingTax" };
            column.OptionsColumn.AllowEdit = false;
            column.Width = column.GetBestWidth() + 25;
            column.AddDisplayFormat_HideZeroShowNegative();
            column.AddGroupSummary(DevExpress.Data.SummaryItemType.Sum, ref gridViewInvoices);
            column.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum,ref gridViewInvoices);
            gridViewInvoices.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "InvoiceTaxTotal", FieldName = "InvoiceTaxTotal" };
            column.OptionsColumn.AllowEdit = false;
            column.Width = column.GetBestWidth() + 25;
            column.AddDisplayFormat_HideZeroShowNegative();
            column.AddGroupSummary(DevExpress.Data.SummaryItemType.Sum, ref gridViewInvoices);
            column.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum,ref gridViewInvoices);
            gridViewInvoices.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "InvoiceTotalNet", FieldName = "InvoiceTotalNet" };
            column.OptionsColumn.AllowEdit = false;
            column.Width = column.GetBestWidth() + 25;
            column.AddDisplayFormat_HideZeroShowNegative();
            column.AddGroupSummary(DevExpress.Data.SummaryItemType.Sum, ref gridViewInvoices);
            column.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum,ref gridViewInvoices);
            gridViewInvoices.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "InvoiceCostPrice", FieldName = "InvoiceCostPrice" };
            column.OptionsColumn.AllowEdit = false;
            column.Width = column.GetBestWidth() + 25;
            column.AddDisplayFormat_HideZeroShowNegative();
            column.AddGroupSummary(DevExpress.Data.SummaryItemType.Sum, ref gridViewInvoices);
            column.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum,ref gridViewInvoices);
            gridViewInvoices.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "InvoiceProfit", FieldName = "InvoiceProfit" };
            column.OptionsColumn.AllowEdit = false;
            column.Width = column.GetBestWidth() + 25;
            column.AddDisplayFormat_HideZeroShowNegative();
            column.AddGroupSummary(DevExpress.Data.SummaryItemType.Sum, ref gridViewInvoices);
            column.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum,ref gridViewInvoices);
            gridViewInvoices.Columns.Add(column);

            gridViewInvoices.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "KindDescrption", FieldName = "KindDescrption", Width = 10 });
            gridViewInvoices.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "TypeDescrption", FieldName = "TypeDescrption", Width = 60 });
            gridViewInvoices.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "IsPost", FieldName = "IsPost", Width = 25 });
            gridViewInvoices.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "RSDNotificationId", FieldName = "RSDNotificationId", Width = 25, Caption = HelperName.RSDNotificationId, Visible = isPharmacyIntegrationEnable });

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "ClientName", FieldName = "ClientName" };
            column.BestFit();
            gridViewInvoices.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "CustomerSupplier.TaxNumber", FieldName = "CustomerSupplier.TaxNumber", Caption = HelperName.TaxNumber };
            column.BestFit();
            gridViewInvoices.Columns.Add(column);

            gridViewInvoices.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "CustomerSupplier.CellPhone", FieldName = "CustomerSupplier.CellPhone", Caption = HelperName.CellPhone, Visible = false });

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "AccountDebit.Code", FieldName = "AccountDebit.Code" };
            column.BestFit();
            gridViewInvoices.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "AccountDebit.Name", FieldName = "AccountDebit.Name" };
            column.BestFit();
            gridViewInvoices.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "AccountCredit.Code", FieldName = "AccountCredit.Code" };
            column.BestFit();
            gridViewInvoices.Columns.Add(column);

            gridViewInvoices.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "AccountCredit.Name", FieldName = "AccountCredit.Name" });
            gridViewInvoices.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "IsCashedUp", FieldName = "IsCashedUp", Width = 25 });

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "CashPaid", FieldName = "CashPaid", Caption = HelperName.Cash };
            column.AddDisplayFormat_HideZeroShowNegative();
            column.AddFooterSummary(summaryItemType: DevExpress.Data.SummaryItemType.Sum, gridView: ref gridViewInvoices);
            gridViewInvoices.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "AmountCardPaid", FieldName = "AmountCardPaid", Caption = HelperName.CardSum };
            column.AddDisplayFormat_HideZeroShowNegative();
            column.AddFooterSummary(summaryItemType: DevExpress.Data.SummaryItemType.Sum, gridView: ref gridViewInvoices);
            gridViewInvoices.Columns.Add(column);
            gridViewInvoices.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Branch.Name", FieldName = "Branch.Name", Caption = HelperName.Branch });
            gridViewInvoices.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Representative", FieldName = "Representative.Name" });
            gridViewInvoices.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "CreditCardNumber", FieldName = "CreditCardNumber", Visible = false });
            gridViewInvoices.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "ApprovalCode", FieldName = "ApprovalCode", Visible = false });
            gridViewInvoices.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Note", FieldName = "Note", Caption = HelperName.Note, Visible = false });
            gridViewInvoices.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "CostCenter.Name", FieldName = "CostCenter.Name", Caption = HelperName.CostCenter, Visible = false });
            gridViewInvoices.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "ShippingAddress.Name", FieldName = "ShippingAddress.Name", Caption = HelperName.ShippingAddress, Visible = false });
            gridViewInvoices.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "ShippingAddress.LandPhone", FieldName = "ShippingAddress.LandPhone", Caption = HelperName.LandPhone, Visible = false });
            gridViewInvoices.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "ShippingAddress.Fax", FieldName = "ShippingAddress.Fax", Caption = HelperName.Fax, Visible = false });
            gridViewInvoices.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "UserEdited.Name", FieldName = "UserEdited.Name", Caption = HelperName.UserName, Visible = false });
            gridViewInvoices.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Category", FieldName = "Category", Caption = HelperName.Category, Visible = false });
            gridViewInvoices.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "ConvertDescrption", FieldName = "ConvertDescrption", Caption = HelperName.IsConverted, Visible = false });
            gridViewInvoices.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "InvoiceProperty.Code", FieldName = "InvoiceProperty.Code", Caption = HelperName.PropertyCode, Visible = false });
            gridViewInvoices.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "InvoiceProperty.Name", FieldName = "InvoiceProperty.Name", Caption = HelperName.Property, Visible = false });

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "ContractingRetention", FieldName = "ContractingRetention", Caption = HelperName.ContractingRetention, Visible = false };
            column.AddDisplayFormat_HideZeroShowNegative();
            gridViewInvoices.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "ContractingAdvance", FieldName = "ContractingAdvance", Caption = HelperName.ContractingAdvance, Visible = false };
            column.AddDisplayFormat_HideZeroShowNegative();
            gridViewInvoices.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "ContractingVatAmount", FieldName = "ContractingVatAmount", Caption = HelperName.ContractingVatAmount, Visible = false };
            column.AddDisplayFormat_HideZeroShowNegative();
            gridViewInvoices.Columns.Add(column);

            column = new GridColumn { VisibleIndex = visibleIndex++, Name = "ContractingNet", FieldName = "ContractingNet", Caption = HelperName.ContractingNet, Visible = false };
            column.AddDisplayFormat_HideZeroShowNegative();
            gridViewInvoices.Columns.Add(column);

            gridViewInvoices.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "MaintenanceJobSpecialNumber", FieldName = "MaintenanceJobSpecialNumber", Caption = HelperName.MaintenanceJobSpecialNumber, Visible = false });

            // The string indexer of the column collection finds columns by FieldName. That is why
            // the representative column is reached as "Representative.Name" although its Name is
            // "Representative". A field name with no column returns null, and setting its caption
            // would then throw.
            if (AppHelper.RightToLeft == false)
            {
                gridViewInvoices.Columns["Code"].Caption = "Code";
                gridViewInvoices.Columns["BookNumber"].Caption = "BookNumber";
                gridViewInvoices.Columns["InvoiceDate"].Caption = "Invoice Date";
                gridViewInvoices.Columns["InvoiceTotal"].Caption = "Invoice Total";
                gridViewInvoices.Columns["DiscountedMoney"].Caption = "Discount";
                gridViewInvoices.Columns["InvoiceTotalNet"].Caption = "Total Net";
                gridViewInvoices.Columns["KindDescrption"].Caption = "Kind";
                gridViewInvoices.Columns["TypeDescrption"].Caption = "Type";
                gridViewInvoices.Columns["IsPost"].Caption = "Is post";
                gridViewInvoices.Columns["InvoiceProfit"].Caption = "Profit";
                gridViewInvoices.Columns["ClientName"].Caption = "Client Name";
                gridViewInvoices.Columns["AccountDebit.Code"].Caption = "Account Debit Code";
                gridViewInvoices.Columns["AccountDebit.Name"].Caption = "Account Debit Name";
                gridViewInvoices.Columns["AccountCredit.Code"].Caption = "Account Credit Code";
                gridViewInvoices.Columns["AccountCredit.Name"].Caption = "Account Credit Name";
                gridViewInvoices.Columns["SpecialNumber"].Caption = "Special Number";
                gridViewInvoices.Columns["InvoiceTaxTotal"].Caption = "Tax Total";
                gridViewInvoices.Columns["TotalNetExcludingTax"].Caption = "Total Excluding Tax";
                gridViewInvoices.Columns["DueDate"].Caption = "Due Date";
                gridViewInvoices.Columns["InvoiceCostPrice"].Caption = "Invoice Cost";
            }
            else
            {
                // The right-to-left branch sets a few captions the English branch does not, such
                // as IsCashedUp, ShippingAddress.Name, Representative.Name, CreditCardNumber and
                // ApprovalCode.
                gridViewInvoices.Columns["Code"].Caption = "كود";
                gridViewInvoices.Columns["BookNumber"].Caption = "دفتر";
                gridViewInvoices.Columns["SpecialNumber"].Caption = "رقم خاص";
                gridViewInvoices.Columns["InvoiceDate"].Caption = "تاريخ الفاتورة";
                gridViewInvoices.Columns["InvoiceTotal"].Caption = "الاجمالي";
                gridViewInvoices.Columns["InvoiceTaxTotal"].Caption = "إجمالي الضريبة";
                gridViewInvoices.Columns["DiscountedMoney"].Caption = "الخصم";
                gridViewInvoices.Columns["InvoiceTotalNet"].Caption = "الصافي";
                gridViewInvoices.Columns["KindDescrption"].Caption = "نوع الفاتورة";
                gridViewInvoices.Columns["TypeDescrption"].Caption = "نوع";
                gridViewInvoices.Columns["IsPost"].Caption = "مرحل";
                gridViewInvoices.Columns["InvoiceProfit"].Caption = "ربح الفاتورة";
                gridViewInvoices.Columns["IsCashedUp"].Caption = "تسوية";
                gridViewInvoices.Columns["ClientName"].Caption = "إسم الزبون";
                gridViewInvoices.Columns["AccountDebit.Code"].Caption = "كود حساب المدين";
                gridViewInvoices.Columns["AccountDebit.Name"].Caption = "حساب المدين";
                gridViewInvoices.Columns["AccountCredit.Code"].Caption = "كود حساب الدائن";
                gridViewInvoices.Columns["AccountCredit.Name"].Caption = "حساب الدائن";
                gridViewInvoices.Columns["DueDate"].Caption = "تاريخ الاستحقاق";
                gridViewInvoices.Columns["TotalNetExcludingTax"].Caption = "الاجمالي قبل الضريبة";
                gridViewInvoices.Columns["ShippingAddress.Name"].Caption = "عنوان الشحن";
                gridViewInvoices.Columns["Representative.Name"].Caption = "المندوب";
                gridViewInvoices.Columns["InvoiceCostPrice"].Caption = "كلفة الفاتورة";
                gridViewInvoices.Columns["CreditCardNumber"].Caption = "رقم البطاقة";
                gridViewInvoices.Columns["ApprovalCode"].Caption = "رقم الموافقة";
            }
            gridViewInvoices.ReportSetting(false, false);
        }

        /// <summary>
        /// Makes the property's list of invoice types match the checked items of the combo. Checked
        /// types missing from the list are added, linked back to the property. Unchecked types
        /// present in the list are removed. Items whose Tag is not an InvoiceTypes value are
        /// ignored.
        /// </summary>
        public static void EndEdit_InvoicePropertyType(ref InvoicePropertiesVO property, WinCheckedComboBoxEdit cbInvoicePropertyType)
        {
            if (property.InvoicePropertyTypes == null)
                property.InvoicePropertyTypes = new List<InvoicePropertyTypeVO>();

            for (int i = 0; i < cbInvoicePropertyType.Properties.Items.Count; i++)
            {
                if (cbInvoicePropertyType.Properties.Items[i].CheckState != CheckState.Checked)
                {
                    var tag = cbInvoicePropertyType.Properties.Items[i].Tag;
                    if (tag is InvoiceVO.InvoiceTypes)
                    {
                        var invoiceType = (InvoiceVO.InvoiceTypes)tag;
                        if (property.InvoicePropertyTypes.Any(o => o.Type == invoiceType))
                        {
                            // Single assumes at most one entry per type. The add branch below
                            // keeps it that way by adding a type only when it is absent.
                            var itemToRemove = property.InvoicePropertyTypes.Single(o => o.Type == invoiceType);
                            property.InvoicePropertyTypes.Remove(itemToRemove);
                        }
                    }
                }
                else if (cbInvoicePropertyType.Properties.Items[i].CheckState == CheckState.Checked)
                {
                    var tag = cbInvoicePropertyType.Properties.Items[i].Tag;
                    if (tag is InvoiceVO.InvoiceTypes)
                    {
                        var invoiceType_Checked = (InvoiceVO.InvoiceTypes)tag;
                        if (!property.InvoicePropertyTypes.Any(o => o.Type.Equals(invoiceType_Checked)))
                        {
                            // The new entry points back to its property, so it can be saved with
                            // the property's type list.
                            InvoicePropertyTypeVO invPrpType = new InvoicePropertyTypeVO();
                            invPrpType.InvoiceProperty = property;
                            invPrpType.Type = invoiceType_Checked;
                            property.InvoicePropertyTypes.Add(invPrpType);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Keyboard shortcuts of the invoice grid. Ctrl+Insert puts a blank item at the focused
        /// row's index, which pushes the current row down. Ctrl+O opens the invoice property
        /// dialog, but only while a cell editor is active and the invoice has a property.
        /// </summary>
        public static void Invoice_KeyDown(KeyEventArgs e, ref GridView gridViewInvoice, ref InvoiceVO _invoice, InvoiceFDM _fdm, AppFormBase appFormBase)
        {
            switch (e.KeyData)
            {
                case Keys.Control | Keys.Insert:
                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource).Insert(gridViewInvoice.FocusedRowHandle, new InvoiceItemVO());
                    gridViewInvoice.RefreshData();
                    break;
                case Keys.Control | Keys.O:
                    {
                        if (gridViewInvoice.ActiveEditor == null || _invoice == null || _invoice.InvoiceProperty == null)
                            return;
                        appFormBase.ShowFormDialog<AccountsProj.Store.frmInvoiceProperty>(_invoice.InvoiceProperty.Id, false);
                        break;
                    }
            }
        }

        /// <summary>
        /// Opens the focused row's item in the item form as a dialog. Afterwards the item is loaded
        /// again by Id, so that any edits made in the form show up in the invoice row.
        /// </summary>
        internal static void ItemEdit(ref GridView gridViewInvoice, InvoiceFDM fdm, AccountsProj.Store.frmInvoice frmInvoice)
        {
            if (gridViewInvoice.FocusedRowHandle < 0)
                return;

            var item = ((InvoiceItemVO)gridViewInvoice.GetRow(gridViewInvoice.FocusedRowHandle)).Item;

            if (item == null)
                return;

            frmInvoice.ShowFormDialog<AccountsProj.Store.frmItem>(item.Id, false);
            ((InvoiceItemVO)gridViewInvoice.GetRow(gridViewInvoice.FocusedRowHandle)).Item = fdm.GetItemById(((InvoiceItemVO)gridViewInvoice.GetRow(gridViewInvoice.FocusedRowHandle)).Item.Id);
            gridViewInvoice.RefreshData();
        }

        /// <summary>
        /// Creates an invoice for a maintenance contract. The force-order check runs first. With no
        /// contract orders and a request that has items, the request is converted. With contract
        /// orders, the user picks orders in a dialog. If neither applies, nothing is created.
        /// </summary>
        public static void InvoiceAdd(ref MaintenanceContractVO maintenanceContract, ref GridView gvInvoices, MaintenanceContractFDM fdm)
        {
            fdm.ValidateForceOrder(maintenanceContract);
            InvoiceVO invoice;
            if ((maintenanceContract.ContractOrders == null || maintenanceContract.ContractOrders.Count == 0) && maintenanceContract.OrderRequest is not null && maintenanceContract.OrderRequest.OrderItems.Count > 0)
            {
                invoice = OrderHelper.ConvertOrderToInvoice_FromMaintenanceContract(ref maintenanceContract, checkFirstRow: true);
                ContractInvoiceAdd(ref maintenanceContract, ref gvInvoices, fdm, invoice);
            }
            else if (maintenanceContract.ContractOrders != null && maintenanceContract.ContractOrders.Count > 0)
            {
                IList<OrderVO> orders = new List<OrderVO>();
                fdm.GetMaintenanceContractOrders(maintenanceContract, ref orders);
                frmOrderSelect orderBrowser = new frmOrderSelect();
                orderBrowser.OrderSelectShow(OrderVO.OrderTypes.Order, OrderVO.Kinds.Sales, OrderPropertiesVO.RequestTypes.request, orders: orders);
                // The order dialog returns its choice through AppHelper.Orders. An empty selection
                // means the user cancelled, so no invoice is made.
                if (AppHelper.Orders.Count == 0)
                {
                    return;
                }

                invoice = OrderHelper.ConvertOrderToInvoice_FromMaintenanceContract(ref maintenanceContract, true, AppHelper.Orders);
                ContractInvoiceAdd(ref maintenanceContract, ref gvInvoices, fdm, invoice);
            }
        }

        /// <summary>
        /// Links a converted invoice to the contract and saves it. The invoice is loaded again by
        /// code and property to get the stored copy, and a missing invoice stops the method.
        /// Finally the contract is reloaded into the ref argument and the grid is refreshed from
        /// it.
        /// </summary>
        private static void ContractInvoiceAdd(ref MaintenanceContractVO maintenanceContract, ref GridView gvInvoices, MaintenanceContractFDM fdm, InvoiceVO invoice)
        {
            invoice = fdm.GetByCode(invoice.Code, invoice.InvoiceProperty);
            if (invoice == null)
                return;

            // An invoice with no branch takes the contract's branch before it is linked.
            if (invoice.Branch == null)
                invoice.Branch = maintenanceContract.Branch;

            if (maintenanceContract.ContractInvoices == null)
                maintenanceContract.ContractInvoices = new List<MaintenanceContractInvoiceVO>();
            MaintenanceContractInvoiceVO maintenanceContractInvoice = new MaintenanceContractInvoiceVO();
            maintenanceContractInvoice.MaintenanceInvoice = invoice;
            maintenanceContractInvoice.MaintenanceContract = maintenanceContract;
            maintenanceContract.ContractInvoices.Add(maintenanceContractInvoice);

            fdm.Persist(maintenanceContract);
            maintenanceContract = fdm.GetMaintenanceContractById(maintenanceContract.Id);
            InvoiceHelper.gvInvoicesRefreshData(ref gvInvoices, maintenanceContract);
        }

        /// <summary>
        /// Opens a payment or receipt voucher for the invoice's remaining balance. The invoice must
        /// be saved, must not be fully paid, and must have a customer/supplier account. When a
        /// voucher comes back, the invoice is reloaded and isVoucherNull is set.
        /// </summary>
        public static void PaymentAdd(ref InvoiceVO invoice, ref bool isVoucherNull, InvoiceFDM fdm)
        {
            string message = string.Empty;
            if (invoice.Id == Guid.Empty)
            {
                message = "Please Save the Invoice first, then you can make payment for this Invoice";
                if (AppHelper.RightToLeft == true)
                {
                    message = "يرجى حفظ الفاتورة أولاً ، ثم يمكنك إجراء الدفع لهذه الفاتورة";
                }
                AppHelper.ShowMessage(AppHelper.GetDashBoardForm(), message);
                return;
            }

            // Vouchers are loaded from the store only when the invoice does not carry them yet.
            if (invoice.InvoiceVouchers == null)
            {
                invoice.InvoiceVouchers = fdm.GetInvoiceVouchersBy(invoice.Id);
            }

            // Treats the invoice as settled when the amount paid reaches or passes the net total.
            // The message then shows both figures, for example "1000 = 1000".
            if (invoice.InvoiceVouchers.Sum(o => o.AmountPaid) - invoice.InvoiceTotalNet >= 0)
            {
                message = String.Format("{0} = {1}", invoice.InvoiceVouchers.Sum(o => o.AmountPaid), invoice.InvoiceTotalNet);
                AppHelper.ShowMessage(AppHelper.GetDashBoardForm(), message);
                return;
            }

            AccountVO invoiceAccount = AppInvoiceHelper.getCustomerSupplierAccount(ref invoice, fdm);
            if (invoiceAccount == null)
            {
                message = "Please indicate account for Client or Supplier";
                if (AppHelper.RightToLeft == true)
                {
                    message = "يرجى تحديد حساب العميل";
                }
                AppHelper.ShowMessage(AppHelper.GetDashBoardForm(), message);
                return;
            }

            string ncomment = "voucher for invoice Code:" + invoice.Code;
            bool add = false;
            if (invoice.Id == Guid.Empty)
            {
                add = true;
            }

            // The remaining balance is the net total minus the amount paid and returns. For
            // example, net 1000 with 300 paid and 200 returned leaves 500.
            decimal remainingBalance = invoice.InvoiceTotalNet - (invoice.InvoiceVouchers.Sum(o => o.AmountPaid) + invoice.ReturnTotalNet);
            // Purchases and sales returns mean money going out, so they open a Payment voucher.
            // Every other kind opens a Receipt. Both use the voucher property configured on the
            // invoice property.
            if (invoice.Kind == InvoiceVO.Kinds.Purchase || invoice.Kind == InvoiceVO.Kinds.SalesReturn)
            {
                Accounts.frmVoucher frmVoucher = new Accounts.frmVoucher();
                frmVoucher.VoucherShowDialog(VoucherVO.VoucherKinds.Payment, voucherProperty: invoice.InvoiceProperty.VoucherProperty, invoice: invoice
                    , customerSupplier: invoice.CustomerSupplier, add: add, invoicePaymentAccountFrom: invoiceAccount, comment: ncomment
                    , remainingBalance: remainingBalance, representative: invoice.Representative);
            }
            else
            {
                Accounts.frmVoucher frmVoucher = new Accounts.frmVoucher();
                frmVoucher.VoucherShowDialog(VoucherVO.VoucherKinds.Receipt, voucherProperty: invoice.InvoiceProperty.VoucherProperty
                    , invoice: invoice, customerSupplier: invoice.CustomerSupplier, add: add, invoicePaymentAccountFrom: invoiceAccount, comment: ncomment
                    , remainingBalance: remainingBalance, representative: invoice.Representative);
            }

            // The voucher form reports its result through a static field. The field is cleared
            // right away so that the next call does not see an old voucher.
            if (Accounts.frmVoucher.Voucher != null)
            {
                Accounts.frmVoucher.Voucher = null;
                if (invoice.Id != Guid.Empty)
                {
                    invoice = fdm.GetInvoiceById(invoice.Id, null);
                }

                isVoucherNull = true;
            }
        }

        /// <summary>
        /// Applies a cost center picked in a dialog to the invoice header and to every row that has
        /// an item. Blank rows are skipped. Cancelling the dialog changes nothing.
        /// </summary>
        public static void InsertCostCenterToInvoice(ref GridView gridViewInvoice, ref InvoiceVO invoice)
        {
            frmServerSelect frm_Selection = new frmServerSelect(frmServerSelect.Kinds.CostCenter);
            frm_Selection.ShowDialog();
            var costCenter = AppHelper.Obj as CostCenterVO;
            if (costCenter != null)
            {
                invoice.CostCenter = costCenter;
                foreach (var item in (IList<InvoiceItemVO>)gridViewInvoice.DataSource)
                {
                    if (item.Item is null)
                        continue;
                    item.CostCenter = invoice.CostCenter;
                }
                gridViewInvoice.RefreshData();
            }
        }

        /// <summary>
        /// Fills in the zero purchase or sale prices of an item's other units from the price just
        /// typed, in proportion to conversion rates. The edited row's price is not zero, so it
        /// stays as typed. Prices that were already set are never overwritten.
        /// </summary>
        public static void SetPriceForItemUnits(ref GridView gridViewItemUnit, CellValueChangedEventArgs e, GridControl gcItemUnit)
        {
            var rowItemUnit = (ItemUnitVO)gridViewItemUnit.GetRow(e.RowHandle);

            switch (e.Column.Name)
            {
                case "PurchasePrice":
                    foreach (var item in (IList<ItemUnitVO>)gcItemUnit.DataSource)
                    {
                        if (item.PurchasePrice == 0)
                        {
                            // Example: a unit with rate 12 priced 60 gives 5 per base unit, so a
                            // unit with rate 6 gets 30.
                            item.PurchasePrice = (rowItemUnit.PurchasePrice / rowItemUnit.ConversionRate) * item.ConversionRate;
                        }
                    }
                    gridViewItemUnit.RefreshData();
                    break;
                case "SalePrice":
                    foreach (var item in (IList<ItemUnitVO>)gcItemUnit.DataSource)
                    {
                        if (item.SalePrice == 0)
                        {
                            item.SalePrice = (rowItemUnit.SalePrice / rowItemUnit.ConversionRate) * item.ConversionRate;
                        }
                    }
                    gridViewItemUnit.RefreshData();
                    break;
            }
        }

        /// <summary>
        /// Builds new return rows from the selected source invoice items and, for a sales or
        /// purchase invoice, opens the matching return form with them. An empty or null selection
        /// is returned unchanged.
        /// </summary>
        public static IList<InvoiceItemVO> ImportReturnInvoice(IList<InvoiceItemVO> invoiceItemsSource, ref InvoiceVO invoice
            , ref GridView gridViewInvoice, InvoiceFDM fdm, StoreVO mainStore, TaxVO taxDefualt, bool isTaxable, InvoiceSettingsVO invoiceSettings)
        {
            if (invoiceItemsSource is null || invoiceItemsSource.Count <= 0)
                return invoiceItemsSource;

            // The source items are loaded again by Id, so the copied fields come from stored data.
            // The passed list is used only for the quantities already returned.
            var invoiceItems = fdm.getInvoiceItemsBy(invoiceItemsSource.Select(o => o.Id).ToList());

            IList<InvoiceItemVO> invoiceItemsList_Return = new List<InvoiceItemVO>();
            foreach (var invItem in invoiceItems)
            {
                InvoiceItemVO invoiceItem = new InvoiceItemVO();
                // Each new row is linked to its source row through an InvoiceItemReturnVO that
                // points both ways, to the new row and to the original.
                InvoiceItemReturnVO invoiceItemReturn = new InvoiceItemReturnVO();
                invoiceItemReturn.InvoiceItemSource = invItem;
                invoiceItemReturn.InvoiceItem = invoiceItem;
                invoiceItem.InvoiceItemReturn = invoiceItemReturn;
                invoiceItem.Item = invItem.Item;
                invoiceItem.ItemPrice = invItem.ItemPrice;
                // Only the quantity not yet returned is offered. For example, 10 sold with 3
                // already returned gives 7.
                invoiceItem.Quantity = invItem.Quantity - invoiceItemsSource.First(o => o.Id == invItem.Id).QuantityReturned;
                invoiceItem.Count = invItem.Count;
                invoiceItem.Store = invItem.Store;
                invoiceItem.CostCenter = invItem.CostCenter;
                invoiceItem.Unit = invItem.Unit;
                invoiceItem.ItemAccount = invItem.ItemAccount;
                invoiceItem.ItemColor = invItem.ItemColor;
                invoiceItem.ItemSize = invItem.ItemSize;
                invoiceItem.Tax = invItem.Tax;
                invoiceItem.TaxAmount = invItem.TaxAmount;
                invoiceItem.ItemPriceIncludingTax = invItem.ItemPriceIncludingTax;
                invoiceItem.PercentageTax = invItem.PercentageTax;
                invoiceItem.Note = "Return from invoice code : " + invItem.Invoice.Code;
                invoiceItem.Discount = invItem.Discount;
                invoiceItem.DiscountedMoney = invItem.DiscountedMoney;
                invoiceItem.ItemGiftParentRow = invItem.ItemGiftParentRow;
                invoiceItem.itemSpecialOfferParent = invItem.itemSpecialOfferParent;
                invoiceItemsList_Return.Add(invoiceItem);
            }

            // Sales invoices open a sales return and purchase invoices a purchase return, both
            // using the property's InvoiceReturnProperty. For other kinds, no form opens and only
            // the list is returned.
            if (invoice.Kind == InvoiceVO.Kinds.Sales)
            {
                AccountsProj.Store.frmInvoice frmInvoice = new AccountsProj.Store.frmInvoice();

                frmInvoice.InvoiceShow(InvoiceVO.Kinds.SalesReturn, invoice.InvoiceProperty.InvoiceReturnProperty, Guid.Empty, true, null, false, false, true
                    , invoiceItemsList_Return, invoice);
            }
            else if (invoice.Kind == InvoiceVO.Kinds.Purchase)
            {
                AccountsProj.Store.frmInvoice frmInvoice = new AccountsProj.Store.frmInvoice();
                frmInvoice.InvoiceShow(InvoiceVO.Kinds.PurchaseReturn, invoice.InvoiceProperty.InvoiceReturnProperty, Guid.Empty, true, null, false, false, true
                    , invoiceItemsList_Return, invoice);
            }

            return invoiceItemsList_Return;
        }

        /// <summary>
        /// Decides whether a cell editor may open. Colour (on sales invoices) and unit are blocked
        /// on rows without an item, and their values are cleared. Expiry needs an item that uses
        /// expiry dates. Price and quantity are blocked when the item locks them.
        /// </summary>
        internal static void gvInvoice_ShowingEditor(ref GridView gridViewInvoice, CancelEventArgs e, InvoiceVO invoice, InvoiceFDM fdm)
        {
            switch (gridViewInvoice.FocusedColumn.Name)
            {
                case "ItemColor":
                    if (invoice.Kind == InvoiceVO.Kinds.Sales && ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle].Item is null)
                    {
                        ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle].ItemColor = null;
                        e.Cancel = true;
                    }
                    break;
                case "Unit":
                    if (((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle].Item is null)
                    {
                        ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle].Unit = null;
                        e.Cancel = true;
                    }
                    break;
                case "ItemExpiryDateIn.ExpiryDate":
                    {
                        var item = ((IList<InvoiceItemVO>)gridViewInvoice.DataSource).ToList()[gridViewInvoice.FocusedRowHandle].Item;
                        if (item is null || item.UseExpiryDate == false)
                        {
                            e.Cancel = true;
                            try
                            {
                                // The message text comes from fdm and can be built even when item
                                // is null. Any exception it raises is shown instead of blocking
                                // the grid.
                                AppHelper.ShowMessage(fdm.GetItemHasNoExpiryFeatureMessage(item));
                            }
                            catch (Exception ex)
                            {
                                AppHelper.ShowException(ex);
                            }
                        }
                    }

                    break;
                case "ItemPrice":
                    {
                        var item = ((IList<InvoiceItemVO>)gridViewInvoice.DataSource).ToList()[gridViewInvoice.FocusedRowHandle].Item;
                        if (item is not null && item.ItemPriceLock == true)
                            e.Cancel = true;
                    }
                    break;
                case "Quantity":
                    {
                        var item = ((IList<InvoiceItemVO>)gridViewInvoice.DataSource).ToList()[gridViewInvoice.FocusedRowHandle].Item;
                        if (item is not null && item.QuantityLock == true)
                            e.Cancel = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Opens the floor-plan form for the given invoice and category.
        /// </summary>
        public static void DiningShow(InvoiceVO invoice, InvoiceFDM fdm, InvoiceVO.Categories category)
        {
            frmFloorPlan frmFloorPlan = new frmFloorPlan();
            frmFloorPlan.ShowForm(true, invoice, category, true);
        }

        /// <summary>
        /// For items set to show units, lets the user pick a unit from a tile dialog. Focus is put
        /// back on RowHandle first so that the unit and the price update land on that row.
        /// Afterwards focus moves to the next row.
        /// </summary>
        public static void ShowUnits(ItemVO item, ref GridView gvInvoice, int RowHandle, InvoiceFDM _fdm)
        {
            if (item is null || item.ShowUnits == false)
                return;

            using (frmAppSelectTile objForm = new frmAppSelectTile())
            {
                objForm.Show(frmAppSelectTile.EntityKind.ItemUnit, item);
                if (objForm.itemtUnit != null)
                {
                    gvInvoice.FocusedRowHandle = RowHandle;
                    var oldItemUnit = ((IList<InvoiceItemVO>)gvInvoice.DataSource)[gvInvoice.FocusedRowHandle].Unit;
                    ((IList<InvoiceItemVO>)gvInvoice.DataSource)[gvInvoice.FocusedRowHandle].Unit = objForm.itemtUnit;

                    // get price
                    AppInvoiceHelper.SetItemPriceForSecondUnit(ref gvInvoice, _fdm, oldItemUnit, objForm.itemtUnit);

                    gvInvoice.FocusedRowHandle++;
                }
            }
        }

        /// <summary>
        /// Lets the user pick an on-hold invoice of the same kind and property. The ref invoice is
        /// replaced with the selection and marked as no longer on hold. Returns false when nothing
        /// is picked.
        /// </summary>
        public static bool GetInvoiceOnHold(ref InvoiceVO invoice)
        {
            using (AccountsProj.Store.frmInvoiceSelect objForm = new AccountsProj.Store.frmInvoiceSelect())
            {
                objForm.ShowInvoiceSelect(invoice.Kind, isMultiSelect: true, invoices: null, isInvoiceOnHold: true, invoicePropertyId: invoice.InvoiceProperty.Id);
                if (objForm.invoiceSelect != null)
                {
                    invoice = objForm.invoiceSelect;
                    invoice.InvoiceOnHold = false;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Collects items to return and passes them to ImportReturnInvoice. A return invoice picks
        /// from invoices of the matching base kind. A saved sales or purchase invoice offers only
        /// itself. An unsaved one lets the user pick freely.
        /// </summary>
        internal static void InvoiceReturn(ref InvoiceVO invoice, ref GridView gridViewInvoice, InvoiceFDM fdm
            , StoreVO mainStore, TaxVO taxDefualt, bool isTaxable, InvoiceSettingsVO invoiceSettings, ref bool userClosing)
        {
            using (AccountsProj.Store.frmInvoiceSelect objForm = new AccountsProj.Store.frmInvoiceSelect())
            {
                if (invoice.Kind == InvoiceVO.Kinds.SalesReturn)
                {
                    objForm.ShowInvoiceSelect(InvoiceVO.Kinds.Sales, isMultiSelect: true);
                }
                else if (invoice.Kind == InvoiceVO.Kinds.PurchaseReturn)
                {
                    objForm.ShowInvoiceSelect(InvoiceVO.Kinds.Purchase, isMultiSelect: true);
                }
                else
                {
                    if (invoice.Id != Guid.Empty && (invoice.Kind == InvoiceVO.Kinds.Sales || invoice.Kind == InvoiceVO.Kinds.Purchase))
                    {
                        IList<InvoiceVO> invoices = new List<InvoiceVO>();
                        invoices.Add(invoice);
                        objForm.ShowInvoiceSelect(invoice.Kind, isMultiSelect: true, invoices: invoices);
                    }
                    else if (invoice.Id == Guid.Empty && (invoice.Kind == InvoiceVO.Kinds.Sales || invoice.Kind == InvoiceVO.Kinds.Purchase))
                    {
                        objForm.ShowInvoiceSelect(invoice.Kind, isMultiSelect: true);
                        // An empty selection on an unsaved invoice sets userClosing and stops, so
                        // the caller can close the form instead of showing an empty return.
                        if (!objForm.invoiceItems.Any())
                        {
                            userClosing = true;
                            return;
                        }
                        if (objForm.invoiceItems != null && objForm.invoiceItems.Count > 0 && objForm.invoiceItems[0].Invoice is not null)
                        {
                            // The invoice of the first picked item replaces the unsaved one. Its
                            // kind and property then decide which return form ImportReturnInvoice
                            // opens.
                            invoice = objForm.invoiceItems[0].Invoice;
                        }
                    }
                }
                // For return invoices, ImportReturnInvoice opens no form because their kind is not
                // Sales or Purchase. The built rows simply become this invoice's items.
                invoice.InvoiceItems = ImportReturnInvoice(objForm.invoiceItems, ref invoice, ref gridViewInvoice, fdm, mainStore, taxDefualt, isTaxable, invoiceSettings);
            }
        }

        /// <summary>
        /// Copies the focused row Recurrence times into consecutive periods. Each copy is written
        /// into the blank slot after the last row that has an item, and a new blank row is added
        /// after each write so the next copy has a slot.
        /// </summary>
        public static void Repetition(ref GridView gridViewInvoice, InvoiceFDM fdm)
        {
            var invItem = ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle];
            ItemRepetition itemRep = new ItemRepetition();
            itemRep.Customer = invItem.Invoice.CustomerSupplier;
            itemRep.Item = invItem.Item;
            itemRep.CostCenter = invItem.CostCenter;
            decimal itemPrice = 0;
            // The price plan is used only when customer, item and cost center are all set. A plan
            // price of 0 falls back to the row's own price.
            if (invItem.Invoice.CustomerSupplier is not null && invItem.Item is not null && invItem.CostCenter is not null)
            {
                itemPrice = fdm.getItemPriceFromPricePlan(invItem.Invoice.CustomerSupplier, invItem.Item, invItem.CostCenter);
            }
            if (itemPrice == 0)
                itemPrice = invItem.ItemPrice;
            var frm = new AppFormBase().ShowUsingFormDialog<frmItemRepetition>(itemRep);
            var itemsCount = ((IList<InvoiceItemVO>)gridViewInvoice.DataSource).Count(o => o.Item != null);
            var dateFrom = frm.repetition.From;
            var toDate = frm.repetition.ToDate;
            for (int i = 0; i < frm.repetition.Recurrence; i++)
            {
                var invClone = fdm.invoiceItemClone(invItem);
                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[itemsCount] = invClone;
                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[itemsCount].ItemPrice = itemPrice;
                if (((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[itemsCount].InvoiceItemSubscription == null)
                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[itemsCount].InvoiceItemSubscription = new InvoiceItemSubscriptionVO();
                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[itemsCount].InvoiceItemSubscription.SubscriptionFromDate = dateFrom;
                // Each copy covers [from, from + EveryDay], and then from moves on by EveryDay.
                // For example, EveryDay 30 with three repeats gives days 0–30, 30–60 and 60–90.
                toDate = dateFrom.AddDays(frm.repetition.EveryDay); ;
                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[itemsCount].InvoiceItemSubscription.SubscriptionToDate = toDate;
                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[itemsCount].InvoiceItemSubscription.Subscriber = invItem.InvoiceItemSubscription?.Subscriber;
                dateFrom = dateFrom.AddDays(frm.repetition.EveryDay);
                AppInvoiceHelper.gridViewInvoiceAddNewRow(ref gridViewInvoice);
                itemsCount++;
            }
        }

        /// <summary>
        /// For items marked as accounts, lets the user pick the row's account. A chosen account
        /// clears the row's customer. A chosen customer/supplier sets the row's customer and uses
        /// that customer's account. If nothing usable is chosen, the row is left as it is.
        /// </summary>
        internal static void insertAccount(int rowHandle, ref GridView gridViewInvoice, ref InvoiceVO invoice, InvoiceFDM fdm)
        {
            var invItem = (InvoiceItemVO)gridViewInvoice.GetRow(gridViewInvoice.FocusedRowHandle);
            if (invItem.Item is null || invItem.Item.IsAccount == false)
                return;

            AppHelper.Code = gridViewInvoice.EditingValue?.ToString();
            frmServerSelect objFo = new frmServerSelect(frmServerSelect.Kinds.Account);
            objFo.ShowDialog();

            AccountVO acc = null;

            var selectedAccount = AppHelper.Obj as AccountVO;
            if (selectedAccount is not null)
            {
                acc = selectedAccount;
                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[rowHandle].CustomerSupplier = null;
            }
            else
            {
                CustomerSupplierVO customerSupplier = AppHelper.Obj as CustomerSupplierVO;
                if (customerSupplier is not null)
                {
                    acc = AppInvoiceHelper.getCustomerSupplierAccount(customerSupplier, fdm);
                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[rowHandle].CustomerSupplier = customerSupplier;
                }
            }
            if (acc == null)
                return;
            ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[rowHandle].ItemAccount = acc;
            gridViewInvoice.UpdateCurrentRow();
        }

        /// <summary>
        /// Fills an empty Note or Reference cell from templates picked in a dialog. Cells that
        /// already hold text are left alone.
        /// </summary>
        internal static void getNoteFromTemplate(ref GridView gridViewInvoice)
        {
            if (gridViewInvoice.EditingValue is not null)
                return;
            var sbResult = new System.Text.StringBuilder();
            using (frmServerSelect objForm = new frmServerSelect(frmServerSelect.Kinds.Template))
            {
                objForm.ShowDialog();

                // All chosen template names are joined with no separator, and a space is added at
                // the end. For example, "A" and "B" give "AB ".
                foreach (TemplateVO template in objForm.ObjectList)
                {
                    sbResult.Append(template.Name);
                }
            }

            // The open editor is updated as well as the row. Otherwise the editor would write its
            // old text back when it closes. The caret is placed after the inserted text.
            TextEdit editor = gridViewInvoice.ActiveEditor as TextEdit;

            if (gridViewInvoice.FocusedColumn.Name == "Note")
            {
                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle].Note = sbResult.ToString() + " ";
                if (editor is not null)
                {
                    editor.EditValue = ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle].Note;
                    editor.SelectionStart = ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle].Note.Length;
                }
            }
            else
            {
                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle].Reference = sbResult.ToString() + " ";
                if (editor is not null)
                {
                    editor.EditValue = ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle].Reference;
                    editor.SelectionStart = ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle].Reference.Length + 1;
                }
            }
            gridViewInvoice.RefreshData();

        }
        /// <summary>
        /// Narrows a lookup's list when its editor opens, based on the focused row. Colours are
        /// limited to those bought for the item in the row's store (sales only), units to the
        /// item's units, and stores to the invoice branch's stores. Expiry dates come from the
        /// item's stock.
        /// </summary>
        internal static void gridViewInvoice_ShownEditor(object sender, EventArgs e
                        , ref InvoiceVO _invoice, InvoiceFDM _fdm, ref WinSelectionTextbox stbBranch
                        , ref DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit expiryDateLookUp)
        {
            var view = (GridView)sender;

            if (view.FocusedRowHandle < 0)
                return;

            switch (view.FocusedColumn.FieldName)
            {
                case "ItemColor.Id":
                    if (_invoice.Kind == InvoiceVO.Kinds.Sales && view.ActiveEditor is DevExpress.XtraEditors.LookUpEdit)
                    {
                        var lkUp = (DevExpress.XtraEditors.LookUpEdit)view.ActiveEditor;
                        var invItem = ((IList<InvoiceItemVO>)view.DataSource).ToList()[view.FocusedRowHandle];
                        if (invItem.Item is null)
                            break;
                        lkUp.Properties.DataSource = _fdm.GetItemAttributeInnerPurchased(ItemAttributeVO.Kinds.Color, invItem.Item.Id
                                                                             , ((IList<InvoiceItemVO>)view.DataSource).ToList()[view.FocusedRowHandle].Store);
                    }
                    break;
                case "Unit.Id":
                    if (view.ActiveEditor is DevExpress.XtraEditors.LookUpEdit)
                    {
                        var lkUp = (DevExpress.XtraEditors.LookUpEdit)view.ActiveEditor;
                        var item = ((IList<InvoiceItemVO>)view.DataSource).ToList()[view.FocusedRowHandle].Item;
                        if (item is null)
                            break;
                        lkUp.Properties.DataSource = _fdm.GetItemUnits(item);
                    }
                    break;
                case "Store.Id":
                    // The store list is narrowed only when the invoice has a branch and the branch
                    // box shows text. An empty result keeps the lookup's full list.
                    if (_invoice.Branch is null || string.IsNullOrEmpty(stbBranch.Text))
                        break;

                    if (view.ActiveEditor is DevExpress.XtraEditors.LookUpEdit)
                    {
                        var lkUp = (DevExpress.XtraEditors.LookUpEdit)view.ActiveEditor;
                        var stores = _fdm.GetStoreBy(_invoice.Branch.Id, StoreVO.Kinds.Store);
                        if (stores.Count > 0)
                            lkUp.Properties.DataSource = stores;
                    }
                    break;
                case "ItemExpiryDateOut.ExpiryDateOut":
                    var itemExpiry = ((IList<InvoiceItemVO>)view.DataSource).ToList()[view.FocusedRowHandle].Item;
                    // Picking an existing expiry date applies only to items that use expiry dates,
                    // and not to purchases or sales returns.
                    if (itemExpiry is null || itemExpiry.UseExpiryDate == false || _invoice.Kind == InvoiceVO.Kinds.Purchase
                        || _invoice.Kind == InvoiceVO.Kinds.SalesReturn)
                        break;

                    // The column's editor is swapped for the expiry lookup, and the editor is
                    // shown again so that the active editor is that lookup.
                    view.FocusedColumn.ColumnEdit = expiryDateLookUp;
                    view.ShowEditor();

                    var cmb = (view.ActiveEditor) as DevExpress.XtraEditors.LookUpEdit;

                    if (cmb != null)
                    {
                        var unitId = ((IList<InvoiceItemVO>)view.DataSource).ToList()[view.FocusedRowHandle].Unit.Id;
                        // The conversion rate of the row's unit is looked up in the item's unit
                        // list. Single expects exactly one match for that unit Id.
                        var conversionRate = ((IList<InvoiceItemVO>)view.DataSource).ToList()[view.FocusedRowHandle].Item.Units.Single(o => o.Unit.Id == unitId).ConversionRate;
                        cmb.Properties.DataSource = _fdm.GetItemExpiryDate(itemExpiry.Id, ((IList<InvoiceItemVO>)view.DataSource).ToList()[view.FocusedRowHandle].ExpiryDateIn, conversionRate);
                    }

                    break;
            }
        }

        /// <summary>
        /// For each purchased product row, inserts its raw materials as rows of the manufacturing
        /// sale invoice. The ref invoice becomes that sale invoice. The purchase row's price is
        /// then set to the total of the raw materials that were inserted.
        /// </summary>
        public static void addManufacturingSaleInvoice(ref GridView gvSaleInvoice, ref InvoiceVO invoice, ref bool insertItemSerialNumber
                , int focusedRowHandle, decimal itemPrice, decimal itemQuantity, ItemAttributeVO secondaryUnit
                , StoreVO mainStore, TaxVO taxDefualt, bool isTaxable, InvoiceSettingsVO invoiceSettings, InvoiceFDM fdm, bool v1, bool v2, object value, InvoiceItemVO.RowRefKinds none, ItemVO.Filters filetr, IList<InvoiceItemVO> invoicePurchaseItemList, ref ManufacturingInvoiceVO manufacturingInvoice)
        {

            if (invoicePurchaseItemList != null && invoicePurchaseItemList.Count > 0)
            {
                invoice = manufacturingInvoice.SaleInvoice;
                foreach (var invoiceItem in invoicePurchaseItemList)
                {
                    decimal itemPriceNew = 0;
                    foreach (var itemRaw in invoiceItem.Item.ItemRaws)
                    {
                        // The raw item's code is placed in the shared AppHelper.Code before each
                        // insert, and the raw item's unit is passed as the secondary unit.
                        AppHelper.Code = itemRaw.Item.Code;
                        secondaryUnit = itemRaw.Unit;
                        // focusedRowHandle++ passes the current handle and then moves on, so the
                        // raw materials fill consecutive rows.
                        var saleInvoiceItemList = AppInvoiceHelper.InsertItem(ref gvSaleInvoice, ref invoice, ref insertItemSerialNumber, focusedRowHandle++, itemRaw.ItemPrice, itemRaw.Quantity, secondaryUnit, mainStore, taxDefualt, isTaxable, invoiceSettings, fdm, false, true, itemRaw.Item, InvoiceItemVO.RowRefKinds.None, filetr);
                        if (saleInvoiceItemList != null && saleInvoiceItemList.Count > 0)
                        {
                            itemPriceNew += itemRaw.Total;
                            // The link value ItemSequence + 1 is the value the Quantity case of
                            // gridViewInvoice_CellValueChanged later searches for, to scale these
                            // sale rows.
                            saleInvoiceItemList[0].PurchaseItemRow = invoiceItem.ItemSequence + 1;
                        }
                    }
                    // For example, raw totals of 30 and 20 give the purchase row a price of 50.
                    // Raw materials whose insert returned no rows do not count toward the price.
                    invoiceItem.ItemPrice = itemPriceNew;
                }
            }
        }

        /// <summary>
        /// Marks each sale row as belonging to the purchased row by writing ItemSequence + 1. This
        /// is the same key used by addManufacturingSaleInvoice.
        /// </summary>
        public static void bindSaleItemsToPurfchaseInvoice(InvoiceItemVO purchasedInvoiceItem, IList<InvoiceItemVO> invoiceSaleItemList, ref ManufacturingInvoiceVO manufacturingInvoice)
        {

            if (invoiceSaleItemList != null && invoiceSaleItemList.Count > 0)
            {
                foreach (var saleIteme in invoiceSaleItemList)
                {
                    saleIteme.PurchaseItemRow = purchasedInvoiceItem.ItemSequence + 1;
                }
            }
        }

        /// <summary>
        /// Creates an invoice from a lease's orders and links it to the lease. A single order is
        /// converted with the given invoice property. With several orders, the user picks them in a
        /// dialog. Only an invoice with a non-empty Id is linked and saved.
        /// </summary>
        public static void InvoiceAdd(ref LeaseVO lease, ref GridView gvInvoices, LeaseFDM fdm, InvoicePropertiesVO invoiceProperty)
        {
            InvoiceVO invoice;
            if (lease.LeaseOrders != null && lease.LeaseOrders.Count == 1)
            {
                var leaseOrder = lease.LeaseOrders[0].LeaseOrder;
                invoice = OrderHelper.ConvertOrderToInvoice(ref leaseOrder, checkFirstRow: false, invoiceProperty: invoiceProperty);
                if (invoice == null || invoice.Id == Guid.Empty)
                {
                    return;
                }

                // The link points back to the lease, and the whole lease is persisted so the link
                // is stored with it.
                lease.LeaseInvoices.Add(new LeaseInvoiceVO() { LeaseParent = lease, Invoice = invoice });
                fdm.Persist(lease);
            }
            else if (lease.LeaseOrders != null && lease.LeaseOrders.Count > 1)
            {
                var orders = lease.LeaseOrders.Select(o => o.LeaseOrder).ToList();
                frmOrderSelect orderBrowser = new frmOrderSelect();
                orderBrowser.OrderSelectShow(OrderVO.OrderTypes.Order, OrderVO.Kinds.Sales, OrderPropertiesVO.RequestTypes.request, orders: orders);
                if (AppHelper.Orders.Count == 0)
                {
                    return;
                }

                // The first order the user picked is converted.
                var leaaseOrder = AppHelper.Orders[0];
                // Unlike the single-order branch, no invoice property is passed here, so the
                // conversion uses its default property.
                invoice = OrderHelper.ConvertOrderToInvoice(ref leaaseOrder, checkFirstRow: false);
                if (invoice == null || invoice.Id == Guid.Empty)
                {
                    return;
                }

                lease.LeaseInvoices.Add(new LeaseInvoiceVO() { LeaseParent = lease, Invoice = invoice });
                fdm.Persist(lease);
            }
        }

        /// <summary>
        /// Applies a project picked in a dialog to the invoice header and to every row that has an
        /// item. Blank rows are skipped. Cancelling the dialog changes nothing.
        /// </summary>
        public static void InsertProjectToInvoice(ref GridView gridViewInvoice, ref InvoiceVO invoice)
        {
            frmServerSelect frm_Selection = new frmServerSelect(frmServerSelect.Kinds.ProjectSelect);
            frm_Selection.ShowDialog();
            var project = AppHelper.Obj as ProjectVO;
            if (project != null)
            {
                invoice.Project = project;
                foreach (var item in (IList<InvoiceItemVO>)gridViewInvoice.DataSource)
                {
                    if (item.Item is null)
                        continue;
                    item.Project = invoice.Project;
                }
                gridViewInvoice.RefreshData();
            }
        }

        /// <summary>
        /// Opens the customer form that fits the invoice property. Without a property, the full
        /// form opens. Otherwise the property's CustomerFormType picks the full or the simple form,
        /// and any other value opens no form.
        /// </summary>
        public static void CustomerShowForm(InvoicePropertiesVO invoiceProperty = null, Guid customerId = default, CustomerSupplierVO parent = null, CustomerSupplierVO.Kinds kind = CustomerSupplierVO.Kinds.Customer, bool isDialog = true)
        {
            if (invoiceProperty == null)
            {
                Accounts.frmCustSuppItem customerForm = new Accounts.frmCustSuppItem();
                customerForm.ShowForm(customerId, parent, kind: kind, isDialog: isDialog);
                return;
            }

            switch (invoiceProperty.CustomerFormType)
            {
                case InvoicePropertiesVO.CustomerFormTypes.Normal:
                    Accounts.frmCustSuppItem customerForm = new Accounts.frmCustSuppItem();
                    customerForm.ShowForm(customerId, parent, kind: kind, isDialog: isDialog);
                    break;
                case InvoicePropertiesVO.CustomerFormTypes.Simple:
                    Accounts.frmCustomerSimple customerSimpleForm = new Accounts.frmCustomerSimple();
                    customerSimpleForm.ShowForm(customerId, parent, kind: kind, isDialog: isDialog);
                    break;
            }
        }
    }
}
