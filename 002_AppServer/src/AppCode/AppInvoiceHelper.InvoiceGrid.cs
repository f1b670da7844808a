/*
 * Lays out the item-line grid of an invoice on a DevExpress GridView. CreateInvoiceGrid adds one
 * column per line field, binds lookup editors to the lists carried in invoiceObjectList, and hides
 * or shows the tax columns. It then sets English or Arabic captions from AppHelper.RightToLeft,
 * makes columns read-only through the grid helper, and sets clipboard options. Editors open on
 * click (EditorShowMode.Click). GridViewInvoice_MouseDown, attached at the end, switches the view
 * to the default show mode when a lookup or date column is pressed. That mode is the state the two
 * methods share.
 */
using Data;
using Data.VO.Store;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Collections;
using System.Windows.Forms;
using HelperName = Data.CommonMethods.HelperName;

namespace AppServer.AppCode
{
    public partial class AppInvoiceHelper
    {
        /// <summary>
        /// Reads invoiceObjectList by position: 0 is the unit source, 1 the tax source, 2 the
        /// stores, 3 the cost centers, 5 a bool tax flag and 11 the projects. The list therefore
        /// needs at least twelve entries, or indexing throws. The repository items are owned by the
        /// caller and configured in place. isTaxable is only ever set to false here, so when entry
        /// 5 is true the caller's value stands.
        /// </summary>
        public static void CreateInvoiceGrid(ref GridView gridViewInvoice, InvoiceVO.Kinds kind, ArrayList invoiceObjectList, ref RepositoryItemLookUpEdit taxLookUp, ref RepositoryItemLookUpEdit storeLookUp, ref RepositoryItemLookUpEdit colorLookUp, ref bool isTaxable, ref RepositoryItemLookUpEdit expiryDateLookUp, ref RepositoryItemDateEdit repositoryItemDate, ref RepositoryItemLookUpEdit unitLookUp, ref RepositoryItemDateEdit repositoryItemDateTime)
        {
            // Running visible position, starting at 1 and incremented once per column that uses
            // it. TotalGross, Total and the two search lookups use fixed or derived positions
            // instead and do not advance it.
            byte columnIndex = 1;
            string codeCaption = "Code";
            string nameCaption = "Name";

            // These two captions only title the dropdown columns inside the lookup editors. The
            // grid's own headers are set near the end of the method.
            if (AppHelper.RightToLeft)
            {
                codeCaption = "كود";
                nameCaption = "الاسم";
            }

            gridViewInvoice.RowHeight = 25;
            // Turns off detail tabs, zooming and master-detail mode, so rows stay flat and never
            // expand into child views.
            gridViewInvoice.OptionsDetail.ShowDetailTabs = false;
            gridViewInvoice.OptionsDetail.AllowZoomDetail = false;
            gridViewInvoice.OptionsDetail.EnableMasterViewMode = false;


            GridColumn gridColumn = new GridColumn();
            gridColumn.VisibleIndex = columnIndex++;
            gridColumn.Name = "Code";
            // A dotted FieldName binds to a nested property of the row object, here the
            // CodeDisplay of its Item.
            gridColumn.FieldName = "Item.CodeDisplay";
            gridViewInvoice.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = columnIndex++;
            gridColumn.Name = "InputCode";
            gridColumn.FieldName = "InputCode";
            gridColumn.Caption = HelperName.InputCode;
            gridViewInvoice.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = columnIndex++;
            gridColumn.Name = "Name";
            gridColumn.FieldName = "Item.Name";
            gridViewInvoice.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = columnIndex++;
            gridColumn.Name = "ItemGiftParentRow";
            gridColumn.FieldName = "ItemGiftParentRow";
            gridColumn.Caption = "ParentRow";
            // Hidden from the start, yet it still consumes a value of the running index.
            gridColumn.Visible = false;
            gridViewInvoice.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = columnIndex++;
            gridColumn.Name = "ItemAccount";
            gridColumn.FieldName = "ItemAccount.Name";
            gridColumn.Caption = HelperName.AccountName;
            gridViewInvoice.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = columnIndex++;
            gridColumn.Name = "Quantity";
            gridColumn.FieldName = "Quantity";
            gridViewInvoice.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = columnIndex++;
            gridColumn.Name = "ItemCost";
            gridColumn.FieldName = "ItemCost";
            gridColumn.Caption = HelperName.ItemCost;
            gridColumn.AddDisplayFormat_HideZeroShowNegative();
            gridViewInvoice.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = columnIndex++;
            gridColumn.Name = "ProfitCalculation";
            gridColumn.FieldName = "ProfitCalculation";
            gridColumn.Caption = HelperName.ProfitCalculation;
            gridColumn.AddDisplayFormat_HideZeroShowNegative();
            gridViewInvoice.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = columnIndex++;
            gridColumn.Name = "ItemPrice";
            gridColumn.FieldName = "ItemPrice";
            gridColumn.AddDisplayFormat_HideZeroShowNegative();
            gridViewInvoice.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = columnIndex++;
            gridColumn.Name = "Unit";
            gridColumn.FieldName = "Unit.Id";
            // Entry 0 of invoiceObjectList is the unit data source, with Id as the stored value
            // and Name as the displayed text.
            unitLookUp.DataSource = invoiceObjectList[0];
            unitLookUp.Name = "unitLookUp";
            unitLookUp.DisplayMember = "Name";
            unitLookUp.ValueMember = "Id";
            // Dropdown columns are added only when the editor has none yet. Reusing the same
            // unitLookUp for a second grid therefore keeps three columns instead of six.
            if (unitLookUp.Columns.Count == 0)
            {
                unitLookUp.Columns.Add(new LookUpColumnInfo("Code", 0, codeCaption));
                unitLookUp.Columns.Add(new LookUpColumnInfo("Name", 0, nameCaption));
                // Shows each unit's ConversionRate with the N2 format, which gives two decimals,
                // for example 12 as 12.00, centred.
                unitLookUp.Columns.Add(new LookUpColumnInfo("ConversionRate", HelperName.ConversionRate, 0, DevExpress.Utils.FormatType.Numeric, "N2", true, HorzAlignment.Center));
                unitLookUp.NullText = "";
            }

            gridColumn.ColumnEdit = unitLookUp;
            // Index 1 is the Name column added above (Code is 0), so typing in the cell searches
            // by name.
            unitLookUp.AutoSearchColumnIndex = 1;
            gridViewInvoice.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = columnIndex++;
            gridColumn.Name = "UnitBarCode";
            gridColumn.FieldName = "UnitBarCode";
            gridColumn.Caption = HelperName.UnitBarCode;
            // The unit barcode is display-only in the grid.
            gridColumn.OptionsColumn.AllowEdit = false;
            gridViewInvoice.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = columnIndex++;
            gridColumn.Name = "Tax";
            gridColumn.FieldName = "Tax.Id";
            // Entry 5 is unboxed as a bool and throws if it holds anything else. When false, the
            // tax lookup gets no data source and isTaxable is forced to false, which hides the
            // Tax, PercentageTax and TaxAmount columns below.
            if ((bool)invoiceObjectList[5])
            {
                taxLookUp.DataSource = invoiceObjectList[1];
            }
            else
            {
                isTaxable = false;
            }

            // All three tax columns take their visibility from isTaxable.
            gridColumn.Visible = isTaxable;
            taxLookUp.Name = "taxLookUp";
            taxLookUp.DisplayMember = "Name";
            taxLookUp.ValueMember = "Id";
            // Unlike the unit lookup, the tax, store and color lookups add their dropdown columns
            // on every call, with no emptiness check.
            taxLookUp.Columns.Add(new LookUpColumnInfo("Code", 0, codeCaption));
            taxLookUp.Columns.Add(new LookUpColumnInfo("Name", 0, nameCaption));
            taxLookUp.NullText = "";
            gridColumn.ColumnEdit = taxLookUp;
            taxLookUp.AutoSearchColumnIndex = 1;
            gridViewInvoice.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = columnIndex++;
            gridColumn.Name = "PercentageTax";
            gridColumn.FieldName = "PercentageTax";
            gridColumn.Visible = isTaxable;
            gridColumn.AddDisplayFormat_HideZeroShowNegative();
            gridViewInvoice.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = columnIndex++;
            gridColumn.Name = "TaxAmount";
            gridColumn.FieldName = "TaxAmount";
            gridColumn.Visible = isTaxable;
            gridColumn.AddDisplayFormat_HideZeroShowNegative();
            gridViewInvoice.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = columnIndex++;
            gridColumn.Name = "Discount";
            gridColumn.FieldName = "Discount";
            gridColumn.AddDisplayFormat_HideZeroShowNegative();
            gridViewInvoice.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = columnIndex++;
            gridColumn.Name = "DiscountPercentage";
            gridColumn.FieldName = "DiscountPercentage";
            gridColumn.Caption = HelperName.DiscountPercentage;
            gridColumn.AddDisplayFormat_HideZeroShowNegative();
            gridViewInvoice.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            // TotalGross and Total both ask for visible position 7 instead of the running index,
            // so they sit among the early columns. columnIndex is not advanced for either.
            gridColumn.VisibleIndex = 7;
            gridColumn.Name = "TotalGross";
            gridColumn.FieldName = "TotalGross";
            gridColumn.AddDisplayFormat_HideZeroShowNegative();
            gridViewInvoice.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = 7;
            gridColumn.Name = "Total";
            gridColumn.FieldName = "Total";
            gridColumn.AddDisplayFormat_HideZeroShowNegative();
            gridViewInvoice.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            // TotalNet resumes the running index from where DiscountPercentage left it.
            gridColumn.VisibleIndex = columnIndex++;
            gridColumn.Name = "TotalNet";
            gridColumn.FieldName = "TotalNet";
            gridColumn.AddDisplayFormat_HideZeroShowNegative();
            gridViewInvoice.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = columnIndex++;
            gridColumn.Name = "Store";
            gridColumn.FieldName = "Store.Id";
            // Entry 2 holds the stores. No AutoSearchColumnIndex is set for this editor, unlike
            // the unit, tax and color lookups.
            storeLookUp.DataSource = invoiceObjectList[2];
            storeLookUp.Name = "storeLookUp";
            storeLookUp.DisplayMember = "Name";
            storeLookUp.ValueMember = "Id";
            storeLookUp.Columns.Add(new LookUpColumnInfo("Code", 0, codeCaption));
            storeLookUp.Columns.Add(new LookUpColumnInfo("Name", 0, nameCaption));
            storeLookUp.NullText = "";
            gridColumn.ColumnEdit = storeLookUp;
            gridViewInvoice.Columns.Add(gridColumn);

            // gridColumn still refers to the Store column, so both the cost-center (entry 3) and
            // project (entry 11) search lookups request the position just after Store. columnIndex
            // is not advanced for them. The caption step later indexes Columns["CostCenter.Id"],
            // so it relies on this call having added a column with that field name.
            AppServer.XtraGrid.GridHelper.AddSearchLookUpEdit(gridViewInvoice, AppServer.XtraGrid.GridHelper.GridViewKinds.Invoice, invoiceObjectList[3], "CostCenter", gridColumn.VisibleIndex + 1, DefaultBoolean.False, "");
            AppServer.XtraGrid.GridHelper.AddSearchLookUpEdit(gridViewInvoice, AppServer.XtraGrid.GridHelper.GridViewKinds.ProjectInvoice, invoiceObjectList[11], "Project", gridColumn.VisibleIndex + 1, DefaultBoolean.False, "");

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = columnIndex++;
            gridColumn.Name = "ItemColor";
            gridColumn.FieldName = "ItemColor.Id";
            // No data source is assigned to colorLookUp in this method; whatever the caller bound
            // beforehand is kept.
            colorLookUp.Name = "colorLookUp";
            colorLookUp.DisplayMember = "Name";
            colorLookUp.ValueMember = "Id";
            colorLookUp.Columns.Add(new LookUpColumnInfo("Code", 0, codeCaption));
            colorLookUp.Columns.Add(new LookUpColumnInfo("Name", 0, nameCaption));
            colorLookUp.NullText = "";
            gridColumn.ColumnEdit = colorLookUp;
            colorLookUp.AutoSearchColumnIndex = 1;
            gridViewInvoice.Columns.Add(gridColumn);

            // Outgoing stock and sale invoices get the expiry-date editor built by
            // CreateItemExpiryDateOut, which takes the next running index. All other kinds get a
            // plain date column bound to ItemExpiryDateIn.ExpiryDate.
            if (kind == InvoiceVO.Kinds.StoreOutInvoice || kind == InvoiceVO.Kinds.SaleInvoice)
            {
                CreateItemExpiryDateOut(ref gridViewInvoice, ref expiryDateLookUp, columnIndex++);
            }
            else
            {
                gridColumn = new GridColumn();
                gridColumn.VisibleIndex = columnIndex++;
                // The Name equals the dotted field path, and GridViewInvoice_MouseDown matches on
                // this exact string.
                gridColumn.Name = "ItemExpiryDateIn.ExpiryDate";
                gridColumn.FieldName = "ItemExpiryDateIn.ExpiryDate";
                gridColumn.Caption = HelperName.ExpiryDate;
                gridColumn.AddDateFormat();
                gridViewInvoice.Columns.Add(gridColumn);
            }

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = columnIndex++;
            gridColumn.Name = "ItemSize";
            gridColumn.FieldName = "ItemSize.Name";
            gridViewInvoice.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = columnIndex++;
            // The four subscription columns start hidden but are still created and bound, so they
            // can be shown without rebuilding the grid.
            gridColumn.Name = "SubscriptionFromDate";
            gridColumn.FieldName = "InvoiceItemSubscription.SubscriptionFromDate";
            gridColumn.Visible = false;
            // Both date repository items receive the key-down extension here, although neither is
            // assigned as a ColumnEdit in this method.
            repositoryItemDate.AddKeyDown();
            repositoryItemDateTime.AddKeyDown();
            gridViewInvoice.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = columnIndex++;
            gridColumn.Name = "SubscriptionToDate";
            gridColumn.FieldName = "InvoiceItemSubscription.SubscriptionToDate";
            gridColumn.Visible = false;
            gridViewInvoice.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = columnIndex++;
            gridColumn.Name = "Subscriber";
            gridColumn.FieldName = "InvoiceItemSubscription.Subscriber.Name";
            gridColumn.Visible = false;
            gridViewInvoice.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = columnIndex++;
            gridColumn.Name = "SubscriptionStatusDescription";
            gridColumn.FieldName = "InvoiceItemSubscription.SubscriptionStatusDescription";
            gridColumn.Visible = false;
            gridColumn.Caption = HelperName.SubscriptionStatus;
            gridViewInvoice.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = columnIndex++;
            gridColumn.Name = "Note";
            gridColumn.FieldName = "Note";
            gridViewInvoice.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = columnIndex++;
            gridColumn.Name = "Reference";
            gridColumn.FieldName = "Reference";
            gridViewInvoice.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = columnIndex++;
            gridColumn.Name = "Count";
            gridColumn.FieldName = "Count";
            gridColumn.Caption = HelperName.Count;
            gridColumn.AddDisplayFormat_HideZeroShowNegative();
            gridViewInvoice.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = columnIndex++;
            // The last column is set up entirely by AddItemPhoto. No Name or FieldName is assigned
            // here before it is added.
            gridColumn.AddItemPhoto();
            gridViewInvoice.Columns.Add(gridColumn);

            // Columns are looked up by field name, so each key must match a FieldName added above.
            // A missing key returns null and the caption assignment throws. The English branch
            // leaves Reference with its default caption, while the Arabic branch sets it.
            if (!AppHelper.RightToLeft)
            {
                gridViewInvoice.Columns["Item.CodeDisplay"].Caption = "Code";
                gridViewInvoice.Columns["Item.Name"].Caption = "Description";
                gridViewInvoice.Columns["Quantity"].Caption = "Quantity";
                gridViewInvoice.Columns["ItemPrice"].Caption = "Price";
                gridViewInvoice.Columns["Unit.Id"].Caption = "Unit";
                gridViewInvoice.Columns["Discount"].Caption = "Discount %";
                gridViewInvoice.Columns["Total"].Caption = "Total";
                gridViewInvoice.Columns["TotalNet"].Caption = "TotalNet";
                gridViewInvoice.Columns["Store.Id"].Caption = "Store";
                gridViewInvoice.Columns["CostCenter.Id"].Caption = "CostCenter";
                gridViewInvoice.Columns["Note"].Caption = "Note";
                gridViewInvoice.Columns["Tax.Id"].Caption = "Tax";
                gridViewInvoice.Columns["PercentageTax"].Caption = "Tax %";
                gridViewInvoice.Columns["TaxAmount"].Caption = "Tax Amount";
                gridViewInvoice.Columns["ItemColor.Id"].Caption = "Color";
                gridViewInvoice.Columns["ItemSize.Name"].Caption = "Size";
                gridViewInvoice.Columns["TotalGross"].Caption = "Total Gross";
            }
            else
            {
                gridViewInvoice.Columns["Item.CodeDisplay"].Caption = "كود";
                gridViewInvoice.Columns["Item.Name"].Caption = "اسم الماده";
                gridViewInvoice.Columns["Quantity"].Caption = "الكمية";
                gridViewInvoice.Columns["ItemPrice"].Caption = "السعر";
                gridViewInvoice.Columns["Unit.Id"].Caption = "الوحده";
                gridViewInvoice.Columns["Discount"].Caption = "الخصم %";
                gridViewInvoice.Columns["Total"].Caption = "الاجمالي";
                gridViewInvoice.Columns["TotalNet"].Caption = "الصافي";
                gridViewInvoice.Columns["Store.Id"].Caption = "المخزن";
                gridViewInvoice.Columns["CostCenter.Id"].Caption = "مركز الكلفة";
                gridViewInvoice.Columns["Note"].Caption = "البيان";
                gridViewInvoice.Columns["Tax.Id"].Caption = "الضريبة";
                gridViewInvoice.Columns["PercentageTax"].Caption = "ضريبة %";
                gridViewInvoice.Columns["TaxAmount"].Caption = "قيمة الضريبة";
                gridViewInvoice.Columns["ItemColor.Id"].Caption = "اللون";
                gridViewInvoice.Columns["ItemSize.Name"].Caption = "الحجم";
                gridViewInvoice.Columns["Reference"].Caption = "المرجعية";
                gridViewInvoice.Columns["TotalGross"].Caption = "اجمالي المبلغ";
            }

            // Quantity shows with the n2 format, so 3 appears as 3.00. This runs after the
            // captions so it applies whatever the language.
            gridViewInvoice.Columns["Quantity"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridViewInvoice.Columns["Quantity"].DisplayFormat.FormatString = "n2";
            gridViewInvoice.OptionsView.EnableAppearanceEvenRow = true;
            gridViewInvoice.OptionsView.EnableAppearanceOddRow = true;

            // Runs after every column above, including the search lookups, has been added to the
            // view.
            AppServer.XtraGrid.GridHelper.SetColumnsReadOnly(gridViewInvoice);
            // Cells open their editor on click. The mouse handler below changes this for lookup
            // and date columns and never sets it back to Click, so after one such press the view
            // keeps the default mode.
            gridViewInvoice.OptionsBehavior.EditorShowMode = EditorShowMode.Click;
            gridViewInvoice.OptionsClipboard.AllowCopy = DefaultBoolean.True;
            // Pasted rows are appended after the existing lines rather than replacing them, and
            // copied cells carry no header row.
            gridViewInvoice.OptionsClipboard.PasteMode = DevExpress.Export.PasteMode.Append;
            gridViewInvoice.OptionsClipboard.CopyColumnHeaders = DefaultBoolean.False;
            // The handler is attached on each call, so building the same view twice subscribes it
            // twice.
            gridViewInvoice.MouseDown += GridViewInvoice_MouseDown;
        }

        /// <summary>
        /// Runs before the grid handles the press, so the show mode it sets is already in effect
        /// when the cell editor is about to open.
        /// </summary>
        private static void GridViewInvoice_MouseDown(object sender, MouseEventArgs e)
        {
            GridView gridView = sender as GridView;
            // CalcHitInfo maps the pointer position to a grid element. Column is null for presses
            // outside any column, such as empty space below the rows, and the handler then does
            // nothing.
            GridHitInfo gridHitInfo = gridView.CalcHitInfo(e.Location);
            if (gridHitInfo.Column == null)
            {
                return;
            }

            // Matches on Column.Name, not FieldName. Project and CostCenter are the names given to
            // the search-lookup columns, and the expiry-in name is the dotted path set above. Any
            // open editor is closed first so its value is committed before the show mode changes.
            if (gridHitInfo.Column.Name == "Tax" || gridHitInfo.Column.Name == "Project" || gridHitInfo.Column.Name == "CostCenter" || gridHitInfo.Column.Name == "Unit" || gridHitInfo.Column.Name == "Store" || gridHitInfo.Column.Name == "ItemColor" || gridHitInfo.Column.Name == "SubscriptionFromDate" || gridHitInfo.Column.Name == "SubscriptionToDate" || gridHitInfo.Column.Name == "ItemExpiryDateIn.ExpiryDate")
            {
                gridView.CloseEditor();
                gridView.OptionsBehavior.EditorShowMode = EditorShowMode.Default;
            }
            else if (gridHitInfo.Column.Name == "ItemExpiryDateOut")
            {
                // The outgoing expiry-date column switches mode without closing an open editor
                // first.
                gridView.OptionsBehavior.EditorShowMode = EditorShowMode.Default;
            }
        }
    }
}
