/*
 * Provides static invoice helpers for a WinForms client. They draw subscription and expiry dates
 * in the invoice grid, save an invoice as a JSON template file and load one back, and round tax
 * amounts when an invoice's voucher does not balance. Saving and loading both take their folder
 * from GetInvoiceTemplatePath, which builds a per-kind Invoices subfolder and creates it if
 * absent. The invoice is passed by ref and replaced: saving hands back an empty invoice, and
 * loading hands back the deserialized one with its lines re-bound through the InvoiceFDM.
 */
using DevExpress.XtraGrid.Views.Grid;
using Data.VO.Store;
using System;
using Data.CommonMethods;
using Business.Helpers;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using FDM.Store;
using System.IO;
using System.Globalization;
using System.Text;

namespace AppServer.AppCode
{
    public partial class AppInvoiceHelper
    {
        /// <summary>
        /// The row is read through its row handle with GetRow, so a sorted or grouped grid shows
        /// each row's own dates.
        /// The row's item is returned through itemSubscription.
        /// </summary>
        public static void gvInvoice_CustomDrawCell(ref DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e, ref GridView gridViewInvoice, ref ItemVO itemSubscription)
        {

            // A column is formatted only when its value can be found; otherwise the grid's own
            // DisplayText stays.
            switch (e.Column.Name)
            {
                case nameof(InvoiceItemVO.SubscriptionFromDate):
                    // itemSubscription is set before the checks, so the caller gets the row's Item
                    // even when no text changes, and null when the row is not an InvoiceItemVO.
                    itemSubscription = (gridViewInvoice.GetRow(e.RowHandle) as InvoiceItemVO)?.Item;
                    if (itemSubscription == null)
                        return;

                    // ItemClass is reassigned with the result of Unproxy before its Subscription
                    // and SubscriptionDateTime flags are read.
                    itemSubscription.ItemClass = itemSubscription.ItemClass?.Unproxy();

                    // Only subscription item classes with a subscription record get custom text,
                    // and SubscriptionDateTime picks dd/MM/yyyy HH:mm over plain dd/MM/yyyy.
                    if (itemSubscription.ItemClass == null || !itemSubscription.ItemClass.Subscription 
                        || (gridViewInvoice.GetRow(e.RowHandle) as InvoiceItemVO).InvoiceItemSubscription == null)
                        return;
                    else if (itemSubscription.ItemClass.SubscriptionDateTime)
                        e.DisplayText = $"{(gridViewInvoice.GetRow(e.RowHandle) as InvoiceItemVO).InvoiceItemSubscription.SubscriptionFromDate:dd/MM/yyyy HH:mm}";
                    else
                        e.DisplayText = $"{(gridViewInvoice.GetRow(e.RowHandle) as InvoiceItemVO).InvoiceItemSubscription.SubscriptionFromDate:dd/MM/yyyy}";
                    break;

                // Same checks as the from-date column, but ItemClass is read as stored, without
                // the Unproxy step.
                case nameof(InvoiceItemVO.SubscriptionToDate):
                    itemSubscription = (gridViewInvoice.GetRow(e.RowHandle) as InvoiceItemVO)?.Item;
                    if (itemSubscription == null || itemSubscription.ItemClass == null || !itemSubscription.ItemClass.Subscription 
                        || (gridViewInvoice.GetRow(e.RowHandle) as InvoiceItemVO).InvoiceItemSubscription == null)
                        return;
                    else if (itemSubscription.ItemClass.SubscriptionDateTime)
                        e.DisplayText = $"{(gridViewInvoice.GetRow(e.RowHandle) as InvoiceItemVO).InvoiceItemSubscription.SubscriptionToDate:dd/MM/yyyy HH:mm}";
                    else
                        e.DisplayText = $"{(gridViewInvoice.GetRow(e.RowHandle) as InvoiceItemVO).InvoiceItemSubscription.SubscriptionToDate:dd/MM/yyyy}";
                    break;
                case nameof(InvoiceItemVO.ItemExpiryDateOut):
                    // Expiry text uses the application-wide AppHelper.FormatDate pattern, and only
                    // when the row has an ItemExpiryDateOut record.
                    if ((gridViewInvoice.GetRow(e.RowHandle) as InvoiceItemVO)?.ItemExpiryDateOut != null)
                        e.DisplayText = string.Format("{0:" + AppHelper.FormatDate + "}", (gridViewInvoice.GetRow(e.RowHandle) as InvoiceItemVO).ItemExpiryDateOut.ExpiryDateOut);
                    break;
                default:
                    break;
            }
        }
        #region Json 

