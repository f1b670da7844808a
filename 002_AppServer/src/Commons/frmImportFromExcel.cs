/*
 * Loads an Excel sheet into a grid and hands the whole table to one importer chosen by ImportKind,
 * then either closes or shows the rows that failed. ShowImportForm must run first: it stores the
 * kind and the optional invoice, order, asset, voucher or document that some importers need, then
 * opens the form. Open Excel binds the sheet as the grid's DataTable. Import reads that same
 * table, builds an empty failure table from its columns, runs the importer, and
 * CheckingUnProcessRecords then either closes the form or offers the failed rows, which can be
 * imported again.
 */
using System;
using System.Data;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.ExcelSheet;
using Data.VO.Accounts;
using Data.VO.FixedAsset;
using Data.VO.Store;
using FDM.Accounts;
using FDM.FixedAsset;
using FDM.HR.Attendance;
using FDM.HR.HRCommon;
using FDM.HR.Salaray;
using FDM.HR.Salary;
using FDM.Store;
using Data.VO.HR.HRCommon;
using FDM.HR;

namespace AppServer.Commons
{
    public partial class frmImportFromExcel : AppFormBase
    {
        /// <summary>
        /// Context objects set by ShowImportForm, null unless passed; each is handed only to the
        /// importer of its matching kind.
        /// </summary>
        private Data.VO.Store.InvoiceVO _invoice;
        private Data.VO.Store.OrderVO _order;
        private Data.VO.FixedAsset.FixedAssetVO _fixedAsset;
        private Data.VO.Accounts.VoucherVO _voucher;

        /// <summary>
        /// Written back by ref by the stock adjustment import so they can be read from the form
        /// once the import has run.
        /// </summary>
        public System.Collections.Generic.IList<Data.VO.Store.InvoiceItemMovementVO> invoiceItemMovementList;
        public Data.VO.HR.HRCommon.DocumentVO _document;
        public System.DateTime toDate;
        public string storeCode;
        public string branchCode;

        public ImportKinds ImportKind { get; set; }

        /// <summary>
        /// Shared by the EntryVoucher and Voucher cases; the Cheque case builds its own instance.
        /// </summary>
        private VoucherFDM _fdm = new VoucherFDM();
        /// <summary>
        /// Only the cases that assign it produce the confirmation message; it is a field, so it
        /// keeps its value from one click to the next.
        /// </summary>
        private string msg = "";

        /// <summary>
        /// Same columns as the loaded table plus "Failure Reason", rebuilt on every import; only
        /// the TimeSheet importer receives it here, so for every other kind it stays empty and the
        /// form closes after importing.
        /// </summary>
        private System.Data.DataTable _UnProcessRecords;

        /// <summary>
        /// Filled by the TimeSheet importer and quoted in the failure message.
        /// </summary>
        private string unProcessRecordsExcelFileName = string.Empty;

        public frmImportFromExcel()
        {
            InitializeComponent();
        }

        private void btnOpenExcel_ElementClick(object sender, DevExpress.XtraBars.Navigation.NavElementEventArgs e)
        {
            try
            {
                // The returned table replaces whatever the grid showed before, including a table
                // of unprocessed records.
                System.Data.DataTable dataTable = new ExcelHelper().OpenExcelFile(true);

                gcEntryVoucherImport.DataSource = dataTable;

                AppHelper.ShowMessage(this, "Excel File Has been opened");
            }
            catch (Exception Ex)
            {
                AppHelper.ShowException(this, Ex);
            }
        }



