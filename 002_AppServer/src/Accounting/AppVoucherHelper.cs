using AppServer.AppCode;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace AppServer.Accounting
{
    /// <summary>
    /// Grids of vouchers shown inside other screens (the vouchers tab of a maintenance contract).
    /// </summary>
    public static class AppVoucherHelper
    {
        /// <summary>
        /// The columns of the voucher index, read-only, with the user's layout restored under the
        /// form's name (the caller saves it under the same name when the form closes).
        /// </summary>
        public static void VoucherIndexCreateGrid(ref GridView gvVoucherIndex, string formName)
        {
            byte visibleIndex = 0;
            gvVoucherIndex.Columns.Clear();
            gvVoucherIndex.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Code", FieldName = "Code", Caption = AppHelper.RightToLeft ? "الرقم" : "Number" });
            gvVoucherIndex.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "VoucherDate", FieldName = "VoucherDate", Caption = AppHelper.RightToLeft ? "التاريخ" : "Date" });
            gvVoucherIndex.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "VoucherKindDescription", FieldName = "VoucherKindDescription", Caption = AppHelper.RightToLeft ? "النوع" : "Kind" });
            gvVoucherIndex.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "VoucherProperty.Name", FieldName = "VoucherProperty.Name", Caption = AppHelper.RightToLeft ? "نوع السند" : "Voucher Type" });
            gvVoucherIndex.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "LocalTotal", FieldName = "LocalTotal", Caption = AppHelper.RightToLeft ? "الإجمالي" : "Total" });
            gvVoucherIndex.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "IsPost", FieldName = "IsPost", Caption = AppHelper.RightToLeft ? "مرحل" : "Posted" });
            gvVoucherIndex.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Note", FieldName = "Note", Caption = AppHelper.RightToLeft ? "البيان" : "Note" });
            gvVoucherIndex.OptionsBehavior.Editable = false;
            AppHelper.RestoreLayoutFromXml(gvVoucherIndex, formName);
        }
    }
}
