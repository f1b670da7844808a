/*
 * Builds the column layout of a DevExpress invoice item grid and feeds rows from a DataTable into
 * an invoice one at a time. CreateInvoiceItemGrid adds a fixed set of columns bound to item
 * properties, some of them nested paths such as Item.Code. It then sets captions in English or
 * Arabic depending on AppHelper.RightToLeft and applies the grid's display, read-only and
 * clipboard options. ImportItemsFromExcel walks the table rows, places each row's Code in the
 * shared AppHelper.Code, and hands the row's price and quantity to InsertItem at successive row
 * handles.
 */
using System;
using System.Data;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using AppServer;
using Data;
using Data.VO.Settings;
using Data.CommonMethods;
using Data.DAO.Store;
using Data.VO.Store;
using FDM.Store;
using DevExpress.XtraGrid;
using Data.DAO.Settings;
using Data.VO.Accounts;
using DevExpress.XtraBars;
using FDM.Settings;
using DevExpress.XtraPrinting;
using Data.DAO.Accounts;
using DevExpress.XtraReports.Parameters;
using FDM.Accounts;
using static DevExpress.XtraPrinting.BrickStyle;
using System.Drawing;
namespace AppServer.AppCode
{
    public partial class AppInvoiceHelper
    {

        /// <summary>
        /// Each call adds a full new column set and another MouseDown subscription to the view, so
        /// it should run once per view. The caption step below finds columns by FieldName, so a
        /// renamed FieldName here must also be renamed there, or the indexer finds no column and
        /// the caption assignment throws.
        /// </summary>
        public static void CreateInvoiceItemGrid(ref GridView gridViewInvoice)
        {
            // Running position counter for the columns. Traced through the calls below: Code 1,
            // Name 2, ItemGiftParentRow 3, Quantity 4, ItemCost 5, ItemPrice 6, Unit 7, Tax 8,
            // PercentageTax 9, TaxAmount 10, DiscountedMoney 11, DiscountPercentage 12, then
            // TotalNet 13 through Count 19.
            byte Index = 1;
            _ = AppHelper.RightToLeft;

            gridViewInvoice.RowHeight = 25;

            // Detail tabs, zooming into details and master-detail mode are all switched off, so
            // the view shows only flat item rows.
            gridViewInvoice.OptionsDetail.ShowDetailTabs = false;
            gridViewInvoice.OptionsDetail.AllowZoomDetail = false;
            gridViewInvoice.OptionsDetail.EnableMasterViewMode = false;

            GridColumn dcVisableColumn = new GridColumn();
            {
                dcVisableColumn.VisibleIndex = Index++;
                dcVisableColumn.Name = "Code";
                // The dotted FieldName binds to the Code property of the row's Item object rather
                // than to a field on the row itself.
                dcVisableColumn.FieldName = "Item.Code";
                gridViewInvoice.Columns.Add(dcVisableColumn);

            }
            dcVisableColumn = new GridColumn();
            {
                dcVisableColumn.VisibleIndex = Index++;
                dcVisableColumn.Name = "Name";
                dcVisableColumn.FieldName = "Item.Name";
                gridViewInvoice.Columns.Add(dcVisableColumn);
            }


            dcVisableColumn = new GridColumn();
            {
                dcVisableColumn.VisibleIndex = Index++;
                dcVisableColumn.Name = "ItemGiftParentRow";
                dcVisableColumn.FieldName = "ItemGiftParentRow";
                dcVisableColumn.Caption = "ParentRow";
                // The column is added but hidden, so it is bound and not displayed. It still takes
                // position 3 from the counter, which is why Quantity gets 4.
                dcVisableColumn.Visible = false;
                gridViewInvoice.Columns.Add(dcVisableColumn);
            }
            dcVisableColumn = new GridColumn();
            {
                dcVisableColumn.VisibleIndex = Index++;
                dcVisableColumn.Name = "Quantity";
                dcVisableColumn.FieldName = "Quantity";
                gridViewInvoice.Columns.Add(dcVisableColumn);
            }
            dcVisableColumn = new GridColumn();
            {
                dcVisableColumn.VisibleIndex = Index++;
                dcVisableColumn.Name = "ItemCost";
                dcVisableColumn.FieldName = "ItemCost";
                // This column, DiscountPercentage and Count take their captions from HelperName
                // here. The language branches further down set no caption for them.
                dcVisableColumn.Caption = HelperName.ItemCost;
                dcVisableColumn.AddDisplayFormat_HideZeroShowNegative();
                gridViewInvoice.Columns.Add(dcVisableColumn);
            }
            dcVisableColumn = new GridColumn();
            {
                dcVisableColumn.VisibleIndex = Index++;
                dcVisableColumn.Name = "ItemPrice";
                dcVisableColumn.FieldName = "ItemPrice";
                dcVisableColumn.AddDisplayFormat_HideZeroShowNegative();
                gridViewInvoice.Columns.Add(dcVisableColumn);
            }
            dcVisableColumn = new GridColumn();
            {
                dcVisableColumn.VisibleIndex = Index++;
                dcVisableColumn.Name = "Unit";
                dcVisableColumn.FieldName = "Unit.Name";
                gridViewInvoice.Columns.Add(dcVisableColumn);
            }
            dcVisableColumn = new GridColumn();
            {
                dcVisableColumn.VisibleIndex = Index++;
                dcVisableColumn.Name = "Tax";
                dcVisableColumn.FieldName = "Tax.Name";
                gridViewInvoice.Columns.Add(dcVisableColumn);
            }
            dcVisableColumn = new GridColumn();
            {
                dcVisableColumn.VisibleIndex = Index++;
                dcVisableColumn.Name = "PercentageTax";
                dcVisableColumn.FieldName = "PercentageTax";
                dcVisableColumn.AddDisplayFormat_HideZeroShowNegative();
                gridViewInvoice.Columns.Add(dcVisableColumn);
            }
            dcVisableColumn = new GridColumn();
            {
                dcVisableColumn.VisibleIndex = Index++;
                dcVisableColumn.Name = "TaxAmount";
                dcVisableColumn.FieldName = "TaxAmount";
                dcVisableColumn.AddDisplayFormat_HideZeroShowNegative();
                gridViewInvoice.Columns.Add(dcVisableColumn);
            }

            dcVisableColumn = new GridColumn();
            {
                dcVisableColumn.VisibleIndex = Index++;
                dcVisableColumn.Name = "DiscountedMoney";
                dcVisableColumn.FieldName = "DiscountedMoney";
                dcVisableColumn.AddDisplayFormat_HideZeroShowNegative();
                gridViewInvoice.Columns.Add(dcVisableColumn);
            }


            dcVisableColumn = new GridColumn();
            {
                dcVisableColumn.VisibleIndex = Index++;
                dcVisableColumn.Name = "DiscountPercentage";
                dcVisableColumn.FieldName = "DiscountPercentage";
                dcVisableColumn.Caption = HelperName.DiscountPercentage;
                dcVisableColumn.AddDisplayFormat_HideZeroShowNegative();
                gridViewInvoice.Columns.Add(dcVisableColumn);
            }



            dcVisableColumn = new GridColumn();
            {
                // TotalGross and Total both request the fixed position 7 and do not advance Index,
                // so TotalNet still gets 13 from the counter.
                dcVisableColumn.VisibleIndex = 7;
                dcVisableColumn.Name = "TotalGross";
                dcVisableColumn.FieldName = "TotalGross";
                dcVisableColumn.AddDisplayFormat_HideZeroShowNegative();
                gridViewInvoice.Columns.Add(dcVisableColumn);
            }
            dcVisableColumn = new GridColumn();
            {
                dcVisableColumn.VisibleIndex = 7;
                dcVisableColumn.Name = "Total";
                dcVisableColumn.FieldName = "Total";
                dcVisableColumn.AddDisplayFormat_HideZeroShowNegative();
                gridViewInvoice.Columns.Add(dcVisableColumn);
            }

            dcVisableColumn = new GridColumn();
            {
                dcVisableColumn.VisibleIndex = Index++;
                dcVisableColumn.Name = "TotalNet";
                dcVisableColumn.FieldName = "TotalNet";
                dcVisableColumn.AddDisplayFormat_HideZeroShowNegative();
                gridViewInvoice.Columns.Add(dcVisableColumn);
            }
            dcVisableColumn = new GridColumn();
            {
                dcVisableColumn.VisibleIndex = Index++;
                dcVisableColumn.Name = "Store";
                dcVisableColumn.FieldName = "Store.Name";
                gridViewInvoice.Columns.Add(dcVisableColumn);
            }

            dcVisableColumn = new GridColumn();
            {
                dcVisableColumn.VisibleIndex = Index++;
                dcVisableColumn.Name = "ItemColor";
                dcVisableColumn.FieldName = "ItemColor.Name";
                gridViewInvoice.Columns.Add(dcVisableColumn);
            }
            dcVisableColumn = new GridColumn();
            {
                dcVisableColumn.VisibleIndex = Index++;
                dcVisableColumn.Name = "ItemSize";
                dcVisableColumn.FieldName = "ItemSize.Name";
                gridViewInvoice.Columns.Add(dcVisableColumn);
            }
            dcVisableColumn = new GridColumn();
            {
                dcVisableColumn.VisibleIndex = Index++;
                dcVisableColumn.Name = "Note";
                dcVisableColumn.FieldName = "Note";
                gridViewInvoice.Columns.Add(dcVisableColumn);
            }

            dcVisableColumn = new GridColumn();
            {
                dcVisableColumn.VisibleIndex = Index++;
                dcVisableColumn.Name = "Reference";
                dcVisableColumn.FieldName = "Reference";
                gridViewInvoice.Columns.Add(dcVisableColumn);
            }
            dcVisableColumn = new GridColumn();
            {
                dcVisableColumn.VisibleIndex = Index++;
                dcVisableColumn.Name = "Count";
                dcVisableColumn.FieldName = "Count";
                dcVisableColumn.Caption = HelperName.Count;
                dcVisableColumn.AddDisplayFormat_HideZeroShowNegative();
                gridViewInvoice.Columns.Add(dcVisableColumn);
            }


            // When RightToLeft is false, the English captions are used; otherwise the Arabic ones.
            // Each lookup is by FieldName. A column not named in the branch that runs keeps its
            // current caption: Reference in the English branch, and Store.Name in the Arabic one.
            if (!AppHelper.RightToLeft)
            {
                gridViewInvoice.Columns["Item.Code"].Caption = "Code";
                gridViewInvoice.Columns["Item.Name"].Caption = "Description";
                gridViewInvoice.Columns["Quantity"].Caption = "Quantity";
                gridViewInvoice.Columns["ItemPrice"].Caption = "Price";
                gridViewInvoice.Columns["Unit.Name"].Caption = "Unit";
                gridViewInvoice.Columns["DiscountedMoney"].Caption = "Discount";
                gridViewInvoice.Columns["Total"].Caption = "Total";
                gridViewInvoice.Columns["TotalNet"].Caption = "TotalNet";
                gridViewInvoice.Columns["Store.Name"].Caption = "Store";
                gridViewInvoice.Columns["Note"].Caption = "Note";
                gridViewInvoice.Columns["Tax.Name"].Caption = "Tax";
                gridViewInvoice.Columns["PercentageTax"].Caption = "Tax %";
                gridViewInvoice.Columns["TaxAmount"].Caption = "Tax Amount";
                gridViewInvoice.Columns["ItemColor.Name"].Caption = "Color";
                gridViewInvoice.Columns["ItemSize.Name"].Caption = "Size";
                gridViewInvoice.Columns["TotalGross"].Caption = "Total Gross";
            }
            else
            {
                gridViewInvoice.Columns["Item.Code"].Caption = "كود";
                gridViewInvoice.Columns["Item.Name"].Caption = "اسم الماده";
                gridViewInvoice.Columns["Quantity"].Caption = "الكمية";
                gridViewInvoice.Columns["ItemPrice"].Caption = "السعر";
                gridViewInvoice.Columns["Unit.Name"].Caption = "الوحده";
                gridViewInvoice.Columns["DiscountedMoney"].Caption = "الخصم";
                gridViewInvoice.Columns["Total"].Caption = "الاجمالي";
                gridViewInvoice.Columns["TotalNet"].Caption = "الصافي";
                gridViewInvoice.Columns["Note"].Caption = "البيان";
                gridViewInvoice.Columns["Tax.Name"].Caption = "الضريبة";
                gridViewInvoice.Columns["PercentageTax"].Caption = "ضريبة %";
                gridViewInvoice.Columns["TaxAmount"].Caption = "قيمة الضريبة";
                gridViewInvoice.Columns["ItemColor.Name"].Caption = "اللون";
                gridViewInvoice.Columns["ItemSize.Name"].Caption = "الحجم";
                gridViewInvoice.Columns["Reference"].Caption = "المرجعية";
                gridViewInvoice.Columns["TotalGross"].Caption = "اجمالي المبلغ";
            }


            // Quantity is shown as a number with two decimals, for example 3 as 3.00. The other
            // numeric columns get their format from AddDisplayFormat_HideZeroShowNegative instead.
            gridViewInvoice.Columns["Quantity"].DisplayFormat.FormatType = FormatType.Numeric;
            gridViewInvoice.Columns["Quantity"].DisplayFormat.FormatString = "n2";
            gridViewInvoice.OptionsView.EnableAppearanceEvenRow = true;
            gridViewInvoice.OptionsView.EnableAppearanceOddRow = true;
            // Called only after every column has been added, so the complete column set exists
            // when it runs.
            XtraGrid.GridHelper.SetColumnsReadOnly(gridViewInvoice);
            // An editor opens when a cell is clicked.
            gridViewInvoice.OptionsBehavior.EditorShowMode = EditorShowMode.Click;
            gridViewInvoice.OptionsClipboard.AllowCopy = DefaultBoolean.True;
            // Copying is allowed and leaves out the header row. Pasted rows are appended rather
            // than written over existing rows.
            gridViewInvoice.OptionsClipboard.PasteMode = DevExpress.Export.PasteMode.Append;
            gridViewInvoice.OptionsClipboard.CopyColumnHeaders = DefaultBoolean.False;

            gridViewInvoice.MouseDown += GridViewInvoice_MouseDown;
        }
        /// <summary>
        /// Static, so one instance is created when the class is initialized and is shared by every
        /// caller.
        /// </summary>
        private static ItemUnitDAO daoItemUnit = new ItemUnitDAO();

