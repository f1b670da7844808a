using AppServer.AppCode;
using Data.CommonMethods;
using Data.VO.RealEstate;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using FDM.RealEstate;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace RealEstateApp.Leases
{
    /// <summary>
    /// Static helpers for lease forms: confirmation dialogs that list a lease's receipt vouchers,
    /// and setup and editing of the grid that shows the lease's units.
    /// </summary>
    public class LeaseHelper
    {

        /// <summary>
        /// Returns Yes without any prompt when the lease has no vouchers; otherwise returns
        /// whichever of Yes or No the user picks in the dialog. Vouchers must not be null.
        /// </summary>
        public static DialogResult IsToBeDeleted(LeaseVO lease)
        {


            if (lease.Vouchers.Count == 0)
            {
                return DialogResult.Yes;
            }




            StringBuilder vouchersString = new StringBuilder();

            for (int index = 0; index < lease.Vouchers.Count; index++)
            {
                // Each voucher adds one numbered line, so two vouchers with codes A1 and B2 give "
                // 1) Voucher Code: A1 \n 2) Voucher Code: B2 \n", which fills placeholder {1} of
                // the message.
                vouchersString.Append(string.Format(" {0}) Voucher Code: {1} \n", index + 1, lease.Vouchers[index].Code));
            }

            string message = string.Format("This Lease has : \n {0} Receipt Vouchers \n {1} \n Are you sure about Deleting this Lease Code: {2} \n\n Note: after Deleting this lease, the receipt voucher Will remain in the system", lease.Vouchers.Count, vouchersString, lease.Code);


            // In right-to-left mode the English text is replaced by a translated message that uses
            // the same three placeholders: count, voucher list and lease code.
            if (AppHelper.RightToLeft)
            {
                message = string.Format("هذه العقد لدية : \n {0} سندات قبض  \n {1} \n هل انت متاكد من حذف عقد : {2} \n\n ملاحظة: بعد حذف العقد تماما, سندات القبض سوف تبقى في البرنامج", lease.Vouchers.Count, vouchersString, lease.Code);
            }


            // Button2 (No) is the default, so pressing Enter does not confirm the action.
            return XtraMessageBox.Show(message, "confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// Unlike IsToBeDeleted, this always shows the dialog; with no vouchers the count is 0 and
        /// the list is empty.
        /// </summary>
        public static DialogResult IsToBeCheckOut(LeaseVO lease)
        {

            StringBuilder vouchersString = new StringBuilder();

            for (int index = 0; index < lease.Vouchers.Count; index++)
            {
                vouchersString.Append(string.Format(" {0}) Voucher Code: {1} \n", index + 1, lease.Vouchers[index].Code));
            }

            string message = string.Format("This Lease has : \n {0} Receipt Vouchers \n {1} \n Are you sure about Finalise and CheckOut the lease agreement this Lease Code: {2} \n\n Note: after CheckOuting, you will NOT be able to modify the lease details", lease.Vouchers.Count, vouchersString, lease.Code);


            if (AppHelper.RightToLeft)
            {
                message = string.Format("هذه العقد لدية : \n {0} سندات قبض  \n {1} \n هل انت متاكد من إنهاء العقد: {2} \n\n ملاحظة: بعد إنهاء العقد لن تستطيع التعديل في بيانات العقد", lease.Vouchers.Count, vouchersString, lease.Code);
            }


            return XtraMessageBox.Show(message, "confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
        }


        /// <summary>
        /// Adds four read-only text columns whose field names are dotted paths, so each row object
        /// must expose a Unit with Code, Name, RealEstate.Name and UnitType.Name, as LeaseUnitVO
        /// rows do.
        /// </summary>
        public static void CreateUnitsGrid(ref DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            GridColumn unitCodeColumn = new GridColumn();
            unitCodeColumn.VisibleIndex = 1;
            unitCodeColumn.Name = "Unit.Code";
            unitCodeColumn.FieldName = "Unit.Code";
            unitCodeColumn.Caption = HelperName.Code;
            gridView.Columns.Add(unitCodeColumn);

            GridColumn unitNameColumn = new GridColumn();
            unitNameColumn.VisibleIndex = 1;
            unitNameColumn.Name = "Unit.Name";
            unitNameColumn.FieldName = "Unit.Name";
            unitNameColumn.Caption = HelperName.Name;
            gridView.Columns.Add(unitNameColumn);
            
            GridColumn estateColumn = new GridColumn();
            estateColumn.VisibleIndex = 1;
            estateColumn.Name = "Unit.RealEstate.Name";
            estateColumn.FieldName = "Unit.RealEstate.Name";
            estateColumn.Caption = HelperName.RealEstateName;
            gridView.Columns.Add(estateColumn);

            GridColumn unitTypeColumn = new GridColumn();
            unitTypeColumn.VisibleIndex = 1;
            unitTypeColumn.Name = "Unit.UnitType.Name";
            unitTypeColumn.FieldName = "Unit.UnitType.Name";
            unitTypeColumn.Caption = HelperName.Type;
            gridView.Columns.Add(unitTypeColumn);



            // Turning off editing keeps users from typing into the nested unit fields through the
            // grid.
            gridView.OptionsBehavior.Editable = false;//turn off edit grid

        }

        internal static void AddUnit(ref DevExpress.XtraGrid.GridControl gcUnits, ref LeaseVO lease, LeaseFDM fdm)
        {


            // The unit id comes from the static frmLeaseSelect.RealEstateUnitId, so that value
            // must be set before this call; if no unit is found, the lease is left unchanged.
            RealEstateUnitVO unit = fdm.GetRealEstateUnit(frmLeaseSelect.RealEstateUnitId);

            if (unit == null)
                return;

            //Check Duplicate
            if ((lease.RealEstateUnit != null && lease.RealEstateUnit.Id == unit.Id) || lease.LeaseUnits.Any(o => o.Unit.Id == unit.Id))
                return;

            // LeaseParent links the new row back to its lease.
            LeaseUnitVO leaseUnit = new LeaseUnitVO() { Unit = unit, LeaseParent = lease };

            lease.LeaseUnits.Add(leaseUnit);


            // Rebinding the same list and refreshing makes the grid show the changed rows.
            gcUnits.DataSource = lease.LeaseUnits;
            gcUnits.RefreshDataSource();
        }

        internal static void DeleteUnit(ref DevExpress.XtraGrid.Views.Grid.GridView gridView, ref DevExpress.XtraGrid.GridControl gcUnits, ref LeaseVO lease)
        {
            // A negative handle means no data row is focused, so nothing is removed.
            if (gridView.FocusedRowHandle < 0 || lease.LeaseUnits.Count == 0)
                return;

            // The focused row is the LeaseUnitVO object from lease.LeaseUnits, because that list
            // is the grid's DataSource; Remove then drops that object.
            LeaseUnitVO leaseUnit = (LeaseUnitVO)gridView.GetRow(gridView.FocusedRowHandle);

            lease.LeaseUnits.Remove(leaseUnit);


            gcUnits.DataSource = lease.LeaseUnits;
            gcUnits.RefreshDataSource();

        }
    }
}