        private void btnImport_ElementClick(object sender, DevExpress.XtraBars.Navigation.NavElementEventArgs e)
        {
            try
            {
                // With nothing loaded, the click opens the Excel file instead and returns, so
                // Import must be clicked again to run.
                if (gcEntryVoucherImport.DataSource == null)
                {
                    btnOpenExcel_ElementClick(null, null);
                    return;
                }

                progressPanel1.Show();

                // The cast needs the grid to hold a DataTable; after Show Unprocessed Records this
                // is the failure table, so those rows are the ones imported again.
                var table = (DataTable)gcEntryVoucherImport.DataSource;
                // When the source is already the failure table, its clone has "Failure Reason",
                // which is why that column is added only if missing.
                InitializUnProcessRecords(table);

                // For a table of 120 rows this reads " Busy Importing : 120 Items, Please be
                // patient".
                progressPanel1.Caption = $" Busy Importing : {table.Rows.Count} Items, Please be patient";



                // Alias values land on the case sharing their number, so ItemUnits runs the
                // UnitsPrice case, not ItemUnit; a value of 0 matches no case and nothing is
                // imported.
                switch (ImportKind)
                {
                    case ImportKinds.EntryVoucher:
                        _fdm.ImportEntryVoucher(table, _voucher);
                        break;
                    case ImportKinds.Invoice:
                        InvoiceFDM invoiceFDM = new InvoiceFDM();
                        msg = invoiceFDM.ImportFullInvoice(table, _invoice);
                        break;
                    case ImportKinds.Order:
                        OrderFDM orderFDM = new OrderFDM();
                        orderFDM.ImportFullOrder(table, _order);
                        break;
                    case ImportKinds.FixedAsset:
                        FixedAssetFDM fixedAssetFDM = new FixedAssetFDM();
                        fixedAssetFDM.ImportFullOrder(table, _fixedAsset);
                        break;
                    case ImportKinds.TimeSheet:
                        TimeSheetEmployeeFDM timeSheetEmployeeFDM = new TimeSheetEmployeeFDM();
                        timeSheetEmployeeFDM.ImportTimeSheetEmployees(table, ref _UnProcessRecords, ref unProcessRecordsExcelFileName);
                        break;
                    case ImportKinds.Employee:
                        EmployeeFDM employeeFDM = new EmployeeFDM();
                        msg = employeeFDM.ImportFromExcel(table);
                        break;

                    case ImportKinds.StockAdjustment:
                        invoiceFDM = new InvoiceFDM();
                        invoiceFDM.ImportStockAdjustmentFromExcel(table, ref invoiceItemMovementList, ref toDate, ref storeCode, ref branchCode);
                        break;

                    case ImportKinds.ItemUnit:
                        ItemFDM itemFDM = new ItemFDM();
                        msg = itemFDM.ImportItemUnit_FromExcel(table);
                        break;
                    case ImportKinds.Voucher:
                        msg = _fdm.ImportVoucher(table, _voucher);
                        break;
                    case ImportKinds.RawItemsImport:
                        itemFDM = new ItemFDM();
                        msg = itemFDM.ImportRawItems_FromExcel(table);
                        break;
                    case ImportKinds.UnitsPrice:
                        itemFDM = new ItemFDM();
                        msg = itemFDM.ImportUnitsPrice_FromExcel(table);
                        break;
                    case ImportKinds.Document:
                        DocumentFDM documentFDM = new DocumentFDM();
                        msg = documentFDM.ImportDocument(table, ref _document);
                        break;
                    case ImportKinds.Cheque:
                        VoucherFDM fdm = new VoucherFDM();
                        msg = fdm.ImportCheque(table);
                        break;
                    case ImportKinds.SalaryElement:
                        SalaryElementFDM salaryElementFDM = new SalaryElementFDM();
                        msg = salaryElementFDM.ImportFromExcel(table);
                        break;
                    case ImportKinds.ItemPricesImport:
                        itemFDM = new ItemFDM();
                        msg = itemFDM.ImportItemPrices_FromExcel(table);
                        break;
                }

                // Hidden before any message is shown; the catch block hides it as well.
                progressPanel1.Hide();


                if (!string.IsNullOrEmpty(msg))
                {
                    AppHelper.ShowMessage(msg + ", Has been Imported");
                }

                // Reached only when the importer returned without throwing, so after an exception
                // the form stays open with its data.
                CheckingUnProcessRecords();
            }
            catch (Exception Ex)
            {
                progressPanel1.Hide();
                AppHelper.ShowException(Ex);
            }
        }