        /// <summary>
        /// Each row of dataTable must have Code, ItemPrice and Quantity columns. A missing column
        /// makes the DataRow indexer throw. A DBNull price or quantity makes Convert.ToDecimal
        /// throw, while a DBNull code becomes an empty string. invoice and insertItemSerialNumber
        /// are passed on by ref, so changes InsertItem makes to them reach the caller.
        /// </summary>
        public static void ImportItemsFromExcel(DataTable dataTable, ref DevExpress.XtraGrid.Views.Grid.GridView gridViewInvoice, ref InvoiceVO invoice, ref bool insertItemSerialNumber, int focusedRowHandle, decimal itemPrice, decimal itemQuantity, ItemAttributeVO secondaryUnit, StoreVO mainStore, TaxVO taxDefualt, bool isTaxable, InvoiceSettingsVO invoiceSettings, InvoiceFDM fdm)
        {
            // With a null table the method returns at once. An empty table also inserts nothing,
            // because the loop never runs.
            if (dataTable == null)
            {
                return;
            }

            ItemUnitDAO itemUnitDAO = new ItemUnitDAO();

            // Rows go to consecutive handles starting at the focused one. With focusedRowHandle 3
            // and three table rows, InsertItem receives 3, 4 and 5, because the post-increment
            // passes the current value first.
            int rowHandle = focusedRowHandle;
            foreach (DataRow drItemcode in dataTable.Rows)
            {
                // AppHelper.Code is static and shared, so it is set before every InsertItem call.
                // After the loop it still holds the last row's code.
                AppHelper.Code = Convert.ToString(drItemcode["Code"]);
                // The itemPrice and itemQuantity values supplied by the caller are replaced by
                // each row's own values before they are used.
                itemPrice = Convert.ToDecimal(drItemcode["ItemPrice"]);
                itemQuantity = Convert.ToDecimal(drItemcode["Quantity"]);

                // The remaining arguments (unit, store, tax, taxability, settings and fdm) are
                // passed unchanged for every row, so all imported rows share them.
                InsertItem(ref gridViewInvoice, ref invoice,ref insertItemSerialNumber, rowHandle++,itemPrice,itemQuantity,secondaryUnit, mainStore, taxDefualt, isTaxable, invoiceSettings, fdm);
            }
        }


    }
}
