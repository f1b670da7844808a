/*
 * Carries out invoice work that touches several records at once. It deletes an invoice after
 * clearing the records that point back to it, and rebuilds imported invoices together with their
 * linked source invoices from raw query rows. It reads stock-adjustment and full-invoice sheets
 * from a DataTable and writes stock-adjustment movements to an Excel workbook whose column headers
 * are the ones the stock-adjustment import reads. It also resets payment statuses from paid
 * amounts. The methods share no state beyond the class's `_dao`; each builds its own DAOs or
 * workbook per call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using Data.CommonMethods;
using Data.DAO.Accounts;
using Data.DAO.Store;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Store;
using ClosedXML.Excel;
using System.Linq.Expressions;
using Business.Helpers;
using Data.VO.Settings;
using Newtonsoft.Json;
using Data.VO;

namespace Business.Store
{
    public partial class InvoiceBE
    {
        private InvoiceSettingsVO invoiceSetting { get; set; }

        /// <summary>
        /// Removes an invoice
        /// deletes it permant
        /// </summary>  
        public string DeletePermenant(InvoiceVO invoice)
        {
            // A fresh InvoiceDAO does the merge and the delete, while the reload after the merge
            // goes through the shared `_dao`.
            InvoiceDAO invoiceDAO = new InvoiceDAO();
            // Becomes true once any back-reference to this invoice has been cleared, so the
            // cleared links are saved before the delete runs.
            var needsMerge = false;
            if (invoice.Voucher != null)
            {
                //Remove Teachers
                foreach (VoucherItemVO i in invoice.Voucher.VoucherItems)
                {
                    if (i.TeacherCredit != null && i.TeacherCredit.Invoice != null)
                    {
                        i.TeacherCredit.Invoice = null;
                        needsMerge = true;
                    }
                    if (i.TeacherDebit != null && i.TeacherDebit.Invoice != null)
                    {
                        i.TeacherDebit.Invoice = null;
                        needsMerge = true;
                    }
                    if (i.TeacherDiscount != null && i.TeacherDiscount.Invoice != null)
                    {
                        i.TeacherDiscount.Invoice = null;
                        needsMerge = true;
                    }
                }
            }
            //Remove assignments
            if (invoice.Kind == InvoiceVO.Kinds.Loss)
            {
                // For loss invoices, each item's balance record drops its invoice link and the
                // item drops the balance, in that order, so the balance record can still be
                // reached while it is cleared.
                foreach (InvoiceItemVO ii in invoice.InvoiceItems)
                {
                    if (ii.ItemBalance != null)
                    {
                        ii.ItemBalance.Invoice = null;
                        ii.ItemBalance = null;
                    }
                }
            }
            // remove Item Serial numbers it OUT          
            if (invoice.Kind == InvoiceVO.Kinds.Sales || invoice.Kind == InvoiceVO.Kinds.PurchaseReturn)
            {
                // Sales and purchase returns take serial numbers out of stock; each such serial
                // number loses its outgoing-item link.
                foreach (InvoiceItemVO ii in invoice.InvoiceItems)
                {
                    foreach (ItemSerialNumberVO serialNumber in ii.ItemSerialNumbersOut)
                    {
                        serialNumber.InvoiceItemOut = null;
                        needsMerge = true;
                    }
                }
            }
            //Remove delivery notes
            if (invoice.DeliveryNotes != null)
            {
                // Any non-null DeliveryNotes collection sets needsMerge, even an empty one.
                foreach (InvoiceVO i in invoice.DeliveryNotes)
                {
                    i.Invoice = null;
                }
                needsMerge = true;
            }
            //Remove invoices
            if (invoice.GoodsReceiptNote != null)
            {
                foreach (InvoiceVO i in invoice.GoodsReceiptNote)
                {
                    i.GoodsReceiptNoteInvoiceSource = null;
                }
                needsMerge = true;
            }
            // The merge saves the cleared links, and the invoice is then read again by Id so that
            // Delete works on the stored state.
            if (needsMerge)
            {
                invoiceDAO.Merge(invoice);
                invoice = _dao.GetInvoiceById(invoice.Id);
            }
            return invoiceDAO.Delete(invoice);
        }

        /// <summary>
        /// Returns file name of the invoice attachment
        /// </summary>
        public string getFileNameForAttachment(InvoiceVO invoice)
        {
            // Day, month and year are joined without separators or zero padding. Day 5 and month 3
            // give "53" followed by the year. A null UserEdited gives an empty last segment, so
            // the name ends in "_.pdf".
            return string.Format("{0}_{1}{2}{3}_{4}_{5}_{6}_{7}.pdf"
                        , invoice.Code,
                        invoice.InvoiceDate.Day,
                        invoice.InvoiceDate.Month,
                        invoice.InvoiceDate.Year,
                        invoice.Kind,
                        invoice.Type,
                        invoice.PaymentStatus,
                        invoice.UserEdited?.Name
                        );
        }

        /// <summary>
        /// Get imported invoices together with their linked source invoices
        /// </summary>
        public IList<InvoiceVO> GetImportedInvoiceBy(InvoiceVO.Kinds? kind, string code,
                                                    DateTime from, DateTime to,
                                                    CustomerSupplierVO customerSupplier, CostCenterVO costCenter, Guid? currency, BranchVO branch)
        {
            // Each record is an object array whose columns are read by position. Reading a field
            // in a different order, or adding one, shifts every field read after it.
            IList<InvoiceVO> newList = new List<InvoiceVO>();
            // kind must have a value; calling .Value on a null kind throws
            // InvalidOperationException before the query runs.
            IList listRes = _dao.GetImportedInvoiceBy(kind.Value, code, from, to, customerSupplier, costCenter, currency, branch);
            int index = 0;
            foreach (object[] record in listRes)
            {
                index = 0;
                // For goods receipt notes, columns 0 to 8 are not read. The source invoice is read
                // from columns 9 to 17 and the invoice itself from 18 to 26.
                if (kind.Value == InvoiceVO.Kinds.GoodsReceiptNote)
                {
                    index = 9;
                }
                InvoiceVO invoice = new InvoiceVO();
                // The source object exists only for goods receipt notes; for other kinds
                // GoodsReceiptNoteInvoiceSource is left unset.
                if (kind.Value == InvoiceVO.Kinds.GoodsReceiptNote)
                {
                    invoice.GoodsReceiptNoteInvoiceSource = new InvoiceVO();
                    invoice.GoodsReceiptNoteInvoiceSource.Code = Convert.ToString(record[index++]);
                    invoice.GoodsReceiptNoteInvoiceSource.Number = Convert.ToInt32(record[index++]);
                    invoice.GoodsReceiptNoteInvoiceSource.BookNumber = Convert.ToString(record[index++]);
                    invoice.GoodsReceiptNoteInvoiceSource.Document = Convert.ToString(record[index++]);
                    invoice.GoodsReceiptNoteInvoiceSource.InvoiceDate = Convert.ToDateTime(record[index++]);
                    invoice.GoodsReceiptNoteInvoiceSource.Kind = (InvoiceVO.Kinds)record[index++];
                    invoice.GoodsReceiptNoteInvoiceSource.Type = (InvoiceVO.InvoiceTypes)record[index++];
                    invoice.GoodsReceiptNoteInvoiceSource.InvoiceTotal = Convert.ToDecimal(record[index++]);
                    invoice.GoodsReceiptNoteInvoiceSource.DiscountedMoney = Convert.ToDecimal(record[index++]);
                }
                // Nine fields are read in a fixed order: code, number, book number, document,
                // date, kind, type, total and discounted money. For kinds other than goods receipt
                // notes they are columns 0 to 8.
                invoice.Code = Convert.ToString(record[index++]);
                invoice.Number = Convert.ToInt32(record[index++]);
                invoice.BookNumber = Convert.ToString(record[index++]);
                invoice.Document = Convert.ToString(record[index++]);
                invoice.InvoiceDate = Convert.ToDateTime(record[index++]);
                // Kind and Type are cast directly from the column values, so those columns must
                // hold values that convert to the enum types.
                invoice.Kind = (InvoiceVO.Kinds)record[index++];
                invoice.Type = (InvoiceVO.InvoiceTypes)record[index++];
                invoice.InvoiceTotal = Convert.ToDecimal(record[index++]);
                invoice.DiscountedMoney = Convert.ToDecimal(record[index++]);
                // For delivery notes, the linked invoice follows in columns 9 to 17.
                if (kind.Value == InvoiceVO.Kinds.DeliveryNote)
                {
                    invoice.Invoice = new InvoiceVO();
                    invoice.Invoice.Code = Convert.ToString(record[index++]);
                    invoice.Invoice.Number = Convert.ToInt32(record[index++]);
                    invoice.Invoice.BookNumber = Convert.ToString(record[index++]);
                    invoice.Invoice.Document = Convert.ToString(record[index++]);
                    invoice.Invoice.InvoiceDate = Convert.ToDateTime(record[index++]);
                    invoice.Invoice.Kind = (InvoiceVO.Kinds)record[index++];
                    invoice.Invoice.Type = (InvoiceVO.InvoiceTypes)record[index++];
                    invoice.Invoice.InvoiceTotal = Convert.ToDecimal(record[index++]);
                    invoice.Invoice.DiscountedMoney = Convert.ToDecimal(record[index++]);
                }
                newList.Add(invoice);
            }
            return newList;
        }

        /// <summary>
        ///  Imports stock Adjustment data to dataGridView from Excel
        /// </summary>        
        public void ImportStockAdjustmentFromExcel(DataTable dataTable, ref IList<InvoiceItemMovementVO> invoiceItemMovementList,
                                                    ref DateTime toDate, ref string storeCode, ref string branchCode)
        {
            // Grouping by ItemCode gives one entry per distinct code, so all items are loaded with
            // one GetItemsBy call.
            List<string> itemsList = new List<string>();
            var groupedRecords = dataTable.AsEnumerable().GroupBy(r => new { Col1 = r["ItemCode"] }).ToList();
            // The first row's first column, which is ToDate in the exported layout, sets the
            // starting date. On an empty table FirstOrDefault returns null and this line throws.
            toDate = Convert.ToDateTime(dataTable.AsEnumerable().FirstOrDefault().ItemArray[0]);
            foreach (var record in groupedRecords)
            {
                itemsList.Add(Convert.ToString(record.Key.Col1));
            }
            IList<ItemVO> items = new ItemDAO().GetItemsBy(itemsList);
            string cellText = "";
            invoiceItemMovementList = new List<InvoiceItemMovementVO>();

            foreach (DataRow dr in dataTable.Rows)
            {
                InvoiceItemMovementVO movement = new InvoiceItemMovementVO();
                // First throws if a sheet code matches no loaded item.
                movement.Item = items.First(o => o.Code.Equals(Convert.ToString(dr["ItemCode"])));
                // The unit with conversion rate 1 is used. If the item has no such unit,
                // FirstOrDefault returns null and reading .Unit throws.
                movement.Unit = movement.Item.Units.FirstOrDefault(o => o.ConversionRate == 1).Unit;
                // Blank cells leave ActualItemBalance and BalanceAfter at their defaults instead
                // of being parsed.
                if (dr["Actual Balance"] != null || !string.IsNullOrEmpty(Convert.ToString(dr["Actual Balance"])))
                {
                    cellText = Convert.ToString(dr["Actual Balance"]);
                    if (!string.IsNullOrEmpty(cellText))
                        movement.ActualItemBalance = Convert.ToDecimal(cellText);

                }
                if (dr["Balance Total"] != null || !string.IsNullOrEmpty(Convert.ToString(dr["Balance Total"])))
                {
                    cellText = Convert.ToString(dr["Balance Total"]);
                    if (!string.IsNullOrEmpty(cellText))
                        movement.BalanceAfter = Convert.ToDecimal(cellText);
                }

                invoiceItemMovementList.Add(movement);
                // toDate is overwritten on every row, so the last row's ToDate is the value the
                // caller receives.
                DateTime dateTime = Convert.ToDateTime(dr["ToDate"]);
                toDate = dateTime;
                // Store and branch codes are taken only while still empty, so a value passed in by
                // the caller, or found in an earlier row, is kept.
                if (string.IsNullOrEmpty(storeCode))
                {
                    storeCode= Convert.ToString(dr["StoreCode"]);
                }
                if (string.IsNullOrEmpty(branchCode))
                {
                    branchCode= Convert.ToString(dr["BranchCode"]);
                }
            }

        }

        /// <summary>
        ///  Imports full invoices from Excel and saves them
        /// </summary>        
        public string ImportFullInvoice(DataTable dataTable, InvoiceVO invoice)
        {
            // Drops rows in which every field is DBNull or blank text. CopyToDataTable throws
            // InvalidOperationException if no rows remain.
            dataTable = dataTable.Rows.Cast<DataRow>().Where(row => !row.ItemArray.All(field =>
            field is System.DBNull || string.IsNullOrWhiteSpace(field as string))).CopyToDataTable();
            // Rows are grouped by invoiceCode, and each group becomes one invoice. Rows with an
            // empty code are dropped from the groups but are still checked and collected in the
            // loop below.
            var groupedRecords = dataTable.AsEnumerable().GroupBy(r => new { Col1 = r["invoiceCode"] }).ToList();
            groupedRecords = groupedRecords.Where(O => !string.IsNullOrEmpty(O.Key.Col1.ToString())).ToList();
            List<string> costCentersCodes = new List<string>();
            List<string> storesCodes = new List<string>();
            List<string> itemsCodes = new List<string>();
            List<string> taxCodes = new List<string>();
            List<string> customerCodes = new List<string>();
            // Every row must have an item, store and unit code. The first row without one stops
            // the import with a BEException that carries its invoiceCode, before anything is
            // saved.
            foreach (DataRow dr in dataTable.Rows)
            {
                storesCodes.Add(Convert.ToString(dr["StoreCode"]));
                costCentersCodes.Add(Convert.ToString(dr["CostCenterCode"]));
                itemsCodes.Add(Convert.ToString(dr["ItemCode"]));
                taxCodes.Add(Convert.ToString(dr["TaxCode"]));
                customerCodes.Add(Convert.ToString(dr["clientCode"]));
                if (string.IsNullOrEmpty(Convert.ToString(dr["ItemCode"])))
                {
                    throw new BEException(Convert.ToString(dr["invoiceCode"]), BEException.ErrorTypes.MissingItemCode);
                }
                if (string.IsNullOrEmpty(Convert.ToString(dr["StoreCode"])))
                {
                    throw new BEException(Convert.ToString(dr["invoiceCode"]), BEException.ErrorTypes.MissingStore);
                }
                if (string.IsNullOrEmpty(Convert.ToString(dr["UnitCode"])))
                {
                    throw new BEException(Convert.ToString(dr["invoiceCode"]), BEException.ErrorTypes.MissingUnit);
                }
            }
            // Each lookup is loaded once from the distinct codes, and rows are matched against
            // these lists in memory.
            costCentersCodes = costCentersCodes.Distinct().ToList();
            IList<CostCenterVO> costCenters = new CostCenterDAO().GetBy(CostCenterVO.NodeTypes.CostCenter, costCentersCodes);
            storesCodes = storesCodes.Distinct().ToList();
            IList<StoreVO> stores = new StoreDAO().GetListBy(StoreVO.Kinds.RegularStore, storesCodes);
            if (stores.Count == 0)
                throw new BEException("Please Add Stores", BEException.ErrorTypes.MissingStore);
            taxCodes = taxCodes.Distinct().ToList();
            IList<TaxVO> taxs = new TaxDAO().GetTaxsBy(taxCodes, true);
            customerCodes = customerCodes.Distinct().ToList();
            CustomerSupplierVO.Kinds customerTypes = CustomerSupplierVO.Kinds.Customer;
            // Purchase and purchase-return imports match partner codes against suppliers; every
            // other kind matches against customers.
            if (invoice.Kind == InvoiceVO.Kinds.Purchase || invoice.Kind == InvoiceVO.Kinds.PurchaseReturn)
            {
                customerTypes = CustomerSupplierVO.Kinds.Supplier;
            }
            IList<CustomerSupplierVO> partners = new CustomerSupplierDAO().GetCustomerSuppliersBy(customerCodes, true, customerTypes);
            IList<ItemVO> items = null;
            IList<ItemAttributeVO> units = null;
            // Fills items and units through the ref arguments; both stay null until this call.
            getItemsAndUnits(ref items, ref units, itemsCodes);


            Calculations calculations = new Calculations();
            int counter = 0;
            // loop inovices and check each invoice itemshow to add it in the invoice
            foreach (var record in groupedRecords)
            {
                // get invoice
                InvoiceVO newInvoice = GetNewInvoice(invoice.InvoiceProperty);
                newInvoice.CurrencyEquivalent = invoice.CurrencyEquivalent;
                newInvoice.InvoiceItems.Clear();
                // Holds the account found on this invoice's first qualifying row, so the account
                // lookup below runs once per invoice.
                AccountVO customerAccount = null;
                // loop rows of the invoice
                foreach (DataRow dr in record.ToList())
                {
                    // The code is copied from the row while Document is still empty. Document is
                    // filled further down in the same row when the sheet has one.
                    if (string.IsNullOrEmpty(newInvoice.Document))
                    {
                        newInvoice.Code = Convert.ToString(dr["invoiceCode"]);
                    }
                    // Once the code is found to exist, the rest of the group's rows are skipped.
                    // If this happens on the first row, no items are added and the count check
                    // below keeps the invoice from being saved.
                    if (_dao.isCodeExist(newInvoice))
                    {
                        break;
                    }

                    if (!string.IsNullOrEmpty(Convert.ToString(dr["InvoiceType"])))
                    {
                        newInvoice.Type = (InvoiceVO.InvoiceTypes)Enum.Parse(typeof(InvoiceVO.InvoiceTypes), Convert.ToString(dr["InvoiceType"]));
                    }
                    // Book number, special number, note and document keep the first non-empty
                    // value among the group's rows. InvoiceDate is reassigned on every row, so the
                    // last row wins.
                    if (string.IsNullOrEmpty(newInvoice.BookNumber))
                    {
                        newInvoice.BookNumber = (Convert.ToString(dr["BookNumber"]));
                    }
                    if (string.IsNullOrEmpty(newInvoice.SpecialNumber))
                    {
                        newInvoice.SpecialNumber = (Convert.ToString(dr["SpecialNumber"]));
                    }
                    if (string.IsNullOrEmpty(newInvoice.Note))
                    {
                        newInvoice.Note = (Convert.ToString(dr["Note"]));
                    }
                    if (string.IsNullOrEmpty(newInvoice.Document))
                    {
                        newInvoice.Document = (Convert.ToString(dr["Document"]));
                    }
                    newInvoice.InvoiceDate = Convert.ToDateTime(dr["InvoiceDate"]);
                    if (newInvoice.CustomerSupplier == null)
                    {
                        newInvoice.CustomerSupplier = partners.FirstOrDefault(o => o.Code == Convert.ToString(dr["clientCode"]));
                        newInvoice.ClientName = newInvoice.CustomerSupplier?.Name;
                    }
                    //if client not found and invoice type is not cash
                    if (newInvoice.CustomerSupplier == null && newInvoice.Type != InvoiceVO.InvoiceTypes.Cash && string.IsNullOrEmpty(newInvoice.ClientName))
                    {
                        newInvoice.ClientName = Convert.ToString(dr["clientName"]);
                    }
                    // For a cash invoice with a known partner, the partner's own account is used.
                    // When the partner has none, its parent is unproxied and the parent's account
                    // is used instead.
                    if (newInvoice.CustomerSupplier != null && newInvoice.Type == InvoiceVO.InvoiceTypes.Cash && customerAccount == null)
                    {
                        if (newInvoice.CustomerSupplier.Account != null)
                        {
                            customerAccount = newInvoice.CustomerSupplier.Account;
                        }
                        else if (customerAccount == null)
                        {
                            newInvoice.CustomerSupplier.Parent = newInvoice.CustomerSupplier.Parent.Unproxy();
                            customerAccount = newInvoice.CustomerSupplier.Parent.Account;
                        }
                        // Sales and purchase returns post this account as the debit side; every
                        // other kind posts it as the credit side.
                        if (newInvoice.Kind == InvoiceVO.Kinds.Sales || newInvoice.Kind == InvoiceVO.Kinds.PurchaseReturn)
                        {
                            newInvoice.AccountDebit = customerAccount;
                        }
                        else
                        {
                            newInvoice.AccountCredit = customerAccount;
                        }
                    }
                    InvoiceItemVO item = new InvoiceItemVO();
                    // Item, store and unit must resolve to loaded records or the row throws. Cost
                    // center and tax are optional and stay null when their codes are not found.
                    item.Item = items.FirstOrDefault(o => o.Code == Convert.ToString(dr["ItemCode"]));
                    if (item.Item == null)
                        throw new BEException(Convert.ToString(dr["ItemCode"]), BEException.ErrorTypes.MissingItemCode);
                    item.Store = stores.FirstOrDefault(o => o.Code == Convert.ToString(dr["StoreCode"]));
                    if (item.Store == null)
                        throw new BEException(Convert.ToString(dr["StoreCode"]), BEException.ErrorTypes.MissingStore);
                    item.CostCenter = costCenters.FirstOrDefault(o => o.Code == Convert.ToString(dr["CostCenterCode"]));
                    item.Tax = taxs.FirstOrDefault(o => o.Code == Convert.ToString(dr["TaxCode"]));
                    item.Unit = units.FirstOrDefault(o => o.Code == Convert.ToInt32(dr["UnitCode"]));
                    if (item.Unit == null)
                        throw new BEException(Convert.ToString(dr["UnitCode"]), BEException.ErrorTypes.MissingUnit);

                    item.Quantity = Convert.ToDecimal(dr["ItemQuantity"]);
                    item.ItemPrice = Convert.ToDecimal(dr["ItemPrice"]);
                    if (!string.IsNullOrEmpty(Convert.ToString(dr["ItemExpiryDateIn"])))
                    {
                        item.ItemExpiryDateIn = new ItemExpiryDateInVO();
                        item.ItemExpiryDateIn.ExpiryDate = Convert.ToDateTime(dr["ItemExpiryDateIn"]);
                    }
                    // A percentage tax takes precedence; TaxAmount is read only when PercentageTax
                    // is blank.
                    if (!string.IsNullOrEmpty(Convert.ToString(dr["PercentageTax"])))
                    {
                        item.PercentageTax = Convert.ToDecimal(dr["PercentageTax"]);
                    }
                    else if (!string.IsNullOrEmpty(Convert.ToString(dr["TaxAmount"])))
                    {
                        item.TaxAmount = Convert.ToDecimal(dr["TaxAmount"]);
                    }
                    item.Discount = Convert.ToString(dr["Discount"]);
                    // The Discount cell is evaluated by FormulaCalculation against the item's
                    // TotalExcludeTax. The result replaces the text and is also stored as
                    // DiscountedMoney.
                    if (!string.IsNullOrEmpty(item.Discount))
                    {
                        item.Discount = calculations.FormulaCalculation(item.Discount, item.TotalExcludeTax, false).ToString();
                        item.DiscountedMoney = Convert.ToDecimal(item.Discount);
                    }
                    item.Note= Convert.ToString(dr["RowNote"]);
                    item.Reference = Convert.ToString(dr["Reference"]);
                    newInvoice.InvoiceItems.Add(item);
                }
                // save new invoice
                if (newInvoice.InvoiceItems.Count > 0)
                {
                    newInvoice.InvoiceTotal = newInvoice.InvoiceItems.Sum(o => o.Total);
                    newInvoice.DiscountedMoney = newInvoice.InvoiceItems.Sum(o => o.DiscountedMoney);
                    Persist(newInvoice, true);
                    counter++;
                }
            }
            // The number of invoices saved.
            return string.Format("{0}", counter);
        }

        /// <summary>
        /// Export stock Adjustment to excel
        /// </summary>
        /// 
        public void ExportToExcel(string outputFile, IList<InvoiceItemMovementVO> list, DateTime toDate, string storeCode, string branchCode)
        {
            using (XLWorkbook workbook = new XLWorkbook())
            {
                // The header names in row 1 are the column names ImportStockAdjustmentFromExcel
                // reads back, with ToDate as the first column.
                IXLWorksheet worksheet = workbook.Worksheets.Add("Stock Adjustment");
                worksheet.Cell("A1").Value = "ToDate";
                worksheet.Cell("B1").Value = "StoreCode";
                worksheet.Cell("C1").Value = "BranchCode";
                worksheet.Cell("D1").Value = "Group";
                worksheet.Cell("E1").Value = "ItemCode";
                worksheet.Cell("F1").Value = "Description";
                worksheet.Cell("G1").Value = "Unit";
                worksheet.Cell("H1").Value = "Color";
                worksheet.Cell("I1").Value = "Balance Total";
                worksheet.Cell("J1").Value = "Actual Balance";

                // Data starts on row 2, one row per movement. Date, store and branch repeat on
                // every row.
                int RowLocation = 2;
                for (int i = 0; i < list.Count; i++)
                {
                    worksheet.Cell($"A{RowLocation}").Value = toDate.Date;
                    worksheet.Cell($"B{RowLocation}").Value = storeCode;
                    worksheet.Cell($"C{RowLocation}").Value = branchCode;
                    worksheet.Cell($"D{RowLocation}").Value = list[i].Item.ItemGroup.EnglishName;
                    worksheet.Cell($"E{RowLocation}").Value = list[i].Item.Code;
                    // A number format made of the quoted code displays the code as literal text in
                    // the cell.
                    worksheet.Cell($"E{RowLocation}").Style.NumberFormat.Format = $"\"{list[i].Item.Code}\"";
                    worksheet.Cell($"F{RowLocation}").Value = list[i].Item.Name;
                    worksheet.Cell($"G{RowLocation}").Value = list[i].Unit.Name;
                    worksheet.Cell($"H{RowLocation}").Value = list[i].Item?.Color?.Name;
                    worksheet.Cell($"I{RowLocation}").Value = list[i].BalanceAfter;
                    // A null actual balance leaves column J empty, and the import then leaves
                    // ActualItemBalance unset for that row.
                    if (list[i].ActualItemBalance != null)
                        worksheet.Cell($"J{RowLocation}").Value = list[i].ActualItemBalance.Value;
                    else
                        worksheet.Cell($"J{RowLocation}").Value = null;
                    RowLocation++;
                    worksheet.Column(RowLocation).AdjustToContents();
                }
                worksheet.Column(1).AdjustToContents();
                worksheet.Column(2).AdjustToContents();

                // The file is fully written and the workbook disposed before the shell opens it
                // with its default application.
                workbook.SaveAs(outputFile);

            }
            var dlg = new ProcessStartInfo(outputFile);
            dlg.UseShellExecute = true;
            var fileOpen = Process.Start(dlg);
        }


        /// <summary>
        /// clone StockAdjustment movement
        /// </summary>
        ///             
        public InvoiceItemMovementVO CloneStockAdjustment(InvoiceItemMovementVO invoiceItemMovement)
        {
            // The copy gets a new Id and only Item, BalanceAfter and Unit; ActualItemBalance and
            // other values start at their defaults.
            InvoiceItemMovementVO newMovement = new InvoiceItemMovementVO
            {
                Item = invoiceItemMovement.Item
            };
            newMovement.Id = Guid.NewGuid();
            newMovement.BalanceAfter = invoiceItemMovement.BalanceAfter;
            newMovement.Unit = invoiceItemMovement.Unit;

            return newMovement;
        }

        /// <summary>
        /// Corrects the payment status of the listed invoices from their paid amounts
        /// </summary>
        public string invoicesAdjustment(ref IList<InvoiceVoucherReportVO> list)
        {
            // Counts the invoices whose stored status was changed.
            var index = 0;
            InvoiceVO invoiceVO;
            for (int i = 0; i < list.Count; i++)
            {
                // A stub carrying only the Id is enough for Update, which writes the single
                // PaymentStatus column.
                invoiceVO = new InvoiceVO();
                invoiceVO.Id = list[i].InvoiceId;
                // With a net total of 100, a paid amount of 100 sets Paid, 40 sets PartiallyPaid
                // and 0 sets NotPaid. Each update happens only when the current status differs. A
                // paid amount above the net total, or below zero, matches no branch and is left
                // unchanged.
                if (list[i].AmountPaid == list[i].InvoiceTotalNet && list[i].PaymentStatus != InvoiceVO.PaymentStatuses.Paid)
                {
                    _dao.Update(invoiceVO, "PaymentStatus", InvoiceVO.PaymentStatuses.Paid);
                    index++;
                }
                else
                if (list[i].AmountPaid > 0 && list[i].AmountPaid < list[i].InvoiceTotalNet && list[i].PaymentStatus != InvoiceVO.PaymentStatuses.PartiallyPaid)
                {
                    _dao.Update(invoiceVO, "PaymentStatus", InvoiceVO.PaymentStatuses.PartiallyPaid);
                    index++;
                }
                else
                if (list[i].AmountPaid == 0 && list[i].PaymentStatus != InvoiceVO.PaymentStatuses.NotPaid)
                {
                    _dao.Update(invoiceVO, "PaymentStatus", InvoiceVO.PaymentStatuses.NotPaid);
                    index++;
                }
            }
            // The list itself is not changed; only the stored statuses and the count in the
            // message reflect the adjustment.
            return $"{index} invoices have been Adjusted";
        }



    }
}