        private void InitializUnProcessRecords(System.Data.DataTable dataTable)
        {
            // Clone copies the columns and constraints only, so the failure table starts with zero
            // rows.
            _UnProcessRecords = dataTable.Clone();

            if (!_UnProcessRecords.Columns.Contains("Failure Reason"))
            {
                System.Data.DataColumn dataColumn = new System.Data.DataColumn();
                dataColumn.ColumnName = "Failure Reason";

                _UnProcessRecords.Columns.Add(dataColumn);
            }
        }



        private void CheckingUnProcessRecords()
        {
            // Zero failed rows means the import is finished and the form closes.
            if (_UnProcessRecords.Rows.Count == 0)
            {
                Close();

                return;
            }

            // Make visible here:
            btnUnProcessRecords.Visible = true;

            // Import is hidden until the failed rows are opened, so the same table is not imported
            // twice by mistake.
            btnImport.Visible = false;

            AppHelper.ShowException(new Exception("Some records were not processed due to errors. They have been saved to a new file: "
                + unProcessRecordsExcelFileName
                + ". Please click the 'Unprocessed Records' button to review the records."));
        }


        /// <summary>
        /// Numbering starts at 1, so an ImportKind left at its default of 0 matches no import case.
        /// </summary>
        public enum ImportKinds
        {
            EntryVoucher = 1,
            Invoice, 
            Order, 
            FixedAsset, 
            TimeSheet, 
            Employee,
            StockAdjustment,
            ItemUnit,
            Voucher,
            RawItemsImport,
            UnitsPrice,
            Document,
            Cheque,
            SalaryElement,
            ItemPricesImport,
            // The screens' other names for the kinds above, sharing their values.
            InvoiceItems = Invoice,
            Units = ItemUnit,
            ItemUnits = UnitsPrice,
            ItemIngredients = RawItemsImport,
            Cheques = Cheque,
            ItemPrices = ItemPricesImport,
        }

        /// <summary>
        /// ShowImportForm: Show Import From Excel Form
        /// </summary>
        /// <param name="importKind">Import Kind</param>
        public void ShowImportForm(ImportKinds importKind, Data.VO.Store.InvoiceVO invoice = null
            , Data.VO.Store.OrderVO order = null, Data.VO.FixedAsset.FixedAssetVO fixedAsset = null
            , Data.VO.Accounts.VoucherVO voucher = null, Data.VO.HR.HRCommon.DocumentVO document = null)
        {
            _invoice = invoice;

            _order = order;

            _fixedAsset = fixedAsset;

            ImportKind = importKind;

            _voucher = voucher;

            _document = document;

            // Enum names that share a value, such as Invoice and InvoiceItems, make ToString free
            // to return either name, so the title may not match the name the caller used.
            this.Text = importKind.ToString(); 

            // Every field above must be assigned before this call, since the Import click reads
            // them.
            OpenForm(this, true);
        }

        private void btnUnProcessRecords_ElementClick(object sender, DevExpress.XtraBars.Navigation.NavElementEventArgs e)
        {
            // The grid view may lack a column bound to the extra field, so one is added at the end
            // the first time; later clicks find it and reuse it.
            if (this.gvEntryVoucherImport.Columns.ColumnByFieldName("Failure Reason") == null)
            {
                var column = new DevExpress.XtraGrid.Columns.GridColumn();

                column.VisibleIndex = this.gvEntryVoucherImport.Columns.Count;

                column.Name = "Failure Reason";
                column.FieldName = "Failure Reason";
                column.Caption = "Failure Reason";

                this.gvEntryVoucherImport.Columns.Add(column);
            }

            
            gcEntryVoucherImport.DataSource = _UnProcessRecords;

            AppHelper.ShowMessage(this, "Unprocessed Records Has been opened");

            // Swapping the buttons back lets the failed rows, once corrected, go through Import
            // again.
            btnUnProcessRecords.Visible = false;
            btnImport.Visible = true;
        }
    }
}
