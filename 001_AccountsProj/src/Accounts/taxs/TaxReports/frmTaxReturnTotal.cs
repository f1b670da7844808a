/*
 * Shows a tax return total grid driven by a side panel of dates, currency, branch and tax period.
 * On load the currency list is filled, the grid columns are built once and the panel is mirrored
 * for right-to-left. The Refresh button copies the panel into the shared _search object, fetches
 * rows and binds them to the grid. The print buttons read that same _search and _list, so they
 * reflect the last refresh, not whatever the editors show now. The grid layout is restored after
 * the columns are built and saved again when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using AppServer.AppCode;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using AppServer.Commons;
using AppServer.BaseForm;
using Data.VO.Commons;
using Data.VO.Accounts;
using FDM.Accounts;
using WinControls;

namespace AccountsProj.Accounts.taxs.TaxReports
{
    public partial class frmTaxReturnTotal : AppFormBase
    {
        /// <summary>
        /// Holds the rows of the last refresh. It is an empty list until the first refresh, and
        /// plain printing hands it over as it stands.
        /// </summary>
        IList<TrialBalanceVO> _list = new List<TrialBalanceVO>();

        TeacherFDM _fdm = new TeacherFDM();
        /// <summary>
        /// Lives as long as the form, so its values carry over between refreshes. Branch is written
        /// by the branch picker, and Currency stays null until the first refresh.
        /// </summary>
        FDM.Accounts.TeacherFDM.Search _search = new FDM.Accounts.TeacherFDM.Search();

        public frmTaxReturnTotal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: the currency list is bound first, then the grid columns are built, then
        /// the right-to-left layout is applied.
        /// </summary>
        private void frmTaxReturnTotal_Load(object sender, EventArgs e)
        {
            beginEdit();

            createGeneralGrid();

            navlayOut();
        }

        /// <summary>
        /// In right-to-left mode every control in the options container moves to the same left
        /// offset, and the title switches to Arabic. Later print headers read the title.
        /// </summary>
        private void navlayOut()
        {
            if (AppHelper.RightToLeft)
            {
                foreach (System.Windows.Forms.Control item in navBarGroupControlContainer1.Controls)
                {
                    item.Left = AppHelper.ControlLeftShift;
                }
                this.Text = "الآقرار الضريبي الإجمالي";
            }
        }
        /// <summary>
        /// Rebinding replaces the designer's "DisplayMember"/"ValueMember" names with the currency
        /// object's Name and Id.
        /// </summary>
        private void beginEdit()
        {
            cbCurrency.DataSource = _fdm.GetCurrencies(true, false);
            cbCurrency.DisplayMember = "Name";
            cbCurrency.ValueMember = "Id";

        }

        /// <summary>
        /// Keeps the grid to the right of the panel. For example, with a form 1196 wide and a panel
        /// 231 wide, 2% of 1196 is 23.92, which rounds to 24, so the grid is 1196 - 231 - 24 = 941
        /// wide. The 38-high toolbar takes 3 × 38 = 114 off the grid's height.
        /// </summary>
        private void navBarControl_Resize(object sender, EventArgs e)
        {
            this.navBarControl.Left = 0;
            this.gcTaxReturnTotal.Width = this.Width - this.navBarControl.Width - (Convert.ToInt16(this.Width * 0.02));
            this.gcTaxReturnTotal.Left = this.navBarControl.Right;
            this.gcTaxReturnTotal.Height = this.Height - this.tsTaxReturnTotal.Height * 3;
        }

        /// <summary>
        /// Builds the seven columns only while the view has at most one column, so a second call
        /// leaves the grid as it is.
        /// </summary>
        private void createGeneralGrid()
        {
            gcTaxReturnTotal.MainView = gvTaxReturnTotal;

            if (gvTaxReturnTotal.Columns.Count > 1)
                return;

            GridColumn gridColumn = new GridColumn();
            gridColumn.VisibleIndex = 0;
            gridColumn.Name = "Code";
            gridColumn.FieldName = "AccountCode";
            gvTaxReturnTotal.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = 1;
            gridColumn.Name = "Name";
            gridColumn.FieldName = "Name";
            gvTaxReturnTotal.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = 2;
            gridColumn.Name = "Debit";
            gridColumn.FieldName = "Debit";
            gvTaxReturnTotal.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = 3;
            gridColumn.Name = "Credit";
            gridColumn.FieldName = "Credit";
            gvTaxReturnTotal.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = 4;
            gridColumn.Name = "BalanceDebit";
            gridColumn.FieldName = "BalanceDebit";
            gridColumn.OptionsColumn.AllowEdit = false;
            gvTaxReturnTotal.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = 5;
            gridColumn.Name = "BalanceCredit";
            gridColumn.FieldName = "BalanceCredit";
            gridColumn.OptionsColumn.AllowEdit = false;
            gvTaxReturnTotal.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = 6;
            gridColumn.Name = "AccountTypeDescription";
            gridColumn.FieldName = "AccountTypeDescription";
            gridColumn.OptionsColumn.AllowEdit = false;
            gvTaxReturnTotal.Columns.Add(gridColumn);

            // Captions are found by field name, so the first column is reached through
            // "AccountCode" even though its Name is "Code".
            if (!AppHelper.RightToLeft)
            {
                gvTaxReturnTotal.Columns["AccountCode"].Caption = "Account Code";
                gvTaxReturnTotal.Columns["Name"].Caption = "Account Name";
                gvTaxReturnTotal.Columns["Debit"].Caption = "Total Debit";
                gvTaxReturnTotal.Columns["Credit"].Caption = "Total Credit";
                gvTaxReturnTotal.Columns["BalanceDebit"].Caption = "Balance Debit";
                gvTaxReturnTotal.Columns["BalanceCredit"].Caption = "Balance Credit";
                gvTaxReturnTotal.Columns["AccountTypeDescription"].Caption = "Account Type";
            }
            else
            {
                gvTaxReturnTotal.Columns["AccountCode"].Caption = "رقم";
                gvTaxReturnTotal.Columns["Name"].Caption = "اسم الحساب";
                gvTaxReturnTotal.Columns["Debit"].Caption = "إجمالي مدين";
                gvTaxReturnTotal.Columns["Credit"].Caption = "إجمالي دائن";
                gvTaxReturnTotal.Columns["BalanceDebit"].Caption = "رصيد مدين";
                gvTaxReturnTotal.Columns["BalanceCredit"].Caption = "رصيد دائن";
                gvTaxReturnTotal.Columns["AccountTypeDescription"].Caption = "النوع";
            }

            // The four amount columns share one numeric format string taken from AppHelper.
            gvTaxReturnTotal.Columns["Debit"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvTaxReturnTotal.Columns["Debit"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;

            gvTaxReturnTotal.Columns["Credit"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvTaxReturnTotal.Columns["Credit"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;

            gvTaxReturnTotal.Columns["BalanceDebit"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvTaxReturnTotal.Columns["BalanceDebit"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;

            gvTaxReturnTotal.Columns["BalanceCredit"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvTaxReturnTotal.Columns["BalanceCredit"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;

            // Makes the whole view read-only, over and above the AllowEdit settings on single
            // columns.
            gvTaxReturnTotal.OptionsBehavior.Editable = false;
            gvTaxReturnTotal.OptionsView.ColumnAutoWidth = false;

            gvTaxReturnTotal.Appearance.HeaderPanel.FontStyleDelta = FontStyle.Bold;

            // Restored last, so that the saved layout applies to columns that already exist. It is
            // keyed by the form name, the same key used when saving on close.
            AppHelper.RestoreLayoutFromXml(gvTaxReturnTotal, this.Name);
        }

        /// <summary>
        /// The base handler runs first, and then the current column layout is saved under the form
        /// name.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            AppHelper.SaveLayoutToXml(gvTaxReturnTotal, this.Name);
        }
        /// <summary>
        /// Copies the panel into _search and rebinds the grid. The currency is read from the
        /// combo's items at the selected index. Branch keeps the picker's value unless the branch
        /// box text is empty.
        /// </summary>
        private void dgSearch()
        {
            _search.Currency = (Data.VO.Accounts.CurrencyVO)cbCurrency.Items[cbCurrency.SelectedIndex];
            if (stbBranch.Text == "")
                _search.Branch = null;
            // Only the date part is kept, so the start is midnight of the chosen day.
            _search.From = new DateTime(dtFrom.DateTime.Year, dtFrom.DateTime.Month, dtFrom.DateTime.Day);
            // The end date is set to the end of the chosen day. For example, if the editor holds
            // 26 July at 00:00, the search runs to the end of 26 July.
            // This value is also what gets printed as the "to" date.
            _search.To = dtToDate.DateTime.Date.AddDays(1).AddTicks(-1);
            if (string.IsNullOrEmpty(stbBranch.Text))
                _search.Branch = null;
            // Each refresh replaces _list and rebinds it, so plain printing afterwards gets these
            // rows.
            _list = _fdm.GetTaxReturnTotalBy(_search);
            gcTaxReturnTotal.DataSource = _list;
        }
        /// <summary>
        /// Passes the range of the last refresh and the current window title to the shared print
        /// parameters.
        /// </summary>
        private void getSearchParamerterForPrint()
        {
            SearchParameterVO.Instance.FromDate = _search.From;
            SearchParameterVO.Instance.ToDate = _search.To;
            SearchParameterVO.Instance.Type = this.Text;
        }
        /// <summary>
        /// Dispatches on the clicked toolbar item's Name. Any name not listed here is ignored.
        /// </summary>
        private void tsTaxReturnTotal_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    break;
                // Only fills the shared print state and current object here. Nothing is shown from
                // this branch.
                case "btnPrint":
                    getSearchParamerterForPrint();
                    AppFormBase.currentObj = _list;
                    break;
                // The header rows read _search, which is only filled by a refresh. Before the
                // first refresh Currency is null. Currency and Branch use ?. so a missing value
                // prints empty.
                case ("btnPrintDefault"):
                    PrintDefaultHelper.tupleList = new List<Tuple<string, string>>()
                    {
                    new Tuple<string, string>(this.Text,this.Text),                       
                        new Tuple<string, string>(AppHelper.RightToLeft ? dtFrom.LabelArabic : dtFrom.Label, _search.From.ToShortDateString()),
                        new Tuple<string, string>(AppHelper.RightToLeft ? dtToDate.LabelArabic : dtToDate.Label, _search.To.ToShortDateString()),
                        new Tuple<string, string>(AppHelper.RightToLeft ? cbCurrency.LabelArabic : cbCurrency.Label,_search.Currency?.Name),
                        new Tuple<string, string>(AppHelper.RightToLeft ? stbBranch.LabelArabic : stbBranch.Label, _search.Branch?.Name),
                        new Tuple<string, string>(AppHelper.RightToLeft ? "" : "", ""),
                    };
                    // The header rows must be set before this call, since they are held in a
                    // static list on PrintDefaultHelper.
                    AppHelper.ShowPrintDefault(gcTaxReturnTotal);
                    break;
                case ("btnRefresh"):
                    dgSearch();
                    break;
                case ("btnShowCustomization"):
                    AppHelper.ShowCustomizationGridForm(gvTaxReturnTotal, this.Name);
                    break;
            }
        }
        /// <summary>
        /// Each change of tax period overwrites both date editors, replacing any dates typed by
        /// hand.
        /// </summary>
        private void cbFinancialYear_EditValueChanged(object sender, EventArgs e)
        {
            cbFinancialYear.GetFinancialYear_Start_End(ref dtFrom, ref dtToDate);
        }

        /// <summary>
        /// The picked branch goes straight into _search, so the next refresh uses it. The as-cast
        /// stores null if the picker returns something that is not a BranchVO.
        /// </summary>
        private void stbBranch_SelectClick(object sender, EventArgs e)
        {
            _search.Branch = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.Branch) as BranchVO;
        }

    }
}
