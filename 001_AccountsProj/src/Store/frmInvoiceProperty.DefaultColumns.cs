/*
 * Builds the invoice form's default set of grid column definitions and merges them into the
 * invoice properties held in `_property`. `fillDefaultGrid` creates one `InvoicePropertyGridVO`
 * per column, giving each an Arabic and an English caption, a field id, width 70, a visibility
 * flag and a position. It passes each one to `addItemToInvoicePropertyGrid`, which appends it to
 * `_property.InvoicePropertyGrid` only when no entry with the same `FieldId` is already there.
 * Because of that check, calling the method on a grid that already holds saved columns leaves
 * those entries untouched and only fills in the ones that are absent.
 */
using System.Linq;
using System.Windows.Forms;
using AppServer.BaseForm;
using Data.VO.Store;

namespace AccountsProj.Store
{
    public partial class frmInvoiceProperty : AppFormBase
    {
        /// <summary>
        /// Adds the 32 default columns in a fixed order, from "Code" first to
        /// "SubscriptionStatusDescription" last. `_property` and its `InvoicePropertyGrid` list
        /// must already exist before this runs.
        /// </summary>
        void fillDefaultGrid()
        {
            // Position counter, post-incremented inside each initializer, so the first column gets
            // 1 and the last gets 32, well within a byte. A new object is built, and the counter
            // advanced, even when its column is later rejected as already present. Each default
            // column therefore keeps the same position number no matter which columns were there
            // beforehand, while an entry that is kept retains its own `SequenceOrder`.
            byte i = 1;
            #region Store
            {
                // Every column is given width 70; visibility is the setting that differs from one
                // column to another.
                InvoicePropertyGridVO ipg = new InvoicePropertyGridVO { LocalName = "كود", EnglishName = "Code", FieldId = "Code", FieldWidth = 70, IsShow = true, SequenceOrder = i++ };
                addItemToInvoicePropertyGrid(_property, ipg);
                ipg = new InvoicePropertyGridVO { LocalName = "اسم الماده", EnglishName = "Description", FieldId = "Name", FieldWidth = 70, IsShow = true, SequenceOrder = i++ };
                addItemToInvoicePropertyGrid(_property, ipg);
                ipg = new InvoicePropertyGridVO { LocalName = "الكمية", EnglishName = "Quantity", FieldId = "Quantity", FieldWidth = 70, IsShow = true, SequenceOrder = i++ };
                addItemToInvoicePropertyGrid(_property, ipg);
                ipg = new InvoicePropertyGridVO { LocalName = "الوحده", EnglishName = "Unit", FieldId = "Unit", FieldWidth = 70, IsShow = true, SequenceOrder = i++ };
                addItemToInvoicePropertyGrid(_property, ipg);
                ipg = new InvoicePropertyGridVO { LocalName = "كلفة المادة", EnglishName = "Item Cost", FieldId = "ItemCost", FieldWidth = 70, IsShow = true, SequenceOrder = i++ };
                addItemToInvoicePropertyGrid(_property, ipg);
                ipg = new InvoicePropertyGridVO { LocalName = "إحتساب الربح", EnglishName = "Profit Calculation", FieldId = "ProfitCalculation", FieldWidth = 70, IsShow = true, SequenceOrder = i++ };
                addItemToInvoicePropertyGrid(_property, ipg);
                ipg = new InvoicePropertyGridVO { LocalName = "السعر", EnglishName = "Item Price", FieldId = "ItemPrice", FieldWidth = 70, IsShow = true, SequenceOrder = i++ };
                addItemToInvoicePropertyGrid(_property, ipg);
                // This column and the `DiscountPercentage` one further down share the English
                // caption "Discount %". Duplicates are detected by `FieldId` only, so both are
                // added.
                ipg = new InvoicePropertyGridVO { LocalName = " % الخصم", EnglishName = "Discount %", FieldId = "Discount", FieldWidth = 70, IsShow = true, SequenceOrder = i++ };
                addItemToInvoicePropertyGrid(_property, ipg);
                ipg = new InvoicePropertyGridVO { LocalName = "الاجمالي", EnglishName = "Total", FieldId = "Total", FieldWidth = 70, IsShow = true, SequenceOrder = i++ };
                addItemToInvoicePropertyGrid(_property, ipg);
                ipg = new InvoicePropertyGridVO { LocalName = "الصافي", EnglishName = "TotalNet", FieldId = "TotalNet", FieldWidth = 70, IsShow = true, SequenceOrder = i++ };
                addItemToInvoicePropertyGrid(_property, ipg);
                ipg = new InvoicePropertyGridVO { LocalName = "المخزن", EnglishName = "Store", FieldId = "Store", FieldWidth = 70, IsShow = true, SequenceOrder = i++ };
                addItemToInvoicePropertyGrid(_property, ipg);
                ipg = new InvoicePropertyGridVO { LocalName = "مركز الكلفة", EnglishName = "Cost Center", FieldId = "CostCenter", FieldWidth = 70, IsShow = true, SequenceOrder = i++ };
                addItemToInvoicePropertyGrid(_property, ipg);
                ipg = new InvoicePropertyGridVO { LocalName = "الضريبة", EnglishName = "Tax", FieldId = "Tax", FieldWidth = 70, IsShow = true, SequenceOrder = i++ };
                addItemToInvoicePropertyGrid(_property, ipg);
                ipg = new InvoicePropertyGridVO { LocalName = "ضريبة %", EnglishName = "PercentageTax", FieldId = "PercentageTax", FieldWidth = 70, IsShow = true, SequenceOrder = i++ };
                addItemToInvoicePropertyGrid(_property, ipg);
                ipg = new InvoicePropertyGridVO { LocalName = "قيمة الضريبة", EnglishName = "Tax Amount", FieldId = "TaxAmount", FieldWidth = 70, IsShow = true, SequenceOrder = i++ };
                addItemToInvoicePropertyGrid(_property, ipg);
                ipg = new InvoicePropertyGridVO { LocalName = "اللون", EnglishName = "Color", FieldId = "ItemColor", FieldWidth = 70, IsShow = true, SequenceOrder = i++ };
                addItemToInvoicePropertyGrid(_property, ipg);
                ipg = new InvoicePropertyGridVO { LocalName = "الحجم", EnglishName = "Size", FieldId = "ItemSize", FieldWidth = 70, IsShow = true, SequenceOrder = i++ };
                addItemToInvoicePropertyGrid(_property, ipg);
                // First default column created with `IsShow = false`. It is still added to the
                // list, so it stays configurable, but it is not shown by default.
                ipg = new InvoicePropertyGridVO { LocalName = "تاريخ الصلاحية", EnglishName = "ExpiryDate", FieldId = "ExpiryDate", FieldWidth = 70, IsShow = false, SequenceOrder = i++ };
                addItemToInvoicePropertyGrid(_property, ipg);
                ipg = new InvoicePropertyGridVO { LocalName = "البيان", EnglishName = "Note", FieldId = "Note", FieldWidth = 70, IsShow = true, SequenceOrder = i++ };
                addItemToInvoicePropertyGrid(_property, ipg);
                ipg = new InvoicePropertyGridVO { LocalName = "المرجعية", EnglishName = "Reference", FieldId = "Reference", FieldWidth = 70, IsShow = true, SequenceOrder = i++ };
                addItemToInvoicePropertyGrid(_property, ipg);
                ipg = new InvoicePropertyGridVO { LocalName = "الصورة", EnglishName = "Item Photo", FieldId = "Item.Photo", FieldWidth = 70, IsShow = true, SequenceOrder = i++ };
                addItemToInvoicePropertyGrid(_property, ipg);
                ipg = new InvoicePropertyGridVO { LocalName = "حساب", EnglishName = "Account", FieldId = "ItemAccount", FieldWidth = 70, IsShow = true, SequenceOrder = i++ };
                addItemToInvoicePropertyGrid(_property, ipg);
                ipg = new InvoicePropertyGridVO { LocalName = "إجمالي المبلغ", EnglishName = "Total Gross", FieldId = "TotalGross", FieldWidth = 70, IsShow = true, SequenceOrder = i++ };
                addItemToInvoicePropertyGrid(_property, ipg);
                // The subscription-related columns from here down are all created with `IsShow =
                // false`, as are the input-code, project and barcode columns after them.
                ipg = new InvoicePropertyGridVO { LocalName = "من تاريخ", EnglishName = "From Date", FieldId = "SubscriptionFromDate", FieldWidth = 70, IsShow = false, SequenceOrder = i++ };
                addItemToInvoicePropertyGrid(_property, ipg);
                ipg = new InvoicePropertyGridVO { LocalName = "إلى تاريخ", EnglishName = "To Date", FieldId = "SubscriptionToDate", FieldWidth = 70, IsShow = false, SequenceOrder = i++ };
                addItemToInvoicePropertyGrid(_property, ipg);
                ipg = new InvoicePropertyGridVO { LocalName = "المشترك", EnglishName = "subscriber", FieldId = "Subscriber", FieldWidth = 70, IsShow = false, SequenceOrder = i++ };
                addItemToInvoicePropertyGrid(_property, ipg);
                ipg = new InvoicePropertyGridVO { LocalName = "العدد", EnglishName = "Count", FieldId = "Count", FieldWidth = 70, IsShow = false, SequenceOrder = i++ };
                addItemToInvoicePropertyGrid(_property, ipg);
                ipg = new InvoicePropertyGridVO { LocalName = "نسبة الخصم", EnglishName = "Discount %", FieldId = "DiscountPercentage", FieldWidth = 70, IsShow = false, SequenceOrder = i++ };
                addItemToInvoicePropertyGrid(_property, ipg);
                ipg = new InvoicePropertyGridVO { LocalName = "كود الادخال", EnglishName = "Input Code", FieldId = "InputCode", FieldWidth = 70, IsShow = false, SequenceOrder = i++ };
                addItemToInvoicePropertyGrid(_property, ipg);
                ipg = new InvoicePropertyGridVO { LocalName = "المشروع", EnglishName = "Project", FieldId = "Project", FieldWidth = 70, IsShow = false, SequenceOrder = i++ };
                addItemToInvoicePropertyGrid(_property, ipg);
                // Only this column and the last one set `IsReadOnly`; every other column leaves it
                // at whatever the class's initial value is.
                ipg = new InvoicePropertyGridVO { LocalName = "باركود الوحدة", EnglishName = "Unit Barcode", FieldId = "UnitBarCode", FieldWidth = 70, IsShow = false, IsReadOnly = true, SequenceOrder = i++ };
                addItemToInvoicePropertyGrid(_property, ipg);
                ipg = new InvoicePropertyGridVO { LocalName = "حالة الاشتراك", EnglishName = "Subscription Status", FieldId = "SubscriptionStatusDescription", FieldWidth = 70, IsShow = false, IsReadOnly = true, SequenceOrder = i++ };
                addItemToInvoicePropertyGrid(_property, ipg);
            }
            #endregion
        }
        /// <summary>
        /// Merges one column definition into the given properties object. The parameter named
        /// `_property` takes precedence over the form field of the same name inside this method, so
        /// it works on whatever object it is passed. Because callers cannot tell whether the item
        /// was actually stored, the position numbering in `fillDefaultGrid` cannot depend on it.
        /// </summary>
        private void addItemToInvoicePropertyGrid(Data.VO.Store.InvoicePropertiesVO _property, Data.VO.Store.InvoicePropertyGridVO ipg)
        {
            // Compares `FieldId` with ordinal, case-sensitive string equality across the whole
            // list; the first entry stored for a field id wins. For example, if "Tax" is already
            // in the list, the new "Tax" object is discarded and the saved entry's caption, width
            // and visibility remain. If `InvoicePropertyGrid` is null, `Where` throws
            // `ArgumentNullException` before anything is added.
            if (_property.InvoicePropertyGrid.Where(o => o.FieldId == ipg.FieldId).ToList().Count == 0) _property.InvoicePropertyGrid.Add(ipg);
        }
    }
}
