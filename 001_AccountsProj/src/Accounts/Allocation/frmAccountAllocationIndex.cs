/*
 * Lists the account allocations from the past year in a read-only DevExpress grid and turns
 * toolbar clicks into add, edit, delete, print and refresh actions. On load the columns are built
 * once, then refreshGrid fills the grid by running the shared search object through the FDM; it
 * runs again after every action that can change data. Add and edit open the item dialog and pass
 * it the target Id through the shared AppHelper.Id. The column layout is restored from XML at the
 * end of setup and saved on closing, both keyed by the form Name.
 */
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.Accounts.Allocation;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FDM.Accounts.Allocation;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WinControls;

namespace AccountsProj.Accounts.Allocation
{
    public partial class frmAccountAllocationIndex : AppFormBase
    {
        /// <summary>
        /// Holds the most recently fetched list, which is also what btnPrint hands to currentObj.
        /// </summary>
        IList<AccountAllocationVO> _accountAllocations;
        AccountAllocationFDM _fdm = new AccountAllocationFDM();
        /// <summary>
        /// One search object serves every refresh; only From is assigned in this form, so any other
        /// criteria keep their existing values.
        /// </summary>
        AccountAllocationFDM.Search _search = new AccountAllocationFDM.Search();
        public frmAccountAllocationIndex()
        {
            _accountAllocations = new List<AccountAllocationVO>();
            InitializeComponent();
        }
        private void AccountAllocationIndex_Load(object sender, EventArgs e)
        {
            // Columns are added only here, while refreshGrid runs after every toolbar action;
            // calling createGrid again would add a second set of columns.
            createGrid();
            refreshGrid();
            if (AppHelper.RightToLeft)
            {
                Text = "نوزيع الحسابات";
            }
        }

