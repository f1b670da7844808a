/*
 * A form for viewing and editing one amortization record, with its depreciation history and its
 * recurring-task schedule. On load it builds both grids, then calls BeginEdit, which picks the
 * record from the shared AppHelper state (AppHelper.Id, AppHelper.Obj) and copies it into the
 * controls. endEdit copies the controls back and persists through _fdm. The depreciation tab adds
 * calculated depreciations and deletes existing ones. The recurring-task buttons exchange the
 * schedule with dialogs through AppHelper.ScheduleRecurring. The _ignoreDepreciationCalc flag is
 * raised while a record is loaded, so that value-changed handlers fired by BeginEdit's own
 * assignments do not calculate anything or open dialogs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using AppServer.BaseForm;
using AppServer.AppCode;
using DevExpress.XtraGrid.Views.Grid;
using Data.VO.FixedAsset;
using System.IO;
using Data.VO.Accounts;
using AppServer.Commons;
using Data.VO.Commons;
using System.Drawing.Imaging;
using Data;
using AppServer;

namespace FixedAssetApp
{
    public partial class frmAmortization : AppFormBase
    {

        /// <summary>
        /// The record being edited. BeginEdit and the navigation buttons replace it, and every
        /// handler reads and writes it directly.
        /// </summary>
        AmortizationVO _amortization = new AmortizationVO();
        /// <summary>
        /// Holds the most recent depreciation returned by the calculation in
        /// dtToDateDepreciation_ValueChanged.
        /// </summary>
        DepreciationVO _depreciation = new DepreciationVO();

        /// <summary>
        /// The data-access object for every load, save, delete, calculation and image conversion on
        /// this form.
        /// </summary>
        FDM.FixedAsset.AmortizationFDM _fdm = new FDM.FixedAsset.AmortizationFDM();
        FDM.FixedAsset.AmortizationFDM.Search _search = new FDM.FixedAsset.AmortizationFDM.Search();
        DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit _photoEditor = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
        /// <summary>
        /// Holds the text of the last server message, which is shown to the user after save or
        /// delete.
        /// </summary>
        private string msg = "";

        /// <summary>
        /// Guard flag, true while BeginEdit fills the controls and right after a save. The to-date
        /// handler lowers it and returns once, and the auto-calculation handler returns while it is
        /// set.
        /// </summary>
        bool _ignoreDepreciationCalc = true;

        /// <summary>
        /// Kept as fields so that InitSummaries configures and adds the same two summary items each
        /// time; it clears the group summaries first.
        /// </summary>
        DevExpress.XtraGrid.GridGroupSummaryItem depreciationAmount = new DevExpress.XtraGrid.GridGroupSummaryItem();
        DevExpress.XtraGrid.GridGroupSummaryItem assetNetAmount = new DevExpress.XtraGrid.GridGroupSummaryItem();

        /// <summary>
        /// File helper form, used only as a service object here. It loads, saves and deletes the
        /// attachments of the current record and is not shown on a tab.
        /// </summary>
        AppServer.Commons.frmFile frmFile1 = new AppServer.Commons.frmFile();

        #region Constructor
        /// <summary>
        /// Only builds the designer controls; no data is loaded until the Load event fires.
        /// </summary>
        public frmAmortization()
        {
            InitializeComponent();
        }

        private void frmAmortization_Load(object sender, EventArgs e)
        {
            // The grids must be built before BeginEdit binds data to them, because InitSummaries
            // looks up columns by name.
            createGridDepreciations();
            createGridRecurringTask();

            BeginEdit();
            // Runs after BeginEdit so that the links control it creates gets the Id of the record
            // that was just loaded.
            tabsLoading();

        }
        #endregion

        #region frmRecurringTask

        /// <summary>
        /// Adds the three recurring-task columns, whose field names must match the properties of
        /// the task objects bound in BeginEdit and the task handlers. It then sets captions for the
        /// UI language and makes the grid read-only with a filter row.
        /// </summary>
        private void createGridRecurringTask()
        {
            GridColumn girdColTaskNumber = new GridColumn();
            girdColTaskNumber.VisibleIndex = 1;
            girdColTaskNumber.Name = "TaskNumber";
            girdColTaskNumber.FieldName = "TaskNumber";
            gvRecurringTasks.Columns.Add(girdColTaskNumber);

            GridColumn girdColTaskDate = new GridColumn();
            girdColTaskDate.VisibleIndex = 1;
            girdColTaskDate.Name = "TaskDate";
            girdColTaskDate.FieldName = "TaskDate";
            gvRecurringTasks.Columns.Add(girdColTaskDate);

            GridColumn girdColIsDone = new GridColumn();
            girdColIsDone.VisibleIndex = 3;
            girdColIsDone.Name = "IsDone";
            girdColIsDone.FieldName = "IsDone";
            gvRecurringTasks.Columns.Add(girdColIsDone);

            if (!AppHelper.RightToLeft)
            {
                gvRecurringTasks.Columns["TaskDate"].Caption = "Date";
                gvRecurringTasks.Columns["TaskNumber"].Caption = "Number";
                gvRecurringTasks.Columns["IsDone"].Caption = "Is Done";
            }
            else
            {
                gvRecurringTasks.Columns["TaskDate"].Caption = "تاريخ";
                gvRecurringTasks.Columns["TaskNumber"].Caption = "رقم";
                gvRecurringTasks.Columns["IsDone"].Caption = "تم";
            }
            // The grid is display-only; tasks change only through the add, edit and delete
            // buttons.
            gvRecurringTasks.OptionsBehavior.Editable = false;
            gvRecurringTasks.OptionsView.ShowAutoFilterRow = true;
        }
        #endregion

        #region Controls Methods
        /// <summary>
        /// Sets up the read-only depreciation grid. Dotted field names such as Voucher.Code bind to
        /// a property of a nested object on each row. The two money columns use the application's
        /// numeric format, and the group summaries come last.
        /// </summary>
        private void createGridDepreciations()
        {
            GridColumn girdColNumber = new GridColumn();

            girdColNumber.VisibleIndex = 1;
            girdColNumber.Name = "Number";
            girdColNumber.FieldName = "Number";
            gvDepreciation.Columns.Add(girdColNumber);

            GridColumn girdColDepreciationDate = new GridColumn();
            girdColDepreciationDate.VisibleIndex = 2;
            girdColDepreciationDate.Name = "DepreciationDate";
            girdColDepreciationDate.FieldName = "DepreciationDate";
            gvDepreciation.Columns.Add(girdColDepreciationDate);

            GridColumn girdColDepreciationAmount = new GridColumn();
            girdColDepreciationAmount.VisibleIndex = 3;
            girdColDepreciationAmount.Name = "DepreciationAmount";
            girdColDepreciationAmount.FieldName = "DepreciationAmount";
            gvDepreciation.Columns.Add(girdColDepreciationAmount);

            

            GridColumn girdColAssetNetAmount = new GridColumn();
            girdColAssetNetAmount.VisibleIndex = 4;
            girdColAssetNetAmount.Name = "AssetNetAmount";
            girdColAssetNetAmount.FieldName = "AssetNetAmount";
            gvDepreciation.Columns.Add(girdColAssetNetAmount);

            GridColumn girdColDepreciationDays = new GridColumn();
            girdColDepreciationDays.VisibleIndex = 5;
            girdColDepreciationDays.Name = "DepreciationDaysNumber";
            girdColDepreciationDays.FieldName = "DepreciationDaysNumber";
            gvDepreciation.Columns.Add(girdColDepreciationDays);


            GridColumn girdColAmortizationCode = new GridColumn();
            girdColAmortizationCode.VisibleIndex = 6;
            girdColAmortizationCode.Name = "Amortization.Code";
            // Used only as the grouping column in InitSummaries, which is why no caption is set
            // for it.
            girdColAmortizationCode.FieldName = "Amortization.Code";
            gvDepreciation.Columns.Add(girdColAmortizationCode);

            GridColumn girdColVoucherCode = new GridColumn();
            girdColVoucherCode.VisibleIndex = 7;
            girdColVoucherCode.Name = "Voucher.Code";
            girdColVoucherCode.FieldName = "Voucher.Code";
            gvDepreciation.Columns.Add(girdColVoucherCode);


            if (!AppHelper.RightToLeft)
            {
                gvDepreciation.Columns["Number"].Caption = "Number";
                gvDepreciation.Columns["DepreciationDate"].Caption = "DepreciationDate";
                gvDepreciation.Columns["DepreciationAmount"].Caption = "DepreciationAmount";
                gvDepreciation.Columns["DepreciationDaysNumber"].Caption = "Days";
                gvDepreciation.Columns["AssetNetAmount"].Caption = "Net Amount";
                gvDepreciation.Columns["Voucher.Code"].Caption = "Voucher Code";
            }
            else
            {
                gvDepreciation.Columns["Number"].Caption = "رقم";
                gvDepreciation.Columns["DepreciationDate"].Caption = "تاريخ الاهلاك";
                gvDepreciation.Columns["DepreciationAmount"].Caption = "المبلغ";
                gvDepreciation.Columns["DepreciationDaysNumber"].Caption = "عدد الايام";
                gvDepreciation.Columns["AssetNetAmount"].Caption = "القيمة بعد الاهلاك";
                gvDepreciation.Columns["Voucher.Code"].Caption = "كود السند";
            }
            gvDepreciation.OptionsBehavior.Editable = false;
            gvDepreciation.OptionsView.ShowAutoFilterRow = true;

            gvDepreciation.Columns["DepreciationAmount"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvDepreciation.Columns["DepreciationAmount"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;
            gvDepreciation.Columns["AssetNetAmount"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvDepreciation.Columns["AssetNetAmount"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;

            // Must follow the column setup, since the summaries look up DepreciationAmount,
            // AssetNetAmount and Amortization.Code by name.
            InitSummaries();
        }

        /// <summary>
        /// Groups depreciations by the code of their amortization. In each group footer it shows
        /// the sum of DepreciationAmount under that column, plus an AssetNetAmount item.
        /// </summary>
        private void InitSummaries()
        {
            // Clearing first keeps repeated calls from adding the same summary items twice.
            gvDepreciation.GroupSummary.Clear();
            gvDepreciation.UpdateGroupSummary();

            gvDepreciation.Columns["Amortization.Code"].GroupIndex = 0;

            depreciationAmount.FieldName = "DepreciationAmount";
            depreciationAmount.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            depreciationAmount.DisplayFormat = AppHelper.FractionGridSummary;
            depreciationAmount.ShowInGroupColumnFooter = gvDepreciation.Columns["DepreciationAmount"];
            gvDepreciation.GroupSummary.Add(depreciationAmount);
            
            assetNetAmount.FieldName = "AssetNetAmount";
            // A Custom summary type means the grid does not compute this value itself.
            assetNetAmount.SummaryType = DevExpress.Data.SummaryItemType.Custom;            
            assetNetAmount.DisplayFormat = AppHelper.FractionGridSummary;
            assetNetAmount.ShowInGroupColumnFooter = gvDepreciation.Columns["AssetNetAmount"];
            gvDepreciation.GroupSummary.Add(assetNetAmount);

            // Hiding the group panel keeps users from changing the grouping by dragging columns.
            gvDepreciation.OptionsView.ShowGroupPanel = false;
        }

        private void gvDepreciation_CustomDrawFooterCell(object sender, FooterCellCustomDrawEventArgs e)
        {
        }

        /// <summary>
        /// Replaces the footer text of any column named "NetAmount" with the record's own
        /// NetAmount, formatted as a grid summary.
        /// </summary>
        private void gvDepreciation_CustomDrawRowFooterCell(object sender, FooterCellCustomDrawEventArgs e)
        {
            if (e.Column.Name == "NetAmount")
            {
                e.Info.DisplayText = string.Format(AppHelper.FractionGridSummary, _amortization.NetAmount);
            }
        }

        /// <summary>
        /// Rebinds the grid to the record's current depreciation list, after it is replaced, added
        /// to or removed from.
        /// </summary>
        private void gvDepreciationRefresh()
        {
            gcDepreciation.DataSource = _amortization.Depreciations;
            gvDepreciation.RefreshData();
            // Expanding is needed after each refresh, or the groups built from Amortization.Code
            // would show collapsed with only their footers.
            gvDepreciation.ExpandAllGroups();

        }

        /// <summary>
        /// Sets the Arabic tab captions in right-to-left mode by page position, so reordering the
        /// designer's tab pages would mislabel them.
        /// </summary>
        private void tabsLoading()
        {
            if (AppHelper.RightToLeft)
            {
                TabFixedAsset.TabPages[0].Text = "عام";
                TabFixedAsset.TabPages[1].Text = "التوزيع السابق";
                TabFixedAsset.TabPages[2].Text = "تكرار";
                TabFixedAsset.TabPages[3].Text = "ملفات";
            }

            // The links control takes the Id at load time; BeginEdit updates it whenever another
            // record is shown.
            ucLinks ucLinks = new ucLinks();
            ucLinks.OwnerId = _amortization.Id;
            ucLinks.Dock = DockStyle.Fill;
            TabPageLinks.Controls.Add(ucLinks);

        }

        /// <summary>
        /// Loads a record into the controls. A non-empty AppHelper.Id loads that record. Otherwise
        /// a new record is made, seeded from AppHelper.Obj when it holds an AmortizationVO.
        /// Controls are locked according to the record's type and whether it has depreciations.
        /// </summary>
        private void BeginEdit()
        {
            // Raised first, so the ValueChanged and CheckedChanged events fired by the assignments
            // below do not start a calculation or the schedule dialog.
            _ignoreDepreciationCalc = true;
            if (AppHelper.Id != Guid.Empty)
            {
                _amortization = _fdm.GetById(AppHelper.Id);
            }
            else if (AppHelper.Obj != null && AppHelper.Obj is AmortizationVO)
            {
                // The type check matters because AppHelper.Obj is shared: after picking an account
                // it holds an AccountVO, which would fall through to an empty new record.
                _amortization = _fdm.GetNewAmortization(AppHelper.Obj as AmortizationVO);
            }
            else
            {

                _amortization = _fdm.GetNewAmortization(null);
            }
            this.Text = _amortization?.Name;

            tbCode.Text = _amortization?.Code;
            tbNote.Text = _amortization.Note;
            // Any date more than 100 years in the past is treated as unset. For example,
            // DateTime.MinValue becomes one year from now before it reaches the picker.
            if (_amortization.DepreciateToDate < DateTime.Now.AddYears(-100))
                _amortization.DepreciateToDate = DateTime.Now.AddYears(1);
            dtDepreciateToDate.Value = _amortization.DepreciateToDate;

            tbEnglishName.Text = _amortization.EnglishName;
            tbLocalName.Text = _amortization.LocalName;
            tbNumber.Text = _amortization.Number.ToString();
            tbPreviousdepreciatedAmount.Text = AppHelper.ConvertToString(_amortization.AccumulatedDepreciation);
            tbAmount.Text = AppHelper.ConvertToString(_amortization.Amount);

            stbParent.Text = _amortization.Parent?.Name;
            // Assigned after the amount boxes on purpose. Their TextChanged handler may copy the
            // start date into this picker, and the stored date overwrites that.
            dtLastDepreciationDate.Value = _amortization.LastDepreciationDate;
            tbDepreciationDays.Text = _amortization.DepreciationDays.ToString();
           
            tbDepreciationPerDay.Text = AppHelper.ConvertToString(_amortization.DepreciationPerDay);
            dtStartingDate.Value = _amortization.StartingDate;
            cbAutoCalculation.Checked = _amortization.AutoCalculation;
            tbSaleAmount.Text = AppHelper.ConvertToString(_amortization.SaleAmount);
            dtSaleDate.Value = _amortization.StoppedDate;
            cbIsSold.Checked = _amortization.IsStopped;
            cbType.EnumDataSource = typeof(AmortizationVO.NodeTypes);
            // Setting the value can fire cbType_SelectedIndexChanged, which for a new record
            // writes the type back and updates tab visibility.
            cbType.SelectedValue = _amortization.NodeType;
            // Only the Item case is applied here; for other types the tabs keep whatever
            // visibility they had, unless the type change event updated them.
            if (_amortization.NodeType == AmortizationVO.NodeTypes.Item)
            {
                tabpPageVisibility();
            }
            stbBranch.Text = _amortization.Branch?.Name;
            stbAccountCredit.Text = _amortization.AccountCredit == null ? null : _amortization.AccountCredit.Code + " : " + _amortization.AccountCredit.Name;
            stbAccountDebit.Text = _amortization.AccountDebit == null ? null : _amortization.AccountDebit.Code + " : " + _amortization.AccountDebit.Name;
            stbCostCenterDebit.Text = _amortization?.CostCenterDebit?.Name;
            stbCostCenterCredit.Text = _amortization?.CostCenterCredit?.Name;

            // A saved record's type cannot be changed, which is why cbType_SelectedIndexChanged
            // only writes the type for unsaved records.
            if (_amortization.Id != Guid.Empty)
            {
                cbType.Enabled = false;
            }
            if (_amortization.Photo != null)
            {
                // The stream is left open because Image.FromStream needs its source stream for as
                // long as the image lives.
                MemoryStream stream = new MemoryStream(_amortization.Photo);

                pictureEdit.Image = Image.FromStream(stream);
            }
            else
            {
                // The control is cleared before the old image is disposed, so it never holds a
                // disposed image.
                Image oldImage = pictureEdit.Image;
                pictureEdit.Image = null;
                oldImage?.Dispose();
            }

            // Applied after cbIsSold is set, so the sale date and amount editors match the loaded
            // record.
            saleVisibility();

            // Once a record has depreciations, the base values are locked: amount, start date,
            // previous allocation and last allocation date.
            if (_amortization.Depreciations?.Count > 0)
            {
                tbAmount.ReadOnly = true;
                dtStartingDate.Enabled = false;
                tbPreviousdepreciatedAmount.Enabled = false;
                dtLastDepreciationDate.Enabled = false;

            }
            if (_amortization.Depreciations.Count > 0)
            {
                dtDepreciateToDate.Enabled = false;

            }

            gvDepreciationRefresh();
            // This assignment fires the to-date handler while the flag is still true; the handler
            // lowers the flag and returns without calculating.
            dtToDateDepreciation.Value = _amortization.LastDepreciationDate;
            // Lowered again in case the picker value did not change and its handler never ran.
            _ignoreDepreciationCalc = false;

            // Without a schedule the recurring-task grid keeps its previous data source.
            if (_amortization.ScheduleRecurring != null)
            {
                gcRecurringTasks.DataSource = _amortization.ScheduleRecurring.RecurringTasks;
            }
            // On the first load tabsLoading has not created the links control yet, so nothing is
            // found and this is skipped. On later loads it gets the new Id and refreshes.
            var links = TabPageLinks.Controls.OfType<ucLinks>().FirstOrDefault();
            if (links != null)
            {
                links.OwnerId = _amortization.Id;
                links.refresgLinksGrid();
            }


        }

        /// <summary>
        /// Item nodes hide the allocation and recurring-task tabs; every other node type shows
        /// them.
        /// </summary>
        private void tabpPageVisibility()
        {
            if (_amortization.NodeType == AmortizationVO.NodeTypes.Item)
            {
                TabPagePreviousAllocation.PageVisible = false;
                TabPageRecurringTask.PageVisible = false;
                return;
            }
            TabPagePreviousAllocation.PageVisible = true;
            TabPageRecurringTask.PageVisible = true;
        }

        /// <summary>
        /// The stopped date and sale amount can only be edited while the stopped box is checked.
        /// </summary>
        private void saleVisibility()
        {

            dtSaleDate.Enabled = cbIsSold.Checked;
            tbSaleAmount.Enabled = cbIsSold.Checked;
        }

        /// <summary>
        /// Copies the controls into the record, confirms any unsaved depreciations, and persists. A
        /// new record is followed by a fresh one under the same parent; an existing record closes
        /// the form. Any conversion or server exception is shown, and the form stays open.
        /// </summary>
        private void endEdit()
        {
            try
            {
                _amortization.Code = tbCode.Text;
                _amortization.Note = tbNote.Text;
                _amortization.DepreciateToDate = dtDepreciateToDate.Value;

                _amortization.EnglishName = tbEnglishName.Text;
                _amortization.LocalName = tbLocalName.Text;
                // ToInt16 accepts -32768 to 32767. For example, "40000" throws an
                // OverflowException and "" a FormatException, both caught below before anything is
                // saved.
                _amortization.Number = Convert.ToInt16(tbNumber.Text);
                _amortization.Amount = Convert.ToDecimal(tbAmount.Text);
                _amortization.PreviousdepreciatedAmount = Convert.ToDecimal(tbPreviousdepreciatedAmount.Text);

                _amortization.StartingDate = dtStartingDate.Value;
                _amortization.NodeType = (AmortizationVO.NodeTypes)cbType.SelectedValue;
                _amortization.IsStopped = cbIsSold.Checked;
                _amortization.AutoCalculation = cbAutoCalculation.Checked;

                _amortization.SaleAmount = Convert.ToDecimal(tbSaleAmount.Text);
                _amortization.StoppedDate = dtSaleDate.Value;
                _amortization.FirstPreviousDepreciationDate = dtLastDepreciationDate.Value;
                // The picker is disabled in BeginEdit once depreciations exist, so
                // FirstDepreciation is then left as loaded.
                if (dtLastDepreciationDate.Enabled)
                    _amortization.FirstDepreciation = dtLastDepreciationDate.Value;

                // Lookup boxes are only cleared here. A non-blank box keeps whatever object its
                // select handler stored, even if the text was typed.
                if (string.IsNullOrWhiteSpace(stbParent.Text))
                    _amortization.Parent = null;

                if (string.IsNullOrWhiteSpace(stbAccountCredit.Text))
                    _amortization.AccountCredit = null;

                if (string.IsNullOrWhiteSpace(stbAccountDebit.Text))
                    _amortization.AccountDebit = null;

                if (string.IsNullOrWhiteSpace(stbCostCenterCredit.Text))
                    _amortization.CostCenterCredit = null;

                if (string.IsNullOrWhiteSpace(stbCostCenterDebit.Text))
                    _amortization.CostCenterDebit = null;


                // Taken before Persist, which may give the record an Id, so the branch after
                // saving still knows it was new.
                bool addNewMode = false;
                if (_amortization.Id == Guid.Empty)
                {
                    addNewMode = true;
                }

                // Depreciations without an Id, such as those added by the to-date picker, are
                // about to be saved for the first time, so the user confirms them first.
                if (_amortization.Depreciations.Any(o => o.Id == Guid.Empty))
                {
                    string mgs = "Are you sure of adding a new dereciation ? \n تم إحتساب إهلاك جديد. هل تريد تسجيل هذا الاهلاك ؟";


                    // Answering No returns before Persist and leaves every edit in memory on the
                    // form.
                    if (DialogResult.No == MessageBox.Show(mgs, "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)) return;

                }

                msg = _fdm.Persist(_amortization);
                AppHelper.ShowMessage(this, msg);

                // Raised so that loading the next new record does not set off calculations.
                _ignoreDepreciationCalc = true;
                // For a new record, the parent is passed through AppHelper.Obj and the Id cleared,
                // so BeginEdit builds a blank record under the same parent; a null parent gives a
                // plain new record.
                if (addNewMode)
                {
                    AppHelper.Obj = _amortization.Parent;
                    _amortization = null;
                    AppHelper.Id = Guid.Empty;
                    BeginEdit();
                }
                else
                    this.Close();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Toolbar items are told apart by their Name, so renaming an item in the tool strip breaks
        /// its action here.
        /// </summary>
        private void winToolStripItm1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnSave":
                    endEdit();
                    break;
                case "btnDelete":
                    // Delete closes the form only when the server call succeeds; on an exception
                    // the message is shown and the record stays open.
                    if (_amortization == null) return;
                    try
                    {
                        msg = _fdm.Delete(_amortization);
                        AppHelper.ShowMessage(this, msg);
                        this.Close();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                    // Only publishes the record as the base form's current object.
                    AppFormBase.currentObj = _amortization;
                    break;
                case "btnFirst":
                    _amortization = _fdm.GetFirstAmortization();
                    // The navigation buttons pass the fetched record's Id through AppHelper.Id,
                    // from which BeginEdit loads what is shown.
                    if (_amortization != null) AppHelper.Id = _amortization.Id;
                    BeginEdit();
                    break;
                case "btnNext":

                    if (_amortization == null) return;
                    // Moves by record Number. When the lookup returns null, AppHelper.Id keeps its
                    // old value, and BeginEdit reloads from it or, if it is empty, makes a new
                    // record.
                    _amortization = _fdm.GetAmortizationByNumber(_amortization.Number + 1); ;
                    if (_amortization != null) AppHelper.Id = _amortization.Id;
                    BeginEdit();
                    break;
                case "btnPrevious":
                    if (_amortization == null) return;
                    _amortization = _fdm.GetAmortizationByNumber(_amortization.Number - 1); ;
                    if (_amortization != null) AppHelper.Id = _amortization.Id;
                    BeginEdit();
                    break;
                case "btnLast":
                    _amortization = _fdm.GetLastAmortization(); ;
                    if (_amortization != null) AppHelper.Id = _amortization.Id;
                    BeginEdit();
                    break;
            }
        }

        /// <summary>
        /// The file picker only opens when the record has no photo yet.
        /// </summary>
        private void pictureEdit_DoubleClick(object sender, EventArgs e)
        {
            if (_amortization.Photo == null)
                pictureEdit.LoadImage();
            
        }

        /// <summary>
        /// Fires on every image change, including the assignments in BeginEdit, so loading a record
        /// re-encodes its photo into Photo.
        /// </summary>
        private void pictureEdit_ImageChanged(object sender, EventArgs e)
        {
            
           
            _amortization.Photo = _fdm.ConvertImageToArray(pictureEdit.Image);

           
        }

        /// <summary>
        /// The selection dialog fills the box text; the chosen parent is stored directly on the
        /// record.
        /// </summary>
        private void stbParent_SelectClick(object sender, EventArgs e)
        {
            _amortization.Parent = (sender as WinControls.WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.Amortization) as AmortizationVO;
        }

        private void stbBranch_SelectClick(object sender, EventArgs e)
        {
            _amortization.Branch = (sender as WinControls.WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.Branch) as Data.VO.Commons.BranchVO;
        }

        private void stbAccountCredit_SelectClick(object sender, EventArgs e)
        {
            // Unlike the other lookups, this opens the selection form directly, passing the
            // current text through AppHelper.Code and reading the choice back from AppHelper.Obj.
            AppHelper.Code = stbAccountCredit.Text;
            frmServerSelect XSelect = new frmServerSelect(frmServerSelect.Kinds.Account);
            XSelect.ShowDialog();

            // A cancelled selection leaves AppHelper.Obj as whatever it held before; anything but
            // an AccountVO results in a null credit account.
            _amortization.AccountCredit = AppHelper.Obj as AccountVO;
            stbAccountCredit.Text = _amortization.AccountCredit?.Code + " : " + _amortization.AccountCredit?.Name;
        }

        private void stbAccountDebit_SelectClick(object sender, EventArgs e)
        {
            _amortization.AccountDebit = (sender as WinControls.WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.Account) as AccountVO;

            // The box text is only rewritten when an account was actually chosen.
            if (_amortization.AccountDebit != null)
            {
                stbAccountDebit.Text = _amortization.AccountDebit?.Code + " : " + _amortization.AccountDebit?.Name;
            }
        }

        private void stbAccountAsset_SelectClick(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Builds a file record owned by this amortization and passes it to the file helper. An
        /// empty file name means the dialog was closed without a choice.
        /// </summary>
        private void btnAddLink_Click(object sender, EventArgs e)
        {
            Data.VO.Commons.FileVO fileVO = new Data.VO.Commons.FileVO();
            OpenFileDialog openFileDialogKb = new OpenFileDialog();
            openFileDialogKb.ShowDialog();
            if (openFileDialogKb.FileName == "")
                return;

            FileInfo info = new FileInfo(openFileDialogKb.FileName);
            fileVO.ContentType = info.GetType().ToString();

            fileVO.LocalName = openFileDialogKb.SafeFileName;
            fileVO.FileName = openFileDialogKb.FileName;
            fileVO.OwnerId = _amortization.Id;
            // The owner type is the record's class name, the same key
            // TabFixedAsset_SelectedPageChanged uses to load files back.
            fileVO.OwnerType = _amortization.GetType().Name.ToString();
            fileVO.ArrayContent = new byte[info.Length];

            frmFile1.fileSave(fileVO);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            frmFile1.deleteFile();
        }

        /// <summary>
        /// Pages are matched by Name; only the attachments page does any work here.
        /// </summary>
        private void TabFixedAsset_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Loads the record's image files into the file helper, keyed by Id and class name as
            // in btnAddLink_Click.
            if (TabFixedAsset.SelectedTabPage.Name == "TabPageLinks")
            {
                frmFile1.LoadFiles(_amortization.Id, _amortization.GetType().Name.ToString(), FileVO.Kinds.IMAGE);

            }
        }

        private void cbIsSold_CheckedChanged(object sender, EventArgs e)
        {
            saleVisibility();
        }

        /// <summary>
        /// Deletes the focused depreciation on the server, then mirrors the removal in memory and
        /// refreshes the grid. Any exception, including one from the delete, is shown and stops the
        /// later steps.
        /// </summary>
        private void deleteDepreciation_Click(object sender, EventArgs e)
        {

            try
            {
                string mgs = "Are you sure to DELETE THIS Depreciation? ";
                if (AppHelper.RightToLeft)
                {
                    mgs = "هل انت متاكد من حذف هذا الاهلاك ؟";
                }
                if (DialogResult.No == MessageBox.Show(mgs, "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)) return;

                // The focused row's object is used, so grouping by Amortization.Code or
                // filtering does not change which depreciation is deleted.
                DepreciationVO focusedDepreciation = gvDepreciation.GetFocusedRow() as DepreciationVO;
                if (focusedDepreciation == null) return;
                _fdm.isLastDepreciation(focusedDepreciation);
                msg = _fdm.DeleteDepreciation(focusedDepreciation);

                // The in-memory list is only touched after DeleteDepreciation returns, so a server
                // failure leaves the grid as it was.
                if (_amortization.Depreciations != null && _amortization.Depreciations.Count > 0)
                {
                    _amortization.Depreciations.Remove(focusedDepreciation);
                }
                // With no depreciations left, setting the box to "0" fires tbAmount_TextChanged
                // (it is wired to this box too), which recomputes the daily value; if the box
                // already read "0", no event fires.
                if (_amortization.Depreciations == null || _amortization.Depreciations.Count == 0)
                {
                    tbPreviousdepreciatedAmount.Text = "0";
                }
                gvDepreciationRefresh();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Each accepted date change creates one new depreciation up to that date and adds it
        /// unsaved to the record. Picking two dates adds two rows, which endEdit asks the user to
        /// confirm.
        /// </summary>
        private void dtToDateDepreciation_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Consumes the single ValueChanged raised by BeginEdit's assignment and lowers the
                // flag, so later changes by the user are calculated.
                if (_ignoreDepreciationCalc)
                {
                    _ignoreDepreciationCalc = false;
                    return;
                }

                _depreciation = new DepreciationVO();
                _depreciation.DepreciationDate = dtToDateDepreciation.Value;
                _depreciation.Amortization = _amortization;
                // A fresh _depreciation is created on each change; the returned object is what
                // gets added to the list.
                _depreciation = _fdm.DepreciaionCalculation(_depreciation);
                _amortization.Depreciations.Add(_depreciation);
                gvDepreciationRefresh();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void gvDepreciation_DoubleClick(object sender, EventArgs e)
        {
            showDepreciationVoucher();
        }

        /// <summary>
        /// Opens the voucher behind the focused depreciation, if it has one, then trims that
        /// voucher's in-memory items.
        /// </summary>
        private void showDepreciationVoucher()
        {
            DepreciationVO focusedDepreciation = gvDepreciation.GetFocusedRow() as DepreciationVO;
            if (focusedDepreciation?.Voucher != null)
            {
                AccountsProj.Accounts.frmEntryVoucher voucherForm = new AccountsProj.Accounts.frmEntryVoucher();
                voucherForm.VoucherShowDialog(focusedDepreciation.Voucher.Id, focusedDepreciation.Voucher.VoucherProperty);
                // Keeps only items whose credit plus debit is above zero. For example, an item
                // with 0 and 0 is dropped, and one with 150 debit stays.
                focusedDepreciation.Voucher.VoucherItems = focusedDepreciation.Voucher.VoucherItems.Where(o => o.InputCredit + o.InputDebit > 0).ToList();
            }
        }

        private void cbAutoCalculation_CheckedChanged(object sender, EventArgs e)
        {
            // The guard flag is true while BeginEdit loads a record, so assigning Checked in
            // BeginEdit does not open the schedule dialog; unchecking never opens it.
            if (_ignoreDepreciationCalc || !cbAutoCalculation.Checked)
                return;

            // The dialog exchanges the schedule through AppHelper.ScheduleRecurring, so the
            // record's current schedule is placed there first and read back after it closes.
            AppHelper.ScheduleRecurring = _amortization.ScheduleRecurring;
            ShowFormDialog<AppServer.Commons.frmScheduleRecurring>(_amortization);
            if (AppHelper.ScheduleRecurring != null)
            {
                // A record without a schedule adopts the returned one.
                if (_amortization.ScheduleRecurring == null)
                    _amortization.ScheduleRecurring = AppHelper.ScheduleRecurring;

                // Union adds the dialog's tasks to the existing list, skipping any task equal to
                // one already there.
                if (_amortization.ScheduleRecurring != null)
                    if (AppHelper.ScheduleRecurring.RecurringTasks != null)
                        _amortization.ScheduleRecurring.RecurringTasks = _amortization.ScheduleRecurring.RecurringTasks.Union(AppHelper.ScheduleRecurring.RecurringTasks).ToList();

                gcRecurringTasks.DataSource = _amortization.ScheduleRecurring.RecurringTasks;
                gvRecurringTasks.RefreshData();
            }
        }

        /// <summary>
        /// AppHelper.Obj is cleared here and set to the focused task in the edit handler, so the
        /// task dialog receives the task to edit, or none, through it.
        /// </summary>
        private void btnAddRecurringTask_Click(object sender, EventArgs e)
        {
            AppHelper.Obj = null;

            if (_amortization.ScheduleRecurring == null)
                _amortization.ScheduleRecurring = new ScheduleRecurringVO();
            AppHelper.ScheduleRecurring = _amortization.ScheduleRecurring;

            ShowFormDialog<frmRecurringTask>(_amortization);

            // The dialog's schedule is always read back and rebinds the grid, so tasks it added
            // become visible.
            _amortization.ScheduleRecurring = AppHelper.ScheduleRecurring;
            gcRecurringTasks.DataSource = _amortization.ScheduleRecurring.RecurringTasks;
            gvRecurringTasks.RefreshData();
        }

        /// <summary>
        /// Passes the focused task and the record's schedule to the dialog, then reads the schedule
        /// back. Without a schedule or a focused row it does nothing.
        /// </summary>
        private void btnEditRecurringTask_Click(object sender, EventArgs e)
        {
            object focusedTask = gvRecurringTasks.GetFocusedRow();
            if (_amortization.ScheduleRecurring == null || focusedTask == null) return;
            AppHelper.Obj = focusedTask;
            AppHelper.ScheduleRecurring = _amortization.ScheduleRecurring;

            ShowFormDialog<frmRecurringTask>();

            _amortization.ScheduleRecurring = AppHelper.ScheduleRecurring;
            gvRecurringTasks.RefreshData();
        }

        private void btnDeleteRecurringTask_Click(object sender, EventArgs e)
        {
            try
            {
                string mgs = "Are you sure to DELETE THIS ? ";
                if (AppHelper.RightToLeft)
                {
                    mgs = "هل انت متاكد من حذف هذا  ؟";
                }
                if (DialogResult.No == MessageBox.Show(mgs, "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)) return;

                // The visible row handle is mapped to the list index, so the filter row does not
                // change which task is removed. A negative index, as for no valid row, removes
                // nothing.
                int index = gvRecurringTasks.GetDataSourceRowIndex(gvRecurringTasks.FocusedRowHandle);
                if (index >= 0)
                    _amortization.ScheduleRecurring.RecurringTasks.RemoveAt(index);
                gvRecurringTasks.RefreshData();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Clears the shared schedule so the next form to use AppHelper.ScheduleRecurring does not
        /// get this record's schedule.
        /// </summary>
        private void frmFixedAsset_FormClosing(object sender, FormClosingEventArgs e)
        {
            AppHelper.ScheduleRecurring = null;
        }

        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only unsaved records take the new type; saved ones have the combo disabled in
            // BeginEdit.
            if (_amortization.Id == Guid.Empty)
                _amortization.NodeType = (AmortizationVO.NodeTypes)cbType.SelectedValue;
            tabpPageVisibility();
        }

        private void dtDepreciateToDate_ValueChanged(object sender, EventArgs e)
        {
            GetDepreciationDays();
        }

        /// <summary>
        /// Works only while one of the two date pickers has focus, so dates set by code (BeginEdit,
        /// or the start-date copy in tbAmount_TextChanged) do not trigger it. It stores both dates,
        /// shows the record's day count, and recomputes the daily value.
        /// </summary>
        private void GetDepreciationDays()
        {
            if (dtLastDepreciationDate.Focused || dtDepreciateToDate.Focused)
            {
                _amortization.FirstDepreciation = dtLastDepreciationDate.Value;
                _amortization.DepreciateToDate = dtDepreciateToDate.Value;
                tbDepreciationDays.Text = _amortization.DepreciationDays.ToString();
                // When tbAmount_TextChanged copies the start date into the last-allocation picker
                // while the to-date picker has focus, this method runs once more. The second copy
                // assigns an equal date and fires no event, so the chain ends.
                tbAmount_TextChanged(null, null);

            }
        }

        private void dtLastDepreciationDate_ValueChanged(object sender, EventArgs e)
        {
            GetDepreciationDays();
        }

        /// <summary>
        /// Wired to both the amount box and the previous-allocation box. It recomputes the daily
        /// allocation only while the record has no depreciations and the amount box is not empty.
        /// </summary>
        private void tbAmount_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // For example, amount "1000" with an empty previous-allocation box throws a
                // FormatException in the conversion below, and it is shown by the catch.
                if (!string.IsNullOrEmpty(tbAmount.Text) && _amortization.Depreciations.Count==0)
                {

                    _amortization.Amount = Convert.ToDecimal(tbAmount.Text);
                    if (_amortization.Depreciations.Count == 0)
                        _amortization.PreviousdepreciatedAmount = Convert.ToDecimal(tbPreviousdepreciatedAmount.Text); ;
                    // With no previous allocation, the last allocation date is reset to the start
                    // date, unless the user is editing that picker.
                    if (_amortization.PreviousdepreciatedAmount == 0 && !dtLastDepreciationDate.Focused)
                    {
                        dtLastDepreciationDate.Value = dtStartingDate.Value;
                    }

                    // The per-day value comes from the data layer using the amount, previous
                    // allocation and dates already copied onto the record above.
                    _amortization.DepreciationPerDay = _fdm.GetAmortizationDepreciationPerDayValue(_amortization);

                    tbDepreciationPerDay.Text = AppHelper.ConvertToString(_amortization.DepreciationPerDay);
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }

        }

       

        /// <summary>
        /// Stores the chosen cost center on the record; endEdit clears it only when the box text is
        /// blank.
        /// </summary>
        private void stbCostCenterDebit_SelectClick(object sender, EventArgs e)
        {
            _amortization.CostCenterDebit = (sender as WinControls.WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.CostCenter) as CostCenterVO;
        }

        private void stbCostCenterCredit_SelectClick(object sender, EventArgs e)
        {
            _amortization.CostCenterCredit = (sender as WinControls.WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.CostCenter) as CostCenterVO;
        }

        #endregion
    }
}
