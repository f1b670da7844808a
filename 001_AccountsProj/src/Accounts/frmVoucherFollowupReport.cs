/*
 * Shows a filterable grid of followup records tied to vouchers or invoices and opens the linked
 * document on double-click. On load, beginEdit builds the grid columns, fills the kind and status
 * combos from enums and sets the start date, then dgSearch runs the first query. dgSearch copies
 * the filter controls into the shared _search object, asks _fdm for matching records, keeps them
 * in _list and binds them to the grid. The toolbar's refresh button repeats that search. The
 * sender picker and the Sent checkbox also write _search.FromUser between searches. The grid
 * layout is restored once the columns exist and saved when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Data.VO.Accounts;
using FDM.Accounts;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraNavBar;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using AppServer.AppCode;
using AppServer.Commons;

namespace AccountsProj.Accounts
{
    public partial class frmVoucherFollowupReport : AppServer.BaseForm.AppFormBase
    {
        /// <summary>
        /// Holds the result of the latest search; it is both the grid's data source and the object
        /// handed over for printing.
        /// </summary>
        private IList<FollowupVO> _list = new List<FollowupVO>();
        private VoucherFollowupFDM _fdm = new VoucherFollowupFDM();
        /// <summary>
        /// Kept across searches, so a criterion that dgSearch does not reassign, such as FromUser
        /// when Sent is unchecked, carries over from earlier user actions.
        /// </summary>
        private VoucherFollowupFDM.Search _search = new VoucherFollowupFDM.Search();

        public frmVoucherFollowupReport()
        {
            InitializeComponent();
        }

        private void frmVoucherFollowupReport_Load(object sender, EventArgs e)
        {
            // Must run before dgSearch, which reads the combo values and the from date that
            // beginEdit prepares.
            beginEdit();

            dgSearch();

            // In right-to-left mode every filter control is moved to the same left offset.
            if (AppHelper.RightToLeft == true)
            {
                foreach (Control c in this.navBarGroupControlContainer1.Controls)
                    c.Left = AppHelper.ControlLeftShift;
            }
        }

        private void tsVoucherFollowuo_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;

                case "btnPrint":
                    // Assigns the current result list to the inherited currentObj.
                    currentObj = _list;
                    break;

                case "btnPrintDefault":
                    AppHelper.ShowPrintDefault(gcVoucherFollowup);
                    break;

                case "btnRefresh":
                    dgSearch();
                    break;

                case "btnShowCustomization":
                    AppHelper.ShowCustomizationGridForm(gvVoucherFollowup, this.Name);
                    break;
            }
        }

        private void beginEdit()
        {
            createGrid();

            cbKind.EnumDataSource = typeof(VoucherVO.VoucherKinds);
            cbInvoiceKind.EnumDataSource = typeof(Data.VO.Store.InvoiceVO.Kinds);
            cbStatus.EnumDataSource = typeof(FollowupVO.Statuses);

            // Only the start date is set here, to one month before now; the end date is left
            // unchanged.
            dtFrom.DateTime = DateTime.Now.AddMonths(-1);
        }

        private void dgSearch()
        {
            // If the combo's value compares equal to "All", the criterion becomes null. Any other
            // value is cast to the enum, and that cast throws if the value is not of that type.
            // The same pattern repeats for invoice kind and status.
            if (cbKind.SelectedValue == "All")
                _search.VoucherKind = null;
            else
                _search.VoucherKind = (VoucherVO.VoucherKinds)cbKind.SelectedValue;

            if (cbInvoiceKind.SelectedValue == "All")
                _search.InvoiceKind = null;
            else
                _search.InvoiceKind = (Data.VO.Store.InvoiceVO.Kinds)cbInvoiceKind.SelectedValue;

            if (cbStatus.SelectedValue == "All")
                _search.Status = null;
            else
                _search.Status = (FollowupVO.Statuses)cbStatus.SelectedValue;

            // Truncates the start to midnight so the whole first day counts, e.g. 10 March 14:30
            // becomes 10 March 00:00. The end date keeps its time of day.
            _search.From = new DateTime(dtFrom.DateTime.Year, dtFrom.DateTime.Month, dtFrom.DateTime.Day, 00, 00, 00);
            _search.To = dtToDate.DateTime;

            // A checked box overrides any sender chosen in the picker with the current user. An
            // unchecked box leaves FromUser as the picker or the checkbox handler last set it.
            if (cbSent.Checked == true)
                _search.FromUser = AppHelper.CurrentUser;

            _list = _fdm.GetVoucherFollowupBy(_search);
            gcVoucherFollowup.DataSource = _list;
        }

        private void createGrid()
        {
            // Columns are built in code before the saved layout is restored. The caption block
            // below looks them up by FieldName, e.g. "FromUser.Name" rather than the Name
            // "FromUser", so a changed FieldName must also be changed there.
            GridColumn c = new GridColumn();
            c.VisibleIndex = 0;
            c.Name = "Code";
            c.FieldName = "Code";
            c.Width = 30;
            gvVoucherFollowup.Columns.Add(c);

            c = new GridColumn();
            c.VisibleIndex = 2;
            c.Name = "SendDate";
            c.FieldName = "SendDate";
            c.Width = 35;
            gvVoucherFollowup.Columns.Add(c);

            c = new GridColumn();
            c.VisibleIndex = 3;
            c.Name = "SeenDate";
            c.FieldName = "SeenDate";
            c.Width = 35;
            gvVoucherFollowup.Columns.Add(c);

            c = new GridColumn();
            c.VisibleIndex = 4;
            c.Name = "StatusDescription";
            c.FieldName = "StatusDescription";
            c.Width = 35;
            c.OptionsColumn.AllowEdit = false;
            gvVoucherFollowup.Columns.Add(c);

            c = new GridColumn();
            c.VisibleIndex = 5;
            c.Name = "FromUser";
            c.FieldName = "FromUser.Name";
            c.Width = 35;
            c.OptionsColumn.AllowEdit = false;
            gvVoucherFollowup.Columns.Add(c);

            c = new GridColumn();
            c.VisibleIndex = 6;
            c.Name = "Voucher.Code";
            c.FieldName = "Voucher.Code";
            c.Width = 30;
            c.OptionsColumn.AllowEdit = false;
            gvVoucherFollowup.Columns.Add(c);

            c = new GridColumn();
            c.VisibleIndex = 6;
            c.Name = "VoucherDate";
            c.FieldName = "Voucher.VoucherDate";
            c.Width = 35;
            c.OptionsColumn.AllowEdit = false;
            gvVoucherFollowup.Columns.Add(c);

            c = new GridColumn();
            c.VisibleIndex = 6;
            c.Name = "Note";
            c.FieldName = "Note";
            c.OptionsColumn.AllowEdit = false;
            gvVoucherFollowup.Columns.Add(c);

            c = new GridColumn();
            c.VisibleIndex = 6;
            c.Name = "Reference";
            c.FieldName = "Reference";
            c.OptionsColumn.AllowEdit = false;
            gvVoucherFollowup.Columns.Add(c);

            if (AppHelper.RightToLeft == false)
            {
                gvVoucherFollowup.Columns["Code"].Caption = "Code";
                gvVoucherFollowup.Columns["SendDate"].Caption = "Sent Date";
                gvVoucherFollowup.Columns["SeenDate"].Caption = "Seen Date";
                gvVoucherFollowup.Columns["StatusDescription"].Caption = "Status";
                gvVoucherFollowup.Columns["FromUser.Name"].Caption = "From User";
                gvVoucherFollowup.Columns["Voucher.Code"].Caption = "Voucher Code";
                gvVoucherFollowup.Columns["Voucher.VoucherDate"].Caption = "Voucher Date";
                gvVoucherFollowup.Columns["Note"].Caption = "Note";
                gvVoucherFollowup.Columns["Reference"].Caption = "Reference";
            }
            else
            {
                gvVoucherFollowup.Columns["Code"].Caption = "كود";
                gvVoucherFollowup.Columns["SendDate"].Caption = "تاريخ الاسال";
                gvVoucherFollowup.Columns["SeenDate"].Caption = "تاريخ المشاهدة";
                gvVoucherFollowup.Columns["StatusDescription"].Caption = "الحالة";
                gvVoucherFollowup.Columns["FromUser.Name"].Caption = "من";
                gvVoucherFollowup.Columns["Voucher.Code"].Caption = "كود السند";
                gvVoucherFollowup.Columns["Voucher.VoucherDate"].Caption = "تاريخ السند";
                gvVoucherFollowup.Columns["Note"].Caption = "البيان";
                gvVoucherFollowup.Columns["Reference"].Caption = "مرجع";
            }

            // Makes the whole view read-only regardless of the per-column AllowEdit flags. The
            // auto-filter row still lets users filter inside the loaded rows.
            gvVoucherFollowup.OptionsBehavior.Editable = false;
            gvVoucherFollowup.OptionsView.ShowAutoFilterRow = true;

            // The "g" format shows the date with a short time, so send and seen times stay
            // visible.
            gvVoucherFollowup.Columns["SendDate"].DisplayFormat.FormatType = FormatType.DateTime;
            gvVoucherFollowup.Columns["SendDate"].DisplayFormat.FormatString = "g";

            gvVoucherFollowup.Columns["SeenDate"].DisplayFormat.FormatType = FormatType.DateTime;
            gvVoucherFollowup.Columns["SeenDate"].DisplayFormat.FormatString = "g";

            // Runs after every column is added so the stored layout can apply to them. It uses the
            // form Name as key, matching the save in OnFormClosing.
            AppHelper.RestoreLayoutFromXml(gvVoucherFollowup, this.Name);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            // Stores the user's column layout under the same key that createGrid restores from.
            AppHelper.SaveLayoutToXml(gvVoucherFollowup, this.Name);
        }

        private void navBarControl_SizeChanged(object sender, EventArgs e)
        {
            navBarControl.Left = 0;
            // Fills the width left of the navigation pane less a 2% margin. For a 1119-wide form
            // and a 231-wide pane: 1119 - 231 - Convert.ToInt16(22.38) = 1119 - 231 - 22 = 866.
            // The height is the form height minus the toolbar height.
            gcVoucherFollowup.Width = this.Width - navBarControl.Width - Convert.ToInt16(this.Width * .02);
            gcVoucherFollowup.Left = navBarControl.Right;
            gcVoucherFollowup.Height = this.Height - tsTrialBalance.Height;
        }

        private void stbFromUser_SelectClick(object sender, EventArgs e)
        {
            // The chosen user goes straight into _search and applies at the next search, unless
            // Sent is checked, because dgSearch then replaces it with the current user.
            _search.FromUser = stbFromUser.ShowEntitySelect<Data.UserVO>(AppServer.BaseForm.frmServerSelect.Kinds.User);
        }

        private void gvVoucherFollowup_DoubleClick(object sender, EventArgs e)
        {
            voucherEdit();
        }

        private void voucherEdit()
        {
            // If no data row is focused, GetRow yields null and nothing opens.
            FollowupVO followup = (FollowupVO)gvVoucherFollowup.GetRow(gvVoucherFollowup.FocusedRowHandle);

            if (followup == null)
                return;

            // The voucher is checked first, so a followup carrying both a voucher and an invoice
            // opens only the voucher.
            if (followup.Voucher != null)
            {
                VoucherVO voucher = followup.Voucher;
                // Sets the shared AppHelper.Id to the voucher's id before any dialog opens,
                // whichever kind it is.
                AppHelper.Id = voucher.Id;
                // Only EntryVoucher, Receipt and Payment open a dialog; other voucher kinds do
                // nothing.
                if (voucher.VoucherKind == VoucherVO.VoucherKinds.EntryVoucher)
                {
                    new frmEntryVoucher().VoucherShowDialog(voucher.Id, voucher.VoucherProperty, false, false, false);
                }
                else if (voucher.VoucherKind == VoucherVO.VoucherKinds.Receipt)
                {
                    new frmVoucher().VoucherShowDialog(VoucherVO.VoucherKinds.Receipt, new Guid(), null, false, false, null, null, false, null, null, null, null, null, false, false, null, null, 0, null, null);
                }
                else if (voucher.VoucherKind == VoucherVO.VoucherKinds.Payment)
                {
                    new frmVoucher().VoucherShowDialog(VoucherVO.VoucherKinds.Payment, new Guid(), null, false, false, null, null, false, null, null, null, null, null, false, false, null, null, 0, null, null);
                }
            }
            else if (followup.Invoice != null)
            {
                // The invoice form is opened with the invoice's own Kind and Id.
                new AccountsProj.Store.frmInvoice().InvoiceShow(followup.Invoice.Kind, null, followup.Invoice.Id, false, null, false, false, false, null, null, null, null, null);
            }
        }

        private void cbSent_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling Sent either way drops any sender chosen in the picker, both from the search
            // criteria and from the picker's text.
            _search.FromUser = null;
            stbFromUser.Clear();
        }
    }

}