        void refreshGrid()
        {
            // From is reset on every refresh to one year before the current moment, so the lower
            // date bound moves forward over time; a refresh at noon today uses noon on the same
            // date last year.
            _search.From = DateTime.Now.AddYears(-1);
            _accountAllocations = _fdm.GetAccountAllocations(_search);
            gcAccountAllocation.DataSource = _accountAllocations;
        }
        void createGrid()
        {
            gvAccountAllocation.RowHeight = 25;
            // i starts at 1 and increments after each column, giving VisibleIndex 1 through 7 in
            // the order the columns are added.
            byte i = 1;
            gvAccountAllocation.Columns.Add(new GridColumn { VisibleIndex = i++, Name = "Code", FieldName = "Code" });
            gvAccountAllocation.Columns.Add(new GridColumn { VisibleIndex = i++, Name = "Number", FieldName = "Number" });

            // These two columns share the Name "AccountAllocator", but their field names differ,
            // and the caption lookups below go by those field names.
            gvAccountAllocation.Columns.Add(new GridColumn { VisibleIndex = i++, Name = "AccountAllocator", FieldName = "AccountAllocator.Code" });
            gvAccountAllocation.Columns.Add(new GridColumn { VisibleIndex = i++, Name = "AccountAllocator", FieldName = "AccountAllocator.Name" });

            gvAccountAllocation.Columns.Add(new GridColumn { VisibleIndex = i++, Name = "AllocationDate", FieldName = "AllocationDate" });
            gvAccountAllocation.Columns.Add(new GridColumn { VisibleIndex = i++, Name = "AllocationAmount", FieldName = "AllocationAmount" });

            gvAccountAllocation.Columns.Add(new GridColumn { VisibleIndex = i++, Name = "Note", FieldName = "Note" });
            if (!AppHelper.RightToLeft)
            {
                gvAccountAllocation.Columns["Number"].Caption = "Number";
                gvAccountAllocation.Columns["Code"].Caption = "Code";
                gvAccountAllocation.Columns["AccountAllocator.Name"].Caption = "Allocator Name";
                gvAccountAllocation.Columns["AccountAllocator.Code"].Caption = "Allocator Code";
                gvAccountAllocation.Columns["AllocationDate"].Caption = "Allocation Date";
                gvAccountAllocation.Columns["AllocationAmount"].Caption = "Amount";
                gvAccountAllocation.Columns["Note"].Caption = "Note";
            }
            else
            {
                gvAccountAllocation.Columns["Number"].Caption = "الرقم";
                gvAccountAllocation.Columns["Code"].Caption = "الكود";
                gvAccountAllocation.Columns["AccountAllocator.Name"].Caption = "إسم الحساب الموزع";
                gvAccountAllocation.Columns["AccountAllocator.Code"].Caption = "كود الحساب الموزع";
                gvAccountAllocation.Columns["AllocationDate"].Caption = "تاريخ التوزيع";
                gvAccountAllocation.Columns["AllocationAmount"].Caption = "مبلع التوزيع";
                gvAccountAllocation.Columns["Note"].Caption = "البيان";
            }
            // The amount column gets numeric formatting with the format string from AppHelper.
            gvAccountAllocation.Columns["AllocationAmount"].DisplayFormat.FormatType = FormatType.Numeric;
            gvAccountAllocation.Columns["AllocationAmount"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;

            gvAccountAllocation.Appearance.OddRow.BackColor = System.Drawing.Color.MintCream;
            gvAccountAllocation.Appearance.EvenRow.BackColor = System.Drawing.Color.LightSteelBlue;
            foreach (GridColumn column in gvAccountAllocation.Columns)
            {
                column.OptionsColumn.AllowSort = DefaultBoolean.True;
            }
            gvAccountAllocation.OptionsView.ShowGroupPanel = false;
            gvAccountAllocation.OptionsFind.AllowFindPanel = false;
            gvAccountAllocation.OptionsView.ShowAutoFilterRow = false;
            gvAccountAllocation.OptionsBehavior.Editable = false;
            gvAccountAllocation.OptionsFilter.AllowColumnMRUFilterList = false;
            // Restoring comes last, so a saved layout overrides the defaults set above.
            AppHelper.RestoreLayoutFromXml(gvAccountAllocation, Name);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // The Name key matches the one used in createGrid, so the next load restores this
            // layout.
            AppHelper.SaveLayoutToXml(gvAccountAllocation, Name);
        }
        private void tsAccountAllocation_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    break;
                case "btnAdd":
                    // A new allocation starts from no Id (an edit leaves its Id set).
                    AppHelper.Id = Guid.Empty;
                    // The grid is reloaded after the dialog call, so any new row appears.
                    ShowFormDialog<frmAccountAllocationItem>();
                    refreshGrid();
                    break;
                case "btnEdit":
                    beginEdit();
                    refreshGrid();
                    break;
                case "btnDelete":
                    // With no focused row, GetRow gives nothing usable, the cast yields null and
                    // the delete is skipped.
                    var selected = gvAccountAllocation.GetRow(gvAccountAllocation.FocusedRowHandle) as AccountAllocationVO;
                    if (selected == null)
                        break;
                    var guidId = selected.Id;
                    // Whatever DeleteAccountAllocation returns is shown as the message; the grid
                    // is reloaded whether or not the delete went through.
                    AppHelper.ShowMessage(this, _fdm.DeleteAccountAllocation(guidId));
                    refreshGrid();
                    break;
                case "btnPrint":
                    // Only stores the current list in currentObj; nothing is printed in this
                    // handler.
                    currentObj = _accountAllocations;
                    break;
                case "btnPrintDefault":
                    try
                    {
                        // A single tuple is set, carrying the form caption in both positions,
                        // before the grid control is passed to the default print.
                        PrintDefaultHelper.tupleList = new List<Tuple<string, string>>
                        {Tuple.Create(this.Text, this.Text)};
                        AppHelper.ShowPrintDefault(gcAccountAllocation);
                    }
                    catch (Exception ex)
                    { AppHelper.ShowException(this, ex); }
                    break;
                case "btnRefresh":
                    refreshGrid();
                    break;
            }
        }
        void beginEdit()
        {
            // When no row is focused this returns without opening the dialog, though the caller
            // still refreshes the grid.
            var selected = gvAccountAllocation.GetRow(gvAccountAllocation.FocusedRowHandle) as AccountAllocationVO;
            if (selected == null)
                return;
            // The selected Id is handed to the item dialog through AppHelper.Id.
            AppHelper.Id = selected.Id;
            ShowFormDialog<frmAccountAllocationItem>();
        }
    }
}