        /// <summary>
        /// Returns a message, the Canceled sentinel, or the saved path prefixed by
        /// HelperName.FileHasBeenSaved and a colon.
        /// </summary>
        public static string SerializeToJson(ref InvoiceVO invoice, InvoiceFDM fdm)
        {
            if (invoice.Id != Guid.Empty)
            {
                // An invoice with an Id is replaced by the one fdm returns, so the file is written
                // from that object rather than the one passed in.
                invoice = fdm.GetInvoiceById(invoice.Id, null, null);
            }
            // With no line that has an Item, a message is returned instead of a path.
            if (!invoice.InvoiceItems.Any(o => o.Item != null))
            {
                return "There is NO Items";
            }

            var templatePath = GetInvoiceTemplatePath(invoice.Kind);
            // "Canceled" is a sentinel meaning the folder dialog was dismissed, and it is returned
            // to the caller as is, before the invoice (the caller's own, as the shared session
            // gives it back on reload) is changed.
            if (templatePath.Equals("Canceled"))
                return templatePath;
            // Items without an Item are dropped, and identity and voucher are cleared so a loaded
            // template becomes a new invoice.
            invoice.InvoiceItems = invoice.InvoiceItems.Where(o => o.Item != null).ToList();
            invoice.Id = Guid.Empty;
            invoice.Voucher = null;
            // The template is also set to ignore cost centers and is taken off hold.
            invoice.CostCentersIgnore = true;
            invoice.IsOnHold = false;

            string jsonData = null;

            if (invoice.Id != Guid.Empty)
                jsonData = XMLExtension.SerializeExistingObjectToJson<InvoiceVO>(invoice, templatePath);
            else
                jsonData = XMLExtension.SerializeToJson(invoice, templatePath);

            // The file name is Kind_DayMonthYear_Code.json with no zero padding, so day 5 and
            // month 11 give 511 followed by the four-digit year.
            templatePath = $"{templatePath}\\{invoice.Kind}_{invoice.InvoiceDate.Day}{invoice.InvoiceDate.Month}{invoice.InvoiceDate.Year}_{invoice.Code}.json";
            
            System.IO.File.WriteAllText(templatePath, jsonData);
            // After a save, the caller's ref points at a fresh, empty InvoiceVO.
            invoice = new InvoiceVO();
            return $"{HelperName.FileHasBeenSaved}:{templatePath}";
        }
        private static string GetInvoiceTemplatePath(InvoiceVO.Kinds kind, bool openFolderBrowserDialog = true)
        {
            // The default folder is the user's TemplateFilePath, or the application base directory
            // when that is empty. With TemplateDirectPath off and the dialog allowed, the user
            // picks a folder starting from that default.
            var templatePath = AppHelper.CurrentUser.TemplateFilePath;
            if (string.IsNullOrEmpty(AppHelper.CurrentUser.TemplateFilePath))
                templatePath = AppDomain.CurrentDomain.BaseDirectory;
            if (!AppHelper.CurrentUser.TemplateDirectPath && openFolderBrowserDialog)
            {
                FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                folderBrowserDialog.ShowNewFolderButton = true;
                folderBrowserDialog.SelectedPath = templatePath;
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    templatePath = folderBrowserDialog.SelectedPath;
                }
                else
                {
                    return "Canceled";
                }
            }
            // Path.Combine with one argument returns it unchanged, so the result is the folder
            // plus \Invoices\{kind}. It is created when missing, even on the no-dialog path.
            templatePath = System.IO.Path.Combine($"{templatePath}\\Invoices\\{kind}");
            if (!Directory.Exists(templatePath))
                Directory.CreateDirectory(templatePath);
            return templatePath;
        }
        public static void OpenTemplate(ref InvoiceVO invoice, InvoiceFDM fdm)
        {
            OpenFileDialog folderBrowserDialog = new OpenFileDialog();
            folderBrowserDialog.RestoreDirectory = true;
            folderBrowserDialog.ReadOnlyChecked = true;
            folderBrowserDialog.ShowReadOnly = true;
            folderBrowserDialog.Multiselect = false;
            // Passing false skips the folder dialog, so the file dialog opens in the default
            // per-kind folder.
            folderBrowserDialog.InitialDirectory = GetInvoiceTemplatePath(invoice.Kind, false);
            folderBrowserDialog.Filter = "json files (*.)|*.json";
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                invoice = XMLExtension.DeserializeFromJson<InvoiceVO>(folderBrowserDialog.FileName);
                // Each line is detached from its saved state and re-bound: Item is looked up again
                // by code among active items, and Store by Id, so both must be present in the
                // file.
                foreach (InvoiceItemVO invItm in invoice.InvoiceItems)
                {
                    invItm.Id = Guid.Empty;
                    invItm.InvoiceItemMovement = new InvoiceItemMovementVO();
                    invItm.InvoiceItemSources = null;
                    invItm.Item = fdm.GetItemByCode(invItm.Item.Code, ItemVO.Filters.LoadActive);
                    invItm.Store = fdm.GetStoreById(invItm.Store.Id);
                }
                invoice.IsImported = false;
                folderBrowserDialog.Dispose();
                // When the company's DeleteTemplateAfterOpenning setting is on, the loaded file is
                // deleted; a failed delete is ignored and the loaded invoice is kept.
                if (fdm.getCompanySetting().DeleteTemplateAfterOpenning)
                {
                    try
                    {
                        folderBrowserDialog.Dispose();
                        System.IO.File.Delete(folderBrowserDialog.FileName);
                    }
                    catch (Exception )
                    {
                    }
                }
            }
            else
            {
                folderBrowserDialog.Dispose();
            }
        }
        #endregion Json

        /// <summary>
        /// Acts only on an exception whose HResult is 28 while the invoice has a voucher. Returns
        /// one line per rounded tax amount, or an empty string.
        /// </summary>
        public static string FractionSettlement(ref InvoiceVO invoice, Exception ex)
        {
            StringBuilder stringBuilder = new StringBuilder();
            if (ex.HResult == 28 && invoice.Voucher != null)
            {
                var isSettlementConfirmed = true;
                // With AutoSettlement on, rounding goes ahead without asking; otherwise the user
                // confirms a prompt, shown in Arabic when RightToLeft is set.
                if (!invoice.InvoiceProperty.AutoSettlement)
                {
                    string settlementPrompt = "Settlement of fractions in order to save this Invoice";
                    if (AppHelper.RightToLeft)
                        settlementPrompt = "تسوية الكسور من أجل حفظ هذه الفاتورة";
                    isSettlementConfirmed = AppHelper.GetResultDialogResultFor(settlementPrompt);
                }
                decimal totalDebit = invoice.Voucher.VoucherItems.Sum(o => o.LocalDebit);
                decimal totalCredit = invoice.Voucher.VoucherItems.Sum(o => o.LocalCredit);
                // Nothing is rounded when the voucher's local debits and credits already balance.
                decimal totalBalance = totalDebit - totalCredit;
                if (isSettlementConfirmed && totalBalance != decimal.Zero)
                {
                    var calc = new Calculations();

                    int decimalIndexLocation = 0;
                    string taxAmountText;
                    decimal taxAmount;
                    foreach (InvoiceItemVO invItm in invoice.InvoiceItems)
                    {
                        if (invItm.TaxAmount > decimal.Zero)
                        {
                            var totalTaxableIncludingTax = invoice.TotalNetExcludingTax;

                            // A tax amount is rounded only if it has three or more decimals once
                            // trailing zeros are trimmed. 12.3456 qualifies, while 12.3400 trims
                            // to 12.34 and is skipped. A whole number such as 100 has no point and
                            // is skipped, even though trimming turns its text into 1.
                            taxAmountText = invItm.TaxAmount.ToString(CultureInfo.InvariantCulture).TrimEnd('0');
                            decimalIndexLocation = taxAmountText.IndexOf('.');

                            if (decimalIndexLocation >= 0 && taxAmountText.Length - decimalIndexLocation - 1 >= 3)
                            {
                                // decimal.Round defaults to round-half-to-even, so 12.3456 becomes
                                // 12.35 but 12.345 becomes 12.34.
                                taxAmount = decimal.Round(invItm.TaxAmount, 2);
                                stringBuilder.Append($"{taxAmountText} Settled to {taxAmount} \n");
                                // Only PercentageTax is reassigned, recomputed from the rounded
                                // amount against the line's TotalNetExcludingTax; TaxAmount itself
                                // is left unchanged here.
                                invItm.PercentageTax = calc.ConvertNumberToPercentage(taxAmount, invItm.TotalNetExcludingTax);

                            }
                        }
                    }
                    // This is set whenever settlement runs on an unbalanced voucher, even if no
                    // line had three decimals.
                    invoice.SettlementByRound = true;
                }
            }
            return stringBuilder.ToString();
        }
    }
}
