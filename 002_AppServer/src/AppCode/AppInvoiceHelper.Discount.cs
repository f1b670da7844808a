/*
 * Static helpers drive a DevExpress invoice grid whose DataSource is cast to IList<InvoiceItemVO>
 * throughout, so every method assumes that list type and reads or writes rows through it.
 * SetGridProperty applies per-invoice column and account-field settings. The subscription helpers
 * fill subscriber and end-date data on subscription lines. CreateItemExpiryDateOut builds an
 * expiry-date column and lookup and wires the lookup's value-changed and the grid's focused-column
 * handlers, which then pick a stock batch for the focused row. InvoiceDiscount computes a total
 * discount and spreads it across item rows. Handlers are added on every call and never removed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace AppServer.AppCode
{
    public partial class AppInvoiceHelper
    {
        /// <summary>
        /// Columns are matched to InvoicePropertyGridVO entries by column Name, not by FieldName.
        /// </summary>
        public static void SetGridProperty(ref DevExpress.XtraGrid.Views.Grid.GridView gridViewInvoice, Data.VO.Store.InvoicePropertiesVO invoiceProperty, System.Collections.ArrayList invoiceObjectList, ref WinControls.WinSelectionTextbox stbAccountCredit,ref WinControls.WinSelectionTextbox stbAccountDebit, ref WinControls.WinSelectionTextbox stbDiscountAcc, ref DevExpress.XtraEditors.PanelControl gAccounts)
        {
            // Without usable properties the column and account settings are skipped, but the
            // ProfitCalculation, row-number and lock steps below still run.
            if (invoiceProperty != null && invoiceProperty.InvoicePropertyGrid != null && invoiceProperty.InvoicePropertyGrid.Count > 0)
            {
                // Only shown fields are kept, sorted by SequenceOrder, so a column whose field is
                // hidden or absent stays hidden by the loop.
                IList<Data.VO.Store.InvoicePropertyGridVO> shownFields = invoiceProperty.InvoicePropertyGrid.Where(o => o.IsShow).OrderBy(o => o.SequenceOrder).ToList();
                // A ref parameter can't be captured in a lambda, so this local copy is what the
                // predicates below read.
                DevExpress.XtraGrid.Views.Grid.GridView gridView = gridViewInvoice;
                for (int i = 0; i < gridViewInvoice.Columns.Count; i++)
                {
                    // Every column is hidden first and only re-shown when a shown field matches
                    // it.
                    gridViewInvoice.Columns[i].Visible = false;
                    // A column whose name contains "ExpiryDate" gets in even without its own field
                    // entry and then borrows the settings of the "ExpiryDate" field.
                    if (gridViewInvoice.Columns[i].Name.Contains("ExpiryDate") || shownFields.Any(o => o.FieldId.Equals(gridView.Columns[i].Name)))
                    {
                        Data.VO.Store.InvoicePropertyGridVO field = shownFields.FirstOrDefault(o => o.FieldId == gridView.Columns[i].Name);
                        if (field == null)
                        {
                            // For example, a column named "ItemExpiryDateOut" with no field of
                            // that id takes the "ExpiryDate" field's width, position, lock and
                            // caption; if that field isn't shown either, the column stays hidden.
                            field = shownFields.FirstOrDefault(o => o.FieldId.Equals("ExpiryDate"));
                            if (field == null)
                                continue;
                        }
                        gridViewInvoice.Columns[i].Width = field.FieldWidth;
                        // Every entry in shownFields has IsShow true, so this always makes the
                        // matched column visible.
                        gridViewInvoice.Columns[i].Visible = field.IsShow;
                        // SequenceOrder counts from 1 and VisibleIndex from 0, so order 1 becomes
                        // the first visible position.
                        if (gridViewInvoice.Columns[i].Visible)
                            gridViewInvoice.Columns[i].VisibleIndex = field.SequenceOrder - 1;
                        gridViewInvoice.Columns[i].OptionsColumn.AllowEdit = !field.IsReadOnly;
                        gridViewInvoice.Columns[i].Caption = field.Name;
                    }
                }
                // Each lock flag disables its selector independently of the hide flags below.
                stbAccountCredit.Enabled = !invoiceProperty.AccountCreditLock;
                stbAccountDebit.Enabled = !invoiceProperty.AccountDebitLock;
                stbDiscountAcc.Enabled = !invoiceProperty.AccountDiscountLock;
                // When all three are hidden the whole panel is hidden and the individual Visible
                // values are left as they were.
                if (invoiceProperty.AccountCreditHide && invoiceProperty.AccountDebitHide && invoiceProperty.AccountDiscountHide)
                    gAccounts.Visible = false;
                else
                {
                    stbAccountCredit.Visible = !invoiceProperty.AccountCreditHide;
                    stbAccountDebit.Visible = !invoiceProperty.AccountDebitHide;
                    stbDiscountAcc.Visible = !invoiceProperty.AccountDiscountHide;
                }
            }
            // Profit is shown exactly when item cost is shown; both columns must exist or the
            // indexer returns null and this throws.
            gridViewInvoice.Columns["ProfitCalculation"].Visible = gridViewInvoice.Columns["ItemCost"].Visible;
            AppServer.XtraGrid.GridHelper.ShowRowNumber(gridViewInvoice);
            gridViewInvoice.OptionsView.ColumnAutoWidth = false;
            // The last element of invoiceObjectList carries the user's lock flags. An empty list
            // makes this index -1 and throws, and a non-dictionary last element skips the locks.
            Dictionary<string, bool> invoiceProperties = invoiceObjectList[invoiceObjectList.Count - 1] as Dictionary<string, bool>;
            if (invoiceProperties != null)
            {
                // Both keys must be present in the dictionary, or the lookup throws
                // KeyNotFoundException.
                gridViewInvoice.Columns["ItemPrice"].OptionsColumn.AllowEdit = !invoiceProperties["UserItemPriceLock"];
                gridViewInvoice.Columns["Quantity"].OptionsColumn.AllowEdit = !invoiceProperties["UserQuantityLock"];
            }
        }
        public static void InsertSubscriberToInvoiceItem(ref Data.VO.Store.InvoiceVO invoice, ref DevExpress.XtraGrid.Views.Grid.GridView gvInvoice)
        {
            // Purchase orders are skipped, and so are invoices without a customer or grid without
            // data.
            if (invoice.Kind != Data.VO.Store.InvoiceVO.Kinds.PurchaseOrder)
                if (invoice.CustomerSupplier != null && gvInvoice.DataSource != null)
                    if (((IList<Data.VO.Store.InvoiceItemVO>)gvInvoice.DataSource).Any(o => o.Item != null && o.Item.ItemClass?.Subscription == true))
                    {
                        // A line counts as a subscription only when ItemClass is non-null and its
                        // Subscription is true. ToList snapshots the matches before they are
                        // changed, and each match must already have an InvoiceItemSubscription
                        // object.
                        foreach (Data.VO.Store.InvoiceItemVO item in ((IList<Data.VO.Store.InvoiceItemVO>)gvInvoice.DataSource).Where(o => o.Item != null && o.Item.ItemClass?.Subscription == true).ToList())
                        {
                            item.InvoiceItemSubscription.Subscriber = invoice.CustomerSupplier;
                        }
                        // The values are set on the objects directly, so the grid is refreshed to
                        // show them.
                        gvInvoice.RefreshData();
                    }
        }
        /// <summary>
        /// Called while the count cell is being edited: the editor's current value is read as a
        /// number of days.
        /// </summary>
        public static void SetSubscriptionToDate_ByCount(ref DevExpress.XtraGrid.Views.Grid.GridView gridViewInvoice, int RowHandle)
        {
            // RowHandle is used directly as an index into the data source, so it must equal the
            // row's list position.
            Data.VO.Store.ItemVO item = ((IList<Data.VO.Store.InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].Item;
            if (item != null)
                item.ItemClass = Data.CommonMethods.TypeExtenions.Unproxy(item.ItemClass);
            if (item != null && item.ItemClass != null &&
                item.ItemClass.Subscription &&
                ((IList<Data.VO.Store.InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].InvoiceItemSubscription.SubscriptionFromDate.HasValue)
            {
                // Only ByCount subscriptions get an end date derived from the count; other effect
                // kinds are left untouched.
                if (((IList<Data.VO.Store.InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].InvoiceItemSubscription != null &&
                    item.ItemClass.SubscriptionEffectKind == Data.VO.Store.ItemAttributeVO.SubscriptionEffectKinds.ByCount)
                {
                    DateTime Date = ((IList<Data.VO.Store.InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].InvoiceItemSubscription.SubscriptionFromDate.Value;
                    // Fractional values work, since AddDays takes a double: 1.5 adds 36 hours.
                    double days = System.Convert.ToDouble(gridViewInvoice.EditingValue);
                    // For example, a from date D with 30 typed in gives a to date of D plus 30
                    // days, and Count is set to 30.
                    Date = Date.AddDays(days);
                    ((IList<Data.VO.Store.InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].InvoiceItemSubscription.SubscriptionToDate = Date;
                    ((IList<Data.VO.Store.InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].Count = System.Convert.ToDecimal(days);
                }
            }
        }

        /// <summary>
        /// The new column is bound to the nested path ItemExpiryDateOut.ExpiryDateOut, and the
        /// lookup is configured but not attached to the column here.
        /// </summary>
        public static void CreateItemExpiryDateOut(ref DevExpress.XtraGrid.Views.Grid.GridView gridViewInvoice, ref DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit expiryDateLookUp, int index)
        {
            DevExpress.XtraGrid.Columns.GridColumn colItemExpiryDateOut = new DevExpress.XtraGrid.Columns.GridColumn();
            colItemExpiryDateOut.VisibleIndex = index;
            colItemExpiryDateOut.Name = "ItemExpiryDateOut";
            colItemExpiryDateOut.FieldName = "ItemExpiryDateOut.ExpiryDateOut";
            colItemExpiryDateOut.Caption = Data.CommonMethods.HelperName.ExpiryDate;

            // Rows show the formatted ExpiryDate while EditValue holds the batch Id, which the
            // value-changed handler parses as a Guid.
            expiryDateLookUp.Name = "expiryDateLookUp";
            expiryDateLookUp.DisplayMember = "ExpiryDate";
            expiryDateLookUp.ValueMember = "Id";
            expiryDateLookUp.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ExpiryDate", 0, Data.CommonMethods.HelperName.ExpiryDate));
            expiryDateLookUp.Columns["ExpiryDate"].FormatString = AppServer.AppCode.AppHelper.FormatDate;
            expiryDateLookUp.Columns["ExpiryDate"].FormatType = DevExpress.Utils.FormatType.DateTime;
            expiryDateLookUp.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("QuantityLeft", 0, Data.CommonMethods.HelperName.QuantityLeft));
            expiryDateLookUp.Columns["QuantityLeft"].FormatType = DevExpress.Utils.FormatType.Numeric;
            expiryDateLookUp.Columns["QuantityLeft"].FormatString = "n2";
            expiryDateLookUp.NullText = "";
            // A ref parameter can't be captured by the lambda, so the handler closes over this
            // local copy of the view.
            DevExpress.XtraGrid.Views.Grid.GridView view = gridViewInvoice;
            // Each call adds another subscription to the same lookup, so calling this twice runs
            // the handler twice per change.
            expiryDateLookUp.EditValueChanged += (sender, e) => ExpiryDateLookUp_EditValueChanged(sender, e, ref view);
            AppServer.AppCode.AppInvoiceHelper.FocusedColumnChangedEvent(ref gridViewInvoice);
            gridViewInvoice.Columns.Add(colItemExpiryDateOut);
        }

        /// <summary>
        /// Picks a stock batch for the focused row: the lookup's DataSource must be an
        /// IList&lt;ItemExpiryDateInVO&gt; holding exactly one entry with the chosen Id, or Single
        /// throws.
        /// </summary>
        private static void ExpiryDateLookUp_EditValueChanged(Object sender, EventArgs e, ref DevExpress.XtraGrid.Views.Grid.GridView gridViewInvoice)
        {
            if (((DevExpress.XtraEditors.LookUpEdit)sender).EditValue == null)
                return;
            Guid id = new Guid(((DevExpress.XtraEditors.LookUpEdit)sender).EditValue.ToString());
            // The focused column's editor is detached before the stock check, so it is gone even
            // when the pick is rejected.
            gridViewInvoice.FocusedColumn.ColumnEdit = null;
            // For example, a row quantity of 5 against a batch with QuantityLeft 3 shows the
            // message and leaves the row unchanged; 3 against 3 passes.
            if (((IList<Data.VO.Store.InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle].Quantity > (((DevExpress.XtraEditors.LookUpEdit)sender).Properties.DataSource as IList<Data.VO.Store.ItemExpiryDateInVO>).Single(o => o.Id == id).QuantityLeft)
            {
                AppHelper.ShowMessage(AppHelper.GetDashBoardForm(), "The Quantity of the Item is out of stock");
                return;
            }
            ((IList<Data.VO.Store.InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle].ItemExpiryDateInIds = new List<Guid>();
            ((IList<Data.VO.Store.InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle].ItemExpiryDateInIds.Add(id);
            // The row's id list is replaced by a one-element list, so only the latest batch is
            // kept.
            if (((IList<Data.VO.Store.InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle].ItemExpiryDateOut == null)
                ((IList<Data.VO.Store.InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle].ItemExpiryDateOut = new Data.VO.Store.ItemExpiryDateOutVO();
            ((IList<Data.VO.Store.InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle].ItemExpiryDateOut.ExpiryDateOut = System.Convert.ToDateTime(((DevExpress.XtraEditors.LookUpEdit)sender).Text);
        }
        /// <summary>
        /// Each call adds one more handler to the view.
        /// </summary>
        public static void FocusedColumnChangedEvent(ref DevExpress.XtraGrid.Views.Grid.GridView gridViewInvoice)
        {
            gridViewInvoice.FocusedColumnChanged += GridViewInvoice_FocusedColumnChanged;
        }

        /// <summary>
        /// Reacts to the focused column by its Name.
        /// </summary>
        private static void GridViewInvoice_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridInvoice = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            switch (e.FocusedColumn.Name)
            {
                case "ItemExpiryDateOut":
                    // Moving onto the expiry column opens the cell editor, and a lookup editor
                    // also has its drop-down opened at once.
                    gridInvoice.ShowEditor();
                    if (gridInvoice.ActiveEditor is DevExpress.XtraEditors.LookUpEdit)
                        (gridInvoice.ActiveEditor as DevExpress.XtraEditors.LookUpEdit).ShowPopup();
                    break;
                case "ItemExpiryDateOut.ExpiryDateOut":
                    // Clears the editor of the column found by this key.
                    gridInvoice.Columns["ItemExpiryDateOut.ExpiryDateOut"].ColumnEdit = null;
                    break;

            }
        }

        /// <summary>
        /// The ref parameters carry results back: totalDiscount, isStillCalculating and the grid's
        /// Discount and DiscountedMoney cells.
        /// </summary>
        public static void InvoiceDiscount(bool IsDiscountInclusiveTax, FDM.Store.InvoiceFDM fdm, ref DevExpress.XtraGrid.Views.Grid.GridView gridViewInvoice, ref decimal totalDiscount, ref bool isStillCalculating, string invoiceDiscount, decimal totalGross, decimal invoiceTotal, bool discountCalac = true, Data.VO.Commons.DiscountVO discountItem = null, string InvoiceDiscountOrginal = null, decimal maxDiscount = 0, System.Guid invoiceDiscountId = default, string actionCode = null, decimal actionValue = 0, decimal actionLimitValue = 0)
        {
            if (discountCalac)
            {
                // In the tax-inclusive case the formula runs on invoiceTotal and the result is
                // scaled to the gross. For example, 50 on an invoiceTotal of 500 with a totalGross
                // of 400 gives 50 × 400 / 500 = 40; an invoiceTotal of zero throws
                // DivideByZeroException.
                if (IsDiscountInclusiveTax)
                {
                    if (!string.IsNullOrEmpty(InvoiceDiscountOrginal))
                        invoiceDiscount = InvoiceDiscountOrginal;
                    totalDiscount = (decimal)fdm.FormulaCalculation(invoiceDiscount, invoiceTotal);
                    totalDiscount = totalDiscount * (totalGross / invoiceTotal);
                }
                else
                    totalDiscount = (decimal)fdm.FormulaCalculation(invoiceDiscount, totalGross);
            }
            IList<Data.VO.Store.StoreVO> itemGroups = null;
            decimal discountValue = 0;
            if (discountItem != null)
            {
                // When the supervisor dialog closes without authorisation, the method returns
                // before any row is touched. Otherwise the supervisor's MaxDiscount replaces the
                // maxDiscount argument.
                if (discountItem.ApprovalNeeded)
                {
                    AppServer.Store.frmSupervisourLogin form = new AppServer.Store.frmSupervisourLogin();
                    form.ShowDialog();
                    if (!AppHelper.IsAuthorised)
                        return;
                    else
                        maxDiscount = AppServer.Store.frmSupervisourLogin.MaxDiscount;
                }
                itemGroups = fdm.GetItemGroupsBy(discountItem);
                // With no item groups, the base is the sum over every item row: TotalGross when
                // tax-inclusive, Total otherwise.
                if (discountItem.DiscountType == Data.VO.Commons.DiscountVO.DiscountTypes.Percentage)
                {
                    if (itemGroups.Count == 0)
                    {
                        if (IsDiscountInclusiveTax)
                            invoiceTotal = ((IList<Data.VO.Store.InvoiceItemVO>)gridViewInvoice.DataSource).Where(o => o.Item != null).Sum(o => o.TotalGross);
                        else
                            invoiceTotal = ((IList<Data.VO.Store.InvoiceItemVO>)gridViewInvoice.DataSource).Where(o => o.Item != null).Sum(o => o.Total);
                        totalDiscount = fdm.GetDiscount(totalDiscount + "%", invoiceTotal, invoiceTotal);

                    }
                    else
                    {
                        // With groups, only rows whose item group Id is in itemGroups count, and
                        // each such item must have a non-null ItemGroup.
                        if (IsDiscountInclusiveTax)
                            invoiceTotal = ((IList<Data.VO.Store.InvoiceItemVO>)gridViewInvoice.DataSource).Where(o => o.Item != null && itemGroups.Any(x => x.Id == o.Item.ItemGroup.Id)).Sum(o => o.TotalGross);
                        else
                            invoiceTotal = ((IList<Data.VO.Store.InvoiceItemVO>)gridViewInvoice.DataSource).Where(o => o.Item != null && itemGroups.Any(x => x.Id == o.Item.ItemGroup.Id)).Sum(o => o.Total);
                    }
                    // A zero Percentage falls back to the original formula string, or an empty
                    // one; otherwise it becomes a string such as "15%", evaluated against the base
                    // with maxDiscount passed through.
                    if (discountItem.Percentage == 0)
                        totalDiscount = fdm.GetDiscount(InvoiceDiscountOrginal ?? "", invoiceTotal, maxDiscount);
                    else
                        totalDiscount = fdm.GetDiscount(discountItem.Percentage + "%", invoiceTotal, maxDiscount);
                    // A non-positive discount stops here with no cells written and
                    // isStillCalculating left as it was.
                    if (totalDiscount <= 0)
                        return;
                }
                else
                {
                    // A fixed Amount replaces the total only when tax is excluded; in the
                    // inclusive case the formula result stays.
                    if (discountItem.DiscountType == Data.VO.Commons.DiscountVO.DiscountTypes.Amount)
                    {
                        if (!IsDiscountInclusiveTax)
                            totalDiscount = discountItem.Amount;
                    }
                }
                // With groups the base is recomputed as grouped TotalGross whatever the tax mode;
                // it is the divisor for each row's share below. The discount is then stored on the
                // first row's Invoice, so row 0 must exist and have an Invoice.
                if (itemGroups.Count > 0)
                    invoiceTotal = ((IList<Data.VO.Store.InvoiceItemVO>)gridViewInvoice.DataSource).Where(o => o.Item != null && itemGroups.Any(x => x.Id == o.Item.ItemGroup.Id)).Sum(o => o.TotalGross);
                ((IList<Data.VO.Store.InvoiceItemVO>)gridViewInvoice.DataSource)[0].Invoice.DiscountItem = discountItem;
            }
            // i is set to the grid row handle of each line that has an item, found from the
            // line's data-source index.
            int i = 0;
            // ToList snapshots the item rows, since SetRowCellValue changes the grid while the
            // loop runs.
            foreach (Data.VO.Store.InvoiceItemVO item in ((IList<Data.VO.Store.InvoiceItemVO>)gridViewInvoice.DataSource).Where(o => o.Item != null).ToList())
            {
                i = gridViewInvoice.GetRowHandle(((IList<Data.VO.Store.InvoiceItemVO>)gridViewInvoice.DataSource).IndexOf(item));

                if (itemGroups != null && itemGroups.Count > 0)
                {
                    if ((itemGroups != null && itemGroups.Count == 0) || itemGroups.Any(o => o.Id == item.Item.ItemGroup.Id))
                    {
                        // Each grouped row gets a share in proportion to its gross. For example, a
                        // total of 30 over grouped grosses of 200 and 100 (base 300) gives 20 and
                        // 10; both are rounded to AppHelper.Fraction places.
                        discountValue = totalDiscount * item.TotalGross / invoiceTotal;
                        gridViewInvoice.SetRowCellValue(i, gridViewInvoice.Columns["Discount"], System.Math.Round(discountValue, AppServer.AppCode.AppHelper.Fraction));
                        gridViewInvoice.SetRowCellValue(i, gridViewInvoice.Columns["DiscountedMoney"], System.Math.Round(discountValue, AppServer.AppCode.AppHelper.Fraction));
                        i++;
                    }
                    else
                        i++;
                }
                else
                {
                    // Only this no-group branch raises the flag; it is cleared after the loop on
                    // every path that reaches the loop.
                    isStillCalculating = true;
                    // Without groups a row's discount is totalDiscount multiplied by that row's
                    // TotalCost, not a share of a base.
                    discountValue = totalDiscount * item.TotalCost;
                    gridViewInvoice.SetRowCellValue(i, gridViewInvoice.Columns["Discount"], System.Math.Round(discountValue, AppServer.AppCode.AppHelper.Fraction));
                    gridViewInvoice.SetRowCellValue(i, gridViewInvoice.Columns["DiscountedMoney"], System.Math.Round(discountValue, AppServer.AppCode.AppHelper.Fraction));
                    i++;
                }
            }
            isStillCalculating = false;
        }

        /// <summary>
        /// Keeps only ASCII 0-9: "a-12.5b" becomes "125", an empty string stays empty and null is
        /// returned as null.
        /// </summary>
        public static string RemoveNonDigits(string input)
        {
            if (input == null)
            {
                return input;
            }

            string pattern = "[^0-9]";
            string replacement = "";
            var rx = new System.Text.RegularExpressions.Regex(pattern);
            return rx.Replace(input, replacement);
        }
    }
}
