/*
 * Shows a log of tracked user actions in a DevExpress grid and opens the edit form that matches
 * the focused row's entity class. On load, beginEdit binds the user filter and sets the From date,
 * createGrid builds the columns and restores the saved layout, and refreshGrid runs the query;
 * refreshGrid must follow beginEdit because it reads the checked users that beginEdit binds. Each
 * refresh copies the search text, date range and checked user ids into _search and replaces _list
 * with the result of _fdm.GetBy. showItem stores the row's entity id in AppHelper.Id, which
 * showInvoice and voucherEdit then read back. The grid layout is restored in createGrid and saved
 * again when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WinControls;
using Data;
using Data.CommonMethods;
using Data.VO;
using DevExpress.XtraGrid.Columns;
using Data.VO.Commons;
using Data.VO.Commons.Reminder;
using FDM;
using Data.VO.Accounts;
using Data.VO.Store;
using AccountsProj.Accounts;
using AccountsProj.PointOfSale;
using AccountsProj.Store;
using AppServer;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.XtraGrid;
using Data.VO.Maintenance;
using Data.VO.RealEstate;
using Data.VO.School;
using FDM.Accounts;
using AccountsProj.Common;
using HRApp;
using HRApp.Common;
using HRApp.Salary;
using RealEstateApp.Leases;
using RealEstateApp.RealEstates;
using RealEstateApp.RealEstateUnit;
using AccountsProj.Accounts.Representative;
using AccountsProj.Accounts.cheques;
using Data.VO.Accounts.Representative;
using AccountsProj.Orders;
using Data.VO.UserAccess;
using DevExpress.XtraEditors.Mask;

namespace AppMain.Admin
{
    public partial class frmUserTracker : AppFormBase
    {
        /// <summary>
        /// Holds the rows from the last query; refreshGrid replaces it as a whole, and it serves
        /// both as the grid's data source and as the object btnPrint hands to currentObj.
        /// </summary>
        private IList<UserTrackerVO> _list = new List<UserTrackerVO>();
        /// <summary>
        /// One instance runs the tracker query, feeds the user filter binding, and loads the
        /// invoices and vouchers that showItem opens.
        /// </summary>
        private UserTrackerFDM _fdm = new UserTrackerFDM();
        /// <summary>
        /// Reused across refreshes, so refreshGrid clears UserIds before refilling it; otherwise
        /// ids from earlier refreshes would pile up.
        /// </summary>
        private UserTrackerFDM.Search _search = new UserTrackerFDM.Search();
        /// <summary>
        /// Shared editor for the Changes column, so long change text can be shown across several
        /// lines.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit memoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
        public frmUserTracker()
        {
            // Wires the Load, toolbar ItemClicked and navigation pane SizeChanged handlers.
            InitializeComponent();
        }
        private void frmSattistics_Load(object sender, EventArgs e)
        {
            // Any failure while binding, building the grid or running the first query is reported
            // through AppHelper.ShowException, and the form still opens with whatever had been set
            // up by then.
            try
            {
                beginEdit();
                createGrid();
                refreshGrid();
            }
            catch (Exception es)
            {
                AppHelper.ShowException(es);
            }
        }
        private void beginEdit()
        {
            tsSattistics.AddCustomization();
            // Fills cbUsers through the "ReportUserFilter" setting; refreshGrid later casts each
            // item's Tag to a Guid, so the items need Guid tags.
            ExtensionMethods.BindUsersForCheckedListBoxItem_UserFilter(ref cbUsers, _fdm, "ReportUserFilter");

            // Only the From date is set here, to one month back; AddMonths clamps to the month's
            // end, so opening on 31 March gives 28 or 29 February. dtToDate keeps the value it has
            // after InitializeComponent.
            dtFrom.DateTime = DateTime.Now.AddMonths(-1);
        }
        private void tsSattistics_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Items are matched by their Name, and unmatched names do nothing; createGrid hides
            // btnAdd and btnDelete, so those two never arrive here.
            switch (e.ClickedItem.Name)
            {
                case "btnExit": this.Close(); break;
                case "btnEdit": { showItem(); break; }
                // Only sets the inherited currentObj to the current list; nothing is printed in
                // this method.
                case "btnPrint": { currentObj = _list; break; }
                case "btnPrintDefault": { AppHelper.ShowPrintDefault(gcSattistics); break; }
                case "btnRefresh": { refreshGrid(); break; }
                case "btnShowCustomization": { AppHelper.ShowCustomizationGridForm(gvSattistics, this.Name); break; }
            }
        }
        private void showItem()
        {
            // A negative handle means there is no focused data row, and then nothing opens.
            if (gvSattistics.FocusedRowHandle >= 0)
            {
                UserTrackerVO vo = (UserTrackerVO)gvSattistics.GetRow(gvSattistics.FocusedRowHandle);
                // Rows that record a deletion open no form.
                if (vo.TransationType == ReminderVO.TriggerKinds.Delete)
                    return;

                // Set before the switch so that showInvoice, voucherEdit and any form that reads
                // AppHelper.Id see this row's entity; a ClassName with no case opens nothing.
                AppHelper.Id = vo.EntityId;

                switch (vo.ClassName)
                {
                    case "VoucherVO":
                        { this.voucherEdit(); break; }
                    case "InvoiceVO":
                        { this.showInvoice(); break; }
                    case "CustomerSupplierVO":
                        { InvoiceHelper.CustomerShowForm(); break; }
                    case "AccountVO":
                        { this.ShowFormDialog<frmAccountItem>(); break; }
                    case "CostCenterVO":
                        { this.ShowFormDialog<frmCostCenterItem>(); break; }
                    case "CurrencyVO":
                        { this.ShowFormDialog<frmCurrencyItem>(); break; }
                    case "EmployeeVO":
                        { this.ShowFormDialog<HRApp.frmEmployeeItem>(); break; }
                    case "HRDictionaryVO":
                        { this.ShowFormDialog<frmHRDictionary>(); break; }
                    case "InvoicePropertiesVO":
                        { this.ShowFormDialog<frmInvoiceProperty>(AppHelper.Id); break; }
                    case "ItemVO":
                        { this.ShowFormDialog<frmItem>(AppHelper.Id); break; }
                    case "LeaseVO":
                        { this.ShowFormDialog<frmLeaseItem>(); break; }
                    case "BranchVO":
                        { this.ShowFormDialog<AppServer.Commons.frmBranchItem>(); break; }
                    case "SalaryElementVO":
                        { this.ShowFormDialog<frmSalaryElement>(); break; }
                    case "SalaryOnceOffVO":
                        { this.ShowFormDialog<frmSalaryOnceOffItem>(); break; }
                    case "EstateUnitVO":
                        { this.ShowFormDialog<frmRealEstateItem>(); break; }
                    case "RealEstateUnitVO":
                        { this.ShowFormDialog<frmRealEstateUnit>(); break; }
                    // Orders get the entity id passed directly rather than through AppHelper.Id.
                    case "OrderVO":
                        { new frmOrder().OrderShow(vo.EntityId); break; }
                    case "OrderPropertiesVO":
                        { this.ShowFormChild<frmOrderProperty>(AppHelper.Id); break; }
                    // The menu item form is opened with Guid.Empty, so it does not use this row's
                    // id.
                    case "MenuVO":
                        { new AppServer.DashBoard.frmMenuItem().ShowForm(Guid.Empty, null, ""); break; }
                    case "UserVO":
                        { this.ShowFormDialog<frmUserItem>(); break; }
                }
            }
        }

        private void showInvoice()
        { 
            // Looks up the invoice by the id that showItem stored, and returns without opening
            // anything if none is found.
            InvoiceVO vo = _fdm.GetInvoiceById(AppHelper.Id, null, null);

            if (vo == null)
            {
                return;
            }

            // The touch-screen test has to come first, because both point-of-sale branches require
            // IsPointOfSale; with the order reversed, touch-screen invoices would open in the
            // plain point-of-sale form.
            if (vo.InvoiceProperty.IsPointOfSale && vo.InvoiceProperty.IsTouchScreen)
            {
                new frmPointOfSaleTouch().ShowForm(vo.InvoiceProperty, vo.Id, true);
            }
            else if (vo.InvoiceProperty.IsPointOfSale)
            {
                new frmPointOfSale().ShowForm(vo.InvoiceProperty, vo.Id, true);
            }
            else
            {
                // Invoices that are not point-of-sale open in the general invoice form, chosen by
                // their kind and invoice property.
                new frmInvoice().InvoiceShow(vo.Kind, vo.InvoiceProperty, vo.Id, false);
            }
        }

        private void voucherEdit()
        {
            VoucherVO vo = _fdm.GetVoucherBy(AppHelper.Id);
            if (vo.VoucherKind == VoucherVO.VoucherKinds.Receipt)
            {
                new frmVoucher().VoucherShowDialog(VoucherVO.VoucherKinds.Receipt, new Guid());
                return;
            }
            else if (vo.VoucherKind == VoucherVO.VoucherKinds.Payment)
            {
                new frmVoucher().VoucherShowDialog(VoucherVO.VoucherKinds.Payment, new Guid());
                return;
            }
            else if (vo.VoucherKind == VoucherVO.VoucherKinds.EntryVoucher)
            {
                // Entry vouchers open by their own id and voucher property.
                new frmEntryVoucher().VoucherShowDialog(vo.Id, vo.VoucherProperty, false);
                return;
            }
            else if (vo.VoucherKind == VoucherVO.VoucherKinds.ChequeVoucher)
            {
                // Cheque vouchers pass the whole loaded voucher rather than an id.
                new frmChequeCollection().ChequeOpen(null, vo);
                return;
            }
            else if (vo.VoucherKind == VoucherVO.VoucherKinds.OpeningBalance)
            {
                // The opening balance form is opened as a child form with no id.
                this.ShowFormChild<frmOpeningBalance>(null);
            }
        }

      
        private void createGrid()
        {
            // Code, Changes and MachineName take their captions from HelperName; the six other
            // columns get language-dependent captions below.
            GridColumn col; // column
            col = new GridColumn();
            col.VisibleIndex = 1;
            col.Name = "TransationType";
            col.FieldName = "TransationType";
            // A Count footer summary on the first column shows how many rows are in the grid.
            col.AddFooterSummary(DevExpress.Data.SummaryItemType.Count, ref gvSattistics);
            gvSattistics.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = 2;
            col.Name = "UserEdited";
            // A nested property path, so the grid shows the editing user's Name.
            col.FieldName = "UserEdited.Name";
            gvSattistics.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = 3;
            col.Name = "Code";
            col.FieldName = "Code";
            col.Caption = HelperName.Code;
            gvSattistics.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = 3;
            col.Name = "Name";
            col.FieldName = "Name";
            gvSattistics.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = 3;
            col.Name = "ClassNameDisplay";
            col.FieldName = "ClassNameDisplay";
            gvSattistics.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = 4;
            col.Name = "Comments";
            col.FieldName = "Comments";
            gvSattistics.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = 5;
            col.Name = "EventDate";
            col.FieldName = "EventDate";
            // EventDate is shown with a date-time format.
            col.AddDateTimeFormat();
            gvSattistics.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = 6;
            col.Name = "Changes";
            col.FieldName = "Changes";
            col.Caption = HelperName.Changes;
            col.ColumnEdit = memoEdit;
            gvSattistics.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = 7;
            col.Name = "MachineName";
            col.FieldName = "MachineName";
            col.Caption = HelperName.MachineName;
            gvSattistics.Columns.Add(col);

            // The Columns indexer looks columns up by FieldName, so the keys here must match the
            // FieldName values set above, such as "UserEdited.Name", and not the column Name.
            if (!AppHelper.RightToLeft)
            {
                gvSattistics.Columns["TransationType"].Caption = "TransationType";
                gvSattistics.Columns["UserEdited.Name"].Caption = "UserEdited Name";
                gvSattistics.Columns["Comments"].Caption = "Comments";
                gvSattistics.Columns["Name"].Caption = "Reference";
                gvSattistics.Columns["ClassNameDisplay"].Caption = "Entity Name";
                gvSattistics.Columns["EventDate"].Caption = "Event Date";
            }
            else
            {
                gvSattistics.Columns["TransationType"].Caption = "النوع";
                gvSattistics.Columns["UserEdited.Name"].Caption = "المستخدم";
                gvSattistics.Columns["Comments"].Caption = "البيان";
                gvSattistics.Columns["Name"].Caption = "المرجعية";
                gvSattistics.Columns["ClassNameDisplay"].Caption = "الاسم";
                gvSattistics.Columns["EventDate"].Caption = "التاريخ";
            }

            // Report settings are applied after every column exists.
            gvSattistics.ReportSetting();

            // The toolbar's add and delete buttons are hidden because this form offers no add or
            // delete action.
            tsSattistics.Items["btnAdd"].Visible = false;
            tsSattistics.Items["btnDelete"].Visible = false;
            // Runs last so that a saved user layout is applied over the defaults set above.
            AppHelper.RestoreLayoutFromXml(gvSattistics, Name);
        }
        private void refreshGrid()
        {
            // The search text filters by Code, and the two editors give the date range.
            _search.Code = tbSearch.Text;
            _search.From = dtFrom.DateTime;
            _search.To = dtToDate.DateTime;

            _search.UserIds.Clear();
            // Collects only fully checked items; if none are checked, UserIds stays empty and the
            // query gets no user ids.
            for (int i = 0; i < cbUsers.Properties.Items.Count; i++)
            {
                if (cbUsers.Properties.Items[i].CheckState == CheckState.Checked)
                {
                    // Throws if an item's Tag is not a Guid.
                    _search.UserIds.Add((Guid)cbUsers.Properties.Items[i].Tag);
                }
            }


            _list = _fdm.GetBy(_search);
            gcSattistics.DataSource = _list;
            // Shows the row count, so 42 rows give "Item Total = 42".
            ssSattistics.Text = "Item Total = " + _list.Count.ToString();
        }
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Runs after the base raises FormClosing, so the layout is saved even when a handler
            // cancels the close.
            AppHelper.SaveLayoutToXml(gvSattistics, Name);
        }
        private void dgSattistics_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        private void navBarControl1_SizeChanged(object sender, EventArgs e)
        {
            // Whenever the navigation pane changes size, hands the grid (by ref), the toolbar and
            // the form's current height and width to the navBarControl_SizeChanged helper.
            navBarControl1.navBarControl_SizeChanged(ref gcSattistics, tsSattistics, this.Height, this.Width);
        }

    }
}
