/*
 * Edits one fixed asset record in a tabbed window with general fields, a grouped grid of
 * depreciations, recurring tasks and attachments. On Load the two grids are built in code.
 * BeginEdit then picks the asset, either the one named by AppHelper.Id or a new one seeded from
 * AppHelper.Obj, and copies it into the controls; tabsLoading adds the links control after that.
 * Saving runs endEdit, which copies the controls back into _fixedAsset and persists it through
 * FixedAssetFDM; it then closes the form for a new asset or reloads a saved one through BeginEdit.
 * The _ignoreDepreciationCalc flag keeps the control writes made during loading from starting a
 * depreciation calculation or the schedule dialog. Schedule data passes to and from the
 * recurring-task dialogs through the static AppHelper.ScheduleRecurring, which is cleared
 * afterwards and again when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Mime;
using System.Windows.Forms;
using Data;
using Data.VO.Accounts;
using Data.VO.FixedAsset;
using Data.VO.HR.HRCommon;
using Data.VO.Store;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using FDM;
using FDM.FixedAsset;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using DevExpress.XtraEditors.Controls;
using Data.VO.Commons;
using Data.VO.Reports;
using WinControls;
using DevExpress.Data;
namespace FixedAssetApp {
    public class frmFixedAsset : AppServer.BaseForm.AppFormBase {
        #region Data
        /// <summary>
        /// The asset being edited. BeginEdit and the toolbar navigation replace it, and every
        /// handler below reads and writes this one instance.
        /// </summary>
        private FixedAssetVO _fixedAsset = new FixedAssetVO();
        /// <summary>
        /// Carries the date and asset into FixedAssetFDM.DepreciaionCalculation and then receives
        /// the calculated result, which is appended to the asset's depreciation list.
        /// </summary>
        private DepreciationVO _depreciation = new DepreciationVO();

        /// <summary>
        /// Data access for loading, navigating, saving and deleting assets, deleting depreciations,
        /// calculating depreciation and converting the photo.
        /// </summary>
        private FixedAssetFDM _fdm = new FixedAssetFDM();
        private FixedAssetFDM.Search _search = new FixedAssetFDM.Search();

        /// <summary>
        /// Holds the last message returned by Persist, Delete or DeleteDepreciation; Persist and
        /// Delete show it through AppHelper.ShowMessage.
        /// </summary>
        private string msg = "";
        RepositoryItemPictureEdit _photoEditor = new RepositoryItemPictureEdit();
        /// <summary>
        /// True while BeginEdit writes into the controls, so the ValueChanged and CheckedChanged
        /// handlers it triggers return without acting. It starts as true because the first
        /// BeginEdit runs from Load.
        /// </summary>
        bool _ignoreDepreciationCalc = true;

        /// <summary>
        /// Group footer sum of DepreciationAmount, configured in InitSummaries.
        /// </summary>
        GridGroupSummaryItem depreciationAmount = new GridGroupSummaryItem();
        /// <summary>
        /// Group footer item for AssetNetAmount; its displayed text is replaced in
        /// gvDepreciation_CustomDrawRowFooterCell.
        /// </summary>
        GridGroupSummaryItem assetNetAmount = new GridGroupSummaryItem();

        /// <summary>
        /// Attachment helper behind the Add and Delete link buttons and the file list loaded when
        /// the Attachments page is selected.
        /// </summary>
        AppServer.Commons.frmFile frmFile1 = new AppServer.Commons.frmFile();
        #endregion

        #region Construct
        /// <summary>
        /// Only builds the controls here. The grids and the asset data are set up later, in
        /// frmFixedAsset_Load.
        /// </summary>
        public frmFixedAsset() {
            InitializeComponent();
        }
        #endregion

        #region Methods
        #region Loading-Controls

        /// <summary>
        /// Adds the recurring-task columns in code. Each column's Name equals its FieldName, so the
        /// string lookups that set captions below resolve. Load calls this before BeginEdit binds
        /// RecurringTasks to gcRecurringTasks.
        /// </summary>
        void createGridRecurringTask() {
            var TaskNumber = new GridColumn {
                VisibleIndex = 1,
                Name = "TaskNumber",
                FieldName = "TaskNumber"
            };
            gvRecurringTasks.Columns.Add(TaskNumber);

            var TaskDate = new GridColumn {
                VisibleIndex = 1,
                Name = "TaskDate",
                FieldName = "TaskDate"
            };
            gvRecurringTasks.Columns.Add(TaskDate);

            var IsDone = new GridColumn {
                VisibleIndex = 3,
                Name = "IsDone",
                FieldName = "IsDone"
            };
            gvRecurringTasks.Columns.Add(IsDone);

            // Captions follow AppHelper.RightToLeft: English text when it is false, Arabic text
            // when it is true.
            if (!AppHelper.RightToLeft) {
                gvRecurringTasks.Columns["TaskDate"].Caption = "Date";
                gvRecurringTasks.Columns["TaskNumber"].Caption = "Number";
                gvRecurringTasks.Columns["IsDone"].Caption = "Is Done";
            }

            else {
                gvRecurringTasks.Columns["TaskDate"].Caption = ("تاريخ");
                gvRecurringTasks.Columns["TaskNumber"].Caption = ("رقم");
                gvRecurringTasks.Columns["IsDone"].Caption = ("تم");
            }
            // The grid is read-only. Tasks are added, edited and deleted only through the three
            // buttons and the frmRecurringTask dialog.
            gvRecurringTasks.OptionsBehavior.Editable = false;
            gvRecurringTasks.OptionsView.ShowAutoFilterRow = true;
        }
        /// <summary>
        /// Builds the depreciation columns. FixedAsset.Code and Voucher.Code are nested paths read
        /// from each row's related objects. InitSummaries is called last because it looks the
        /// columns up by name, so it needs them already added.
        /// </summary>
        void createGridDepreciations() {
            var Number = new GridColumn {
                VisibleIndex = 1,
                Name = "Number",
                FieldName = "Number"
            };
            gvDepreciation.Columns.Add(Number);

            var DepreciationDate = new GridColumn {
                VisibleIndex = 2,
                Name = "DepreciationDate",
                FieldName = "DepreciationDate"
            };
            gvDepreciation.Columns.Add(DepreciationDate);

            var DepreciationAmount = new GridColumn {
                VisibleIndex = 3,
                Name = "DepreciationAmount",
                FieldName = "DepreciationAmount"
            };
            gvDepreciation.Columns.Add(DepreciationAmount);

            var AssetNetAmount = new GridColumn {
                VisibleIndex = 4,
                Name = "AssetNetAmount",
                FieldName = "AssetNetAmount"
            };
            gvDepreciation.Columns.Add(AssetNetAmount);

            var DepreciationDaysNumber = new GridColumn {
                VisibleIndex = 5,
                Name = "DepreciationDaysNumber",
                FieldName = "DepreciationDaysNumber"
            };
            gvDepreciation.Columns.Add(DepreciationDaysNumber);

            // This column gets no caption here; InitSummaries makes it the grouping column.
            var Code = new GridColumn {
                VisibleIndex = 6,
                Name = "FixedAsset.Code",
                FieldName = "FixedAsset.Code"
            };
            gvDepreciation.Columns.Add(Code);

            var Code1 = new GridColumn {
                VisibleIndex = 7,
                Name = "Voucher.Code",
                FieldName = "Voucher.Code"
            };
            gvDepreciation.Columns.Add(Code1);

            if (!AppHelper.RightToLeft) {
                gvDepreciation.Columns["Number"].Caption = "Number";
                gvDepreciation.Columns["DepreciationDate"].Caption = "DepreciationDate";
                gvDepreciation.Columns["DepreciationAmount"].Caption = "DepreciationAmount";
                gvDepreciation.Columns["DepreciationDaysNumber"].Caption = "Days";
                gvDepreciation.Columns["AssetNetAmount"].Caption = "Asset Net Amount";
                gvDepreciation.Columns["Voucher.Code"].Caption = "Voucher Code";
            }

            else {
                gvDepreciation.Columns["Number"].Caption = ("رقم");
                gvDepreciation.Columns["DepreciationDate"].Caption = ("تاريخ الاهلاك");
                gvDepreciation.Columns["DepreciationAmount"].Caption = ("المبلغ");
                gvDepreciation.Columns["DepreciationDaysNumber"].Caption = ("عدد الايام");
                gvDepreciation.Columns["AssetNetAmount"].Caption = ("القيمة بعد الاهلاك");
                gvDepreciation.Columns["Voucher.Code"].Caption = ("كود السند");
            }
            gvDepreciation.OptionsBehavior.Editable = false;
            gvDepreciation.OptionsView.ShowAutoFilterRow = true;
            // Both money columns are shown as numbers using the shared format string
            // AppHelper.FractionDigitHideZeroShowNegative.
            gvDepreciation.Columns["DepreciationAmount"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvDepreciation.Columns["DepreciationAmount"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;
            gvDepreciation.Columns["AssetNetAmount"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvDepreciation.Columns["AssetNetAmount"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;
            InitSummaries();
        }
        /// <summary>
        /// Rebuilds the group footers. Existing group summaries are cleared first, so a repeated
        /// call does not stack duplicate items. Grouping on FixedAsset.Code puts the depreciations
        /// that share an asset code into one group with its own footer.
        /// </summary>
        void InitSummaries() {
            gvDepreciation.GroupSummary.Clear();
            gvDepreciation.UpdateGroupSummary();

            gvDepreciation.Columns["FixedAsset.Code"].GroupIndex = 0;

            // Sum summary: for example, a group holding rows of 100 and 250 shows 350 in its
            // footer, formatted with AppHelper.FractionGridSummary.
            depreciationAmount.FieldName = "DepreciationAmount";
            depreciationAmount.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            depreciationAmount.DisplayFormat = AppHelper.FractionGridSummary;
            depreciationAmount.ShowInGroupColumnFooter = gvDepreciation.Columns["DepreciationAmount"];
            gvDepreciation.GroupSummary.Add(depreciationAmount);

            assetNetAmount.FieldName = "AssetNetAmount";
            // Marked Custom and given no calculation here. The footer text comes from
            // gvDepreciation_CustomDrawRowFooterCell, which prints the loaded asset's NetAmount.
            assetNetAmount.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            assetNetAmount.DisplayFormat = AppHelper.FractionGridSummary;
            assetNetAmount.ShowInGroupColumnFooter = gvDepreciation.Columns["AssetNetAmount"];
            gvDepreciation.GroupSummary.Add(assetNetAmount);

            // Grouping is set in code, so the drag-to-group panel is hidden.
            gvDepreciation.OptionsView.ShowGroupPanel = false;
        }
        /// <summary>
        /// Wired to the total footer but does nothing, so that footer keeps its default drawing.
        /// </summary>
        void gvDepreciation_CustomDrawFooterCell(object sender, FooterCellCustomDrawEventArgs e) {

        }
        /// <summary>
        /// Runs for group footer cells. In the AssetNetAmount cell it prints _fixedAsset.NetAmount
        /// instead of a value taken from the rows, so every group shows the net amount of the asset
        /// currently loaded. The match uses the column Name set in createGridDepreciations.
        /// </summary>
        void gvDepreciation_CustomDrawRowFooterCell(object sender, FooterCellCustomDrawEventArgs e) {
            if (e.Column.Name == "AssetNetAmount") {
                e.Info.DisplayText = string.Format(AppHelper.FractionGridSummary, _fixedAsset.NetAmount);
            }
        }
        /// <summary>
        /// Rebinds the grid to the current Depreciations list and expands all groups. It is called
        /// after BeginEdit and after each depreciation is added or removed, so the grid shows the
        /// list's current contents.
        /// </summary>
        void gvDepreciationRefresh() {

            gcDepreciation.DataSource = _fixedAsset.Depreciations;
            gvDepreciation.RefreshData();
            gvDepreciation.ExpandAllGroups();
        }
        /// <summary>
        /// Renames the tab pages by position. Indexes 0 to 3 follow the TabPages.AddRange order in
        /// InitializeComponent: General, Previous Depreciation, Recurring Tasks, Attachments. In
        /// left-to-right mode the designer texts are kept.
        /// </summary>
        void tabsLoading() {
            if (AppHelper.RightToLeft) {
                TabFixedAsset.TabPages[0].Text = ("عام");
                TabFixedAsset.TabPages[1].Text = ("ألاهلاكات السابقة");
                TabFixedAsset.TabPages[2].Text = ("تكرار");
                TabFixedAsset.TabPages[3].Text = ("ملفات");
            }

            // The links control gets the asset Id that exists when the form loads; BeginEdit
            // updates it whenever another asset is shown.
            AppServer.Commons.ucLinks ucAdd = new AppServer.Commons.ucLinks { OwnerId = _fixedAsset.Id };
            ucAdd.Dock = DockStyle.Fill;
            TabPageLinks.Controls.Add(ucAdd);
        }
        #endregion 

        #region FixedAsset

        /// <summary>
        /// Chooses the asset to show and copies its fields into the controls. A non-empty
        /// AppHelper.Id is fetched and then reset to empty, so a later navigation that sets
        /// _fixedAsset directly is not overridden by a stale Id. A null asset or one with an empty
        /// Id, such as a navigation past the first or last number, falls back to GetNewFixedAsset
        /// seeded from AppHelper.Obj.
        /// </summary>
        void BeginEdit() {
            // Raised for the whole copy, so the handlers these control writes trigger return
            // early. It is lowered near the end of the method.
            _ignoreDepreciationCalc = true;
            if (AppHelper.Id != Guid.Empty) {
                _fixedAsset = _fdm.GetById(AppHelper.Id);
                AppHelper.Id = Guid.Empty;
            }
            if (_fixedAsset == null || _fixedAsset.Id == Guid.Empty) {
                _fixedAsset = _fdm.GetNewFixedAsset((FixedAssetVO)AppHelper.Obj);
            }

            this.Text = _fixedAsset?.Name;
            tbCode.Text = _fixedAsset.Code;
            tbDepPercentage.Text = AppHelper.ConvertToString(_fixedAsset.DepreciationAnnualPercentage);
            tbEnglishName.Text = _fixedAsset.EnglishName;
            tbLocalName.Text = _fixedAsset.LocalName;
            tbNumber.Text = _fixedAsset.Number.ToString();
            tbAccumulatedDepreciation.Text = AppHelper.ConvertToString(_fixedAsset.AccumulatedDepreciation);
            tbAmount.Text = AppHelper.ConvertToString(_fixedAsset.Amount);
            stbParent.Text = _fixedAsset.Parent?.Name;
            dtLastDepreciationDate.Value = _fixedAsset.LastDepreciationDate;
            dtPurchaseDate.Value = _fixedAsset.PurchaseDate;
            cbAutoCalculation.Checked = _fixedAsset.AutoCalculation;
            tbSaleAmount.Text = AppHelper.ConvertToString(_fixedAsset.SaleAmount);
            dtSaleDate.Value = _fixedAsset.SaleDate;
            cbIsSold.Checked = _fixedAsset.IsSold;
            tbNote.Text = _fixedAsset.Note;
            cbType.EnumDataSource = typeof(FixedAssetVO.NodeTypes);
            cbType.SelectedValue = _fixedAsset.NodeType;

            // A node-type asset hides the depreciation and recurring-task pages.
            if (_fixedAsset.NodeType == FixedAssetVO.NodeTypes.node) {
                tabpPageVisibility();
            }
            stbDepreciationMethod.EnumDataSource = typeof(FixedAssetVO.DepreciationMethods);
            stbDepreciationMethod.SelectedValue = _fixedAsset.DepreciationMethod;
            stbBranch.Text = _fixedAsset.Branch?.Name;
            // Accounts and the supplier are shown as "Code : Name", for example "1201 : Vehicles".
            // When the reference is null the box text is left as it was.
            if (_fixedAsset.AccountCredit != null)
                stbAccountCredit.Text = _fixedAsset.AccountCredit?.Code + " : " + _fixedAsset.AccountCredit?.Name;
            if (_fixedAsset.AccountDebit != null)
                stbAccountDebit.Text = _fixedAsset.AccountDebit?.Code + " : " + _fixedAsset.AccountDebit?.Name;
            if (_fixedAsset.AccountAsset != null)
                stbAccountAsset.Text = _fixedAsset.AccountAsset?.Code + " : " + _fixedAsset.AccountAsset?.Name;
            if (_fixedAsset.Supplier != null)
                stbSupplier.Text = _fixedAsset.Supplier?.Code + " : " + _fixedAsset.Supplier?.Name;

            // Once the asset has been saved (non-empty Id), its type can no longer be changed from
            // the combo.
            if (_fixedAsset.Id != Guid.Empty) {
                cbType.Enabled = false;
            }

            // Stored photo bytes are decoded into an Image. With no photo, the old image is first
            // detached from the control and then disposed.
            if (_fixedAsset.Photo != null) {
                MemoryStream ms = new MemoryStream(_fixedAsset.Photo);
                pictureEdit.Image = Image.FromStream(ms);
            }
            else {
                Image oldImage = pictureEdit.Image;
                pictureEdit.Image = null;
                oldImage?.Dispose();
            }

            saleVisibility();

            // Once any depreciation exists, the inputs used to calculate depreciation are locked:
            // method, amount, purchase date, percentage, accumulated total and last depreciation
            // date.
            if (_fixedAsset.Depreciations?.Count > 0) {
                stbDepreciationMethod.Enabled = false;
                tbAmount.ReadOnly = true;
                dtPurchaseDate.Enabled = false;
                tbDepPercentage.ReadOnly = true;
                tbAccumulatedDepreciation.Enabled = false;
                dtLastDepreciationDate.Enabled = false;


            }

            gvDepreciationRefresh();
            // This write can raise dtToDateDepreciation_ValueChanged. Because the flag is still
            // true, that handler clears it and returns without calculating.
            dtToDateDepreciation.Value = _fixedAsset.LastDepreciationDate;
            _ignoreDepreciationCalc = false;
            // The task grid is rebound only when the asset has a schedule.
            if (_fixedAsset.ScheduleRecurring != null) {
                gcRecurringTasks.DataSource = _fixedAsset.ScheduleRecurring.RecurringTasks;
            }
            // On the first call from Load the links control does not exist yet, because
            // tabsLoading runs afterwards, so this step is skipped. Later calls point the control
            // at the shown asset and refresh its grid.
            var links = TabPageLinks.Controls.OfType<AppServer.Commons.ucLinks>().FirstOrDefault();
            if (links != null) {
                links.OwnerId = _fixedAsset.Id;
                links.refresgLinksGrid();
            }
        }
        /// <summary>
        /// Both pages are visible exactly when NodeType is not node.
        /// </summary>
        void tabpPageVisibility() {
            if (_fixedAsset.NodeType == FixedAssetVO.NodeTypes.node) {
                TabPagePreviousDepreciation.PageVisible = false;
                TabPageRecurringTask.PageVisible = false;
            }
            else {
                TabPagePreviousDepreciation.PageVisible = true;
                TabPageRecurringTask.PageVisible = true;
            }
        }
        /// <summary>
        /// Sale date and sale amount can be edited only while cbIsSold is checked.
        /// </summary>
        void saleVisibility() {
            dtSaleDate.Enabled = cbIsSold.Checked;
            tbSaleAmount.Enabled = cbIsSold.Checked;
        }
        /// <summary>
        /// Copies the controls into _fixedAsset and saves it. Any text that does not convert, empty
        /// text included, throws and lands in the catch at the end, so nothing is saved and the
        /// error is shown.
        /// </summary>
        void endEdit() {
            try {
                _fixedAsset.Code = tbCode.Text;
                _fixedAsset.Note = tbNote.Text;
                // A trailing percent sign is removed and written back into the box, so "12.5%" is
                // stored as 12.5.
                tbDepPercentage.Text = tbDepPercentage.Text.Replace("%", "");
                _fixedAsset.DepreciationAnnualPercentage = Convert.ToDecimal(tbDepPercentage.Text);
                _fixedAsset.EnglishName = tbEnglishName.Text;
                _fixedAsset.LocalName = tbLocalName.Text;
                // Converts to Int16, so a number above 32767 throws OverflowException, which the
                // catch below handles.
                _fixedAsset.Number = Convert.ToInt16(tbNumber.Text);
                _fixedAsset.Amount = Convert.ToDecimal(tbAmount.Text);
                // The accumulated-depreciation box is stored in PreviousdepreciatedAmount.
                _fixedAsset.PreviousdepreciatedAmount = Convert.ToDecimal(tbAccumulatedDepreciation.Text);
                _fixedAsset.PurchaseDate = dtPurchaseDate.Value;
                _fixedAsset.NodeType = ((FixedAssetVO.NodeTypes)cbType.SelectedValue);
                _fixedAsset.DepreciationMethod = ((FixedAssetVO.DepreciationMethods)stbDepreciationMethod.SelectedValue);
                _fixedAsset.IsSold = cbIsSold.Checked;
                _fixedAsset.AutoCalculation = cbAutoCalculation.Checked;
                _fixedAsset.SaleAmount = Convert.ToDecimal(tbSaleAmount.Text);
                _fixedAsset.SaleDate = dtSaleDate.Value;
                _fixedAsset.LastDepreciationDate = dtLastDepreciationDate.Value;

                // Emptying a lookup box drops the reference for the parent and the three accounts.
                // Picking a value sets it in the SelectClick handlers.
                if (string.IsNullOrWhiteSpace(stbParent.Text))
                    _fixedAsset.Parent = null;
                if (string.IsNullOrWhiteSpace(stbAccountAsset.Text))
                    _fixedAsset.AccountAsset = null;
                if (string.IsNullOrWhiteSpace(stbAccountCredit.Text))
                    _fixedAsset.AccountCredit = null;
                if (string.IsNullOrWhiteSpace(stbAccountDebit.Text))
                    _fixedAsset.AccountDebit = null;

                // Whether the asset is new is decided from its Id as it was before saving: an
                // existing asset keeps the form open and is reloaded after saving.
                bool stayInForm = false;
                if (_fixedAsset.Id != Guid.Empty) {
                    stayInForm = true;
                }
                // Depreciation rows with an empty Id are unsaved results from
                // dtToDateDepreciation_ValueChanged. Answering No returns before Persist and
                // leaves everything on screen.
                if (_fixedAsset.Depreciations.Any(o => o.Id == Guid.Empty)) {
                    string question = ("Are you sure of adding a new dereciation ? \n تم إحتساب إهلاك جديد. هل تريد تسجيل هذا الاهلاك ؟");
                    if (DialogResult.No == MessageBox.Show(question, "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)) {
                        return;
                    }
                }

                // After Persist, a new asset closes the form. An existing asset is reloaded by its
                // Id through AppHelper.Id and BeginEdit.
                msg = _fdm.Persist(_fixedAsset);
                AppHelper.ShowMessage(this, msg);
                _ignoreDepreciationCalc = true;
                if (!stayInForm) {
                    this.Close();
                }
                else {
                    AppHelper.Id = _fixedAsset.Id;
                    BeginEdit();
                }
            }
            catch (Exception ex) { AppHelper.ShowException(this, ex); }
        }
        #endregion

        #region Events
        /// <summary>
        /// Order matters: the grids need their columns before BeginEdit binds data and expands
        /// groups, and tabsLoading creates the links control with the Id that BeginEdit has just
        /// set.
        /// </summary>
        private void frmFixedAsset_Load(object sender, EventArgs e) {
            createGridDepreciations();
            createGridRecurringTask();
            BeginEdit();
            tabsLoading();
            // Adds the import button to the toolbar; its clicks arrive as "btnImport" below.
            winToolStripItm1.AddToolStripImport();
        }
        /// <summary>
        /// Toolbar clicks are dispatched by item Name.
        /// </summary>
        void winToolStripItm1_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e) {
            switch (e.ClickedItem.Name) {
                case "btnExit": this.Close(); break;
                case "btnSave":
                    endEdit(); break;
                case "btnDelete":
                    if (_fixedAsset == null) return;
                    try {
                        // On success the form closes. If Delete throws, the error is shown and the
                        // form stays open.
                        msg = _fdm.Delete(_fixedAsset);
                        AppHelper.ShowMessage(this, msg);
                        this.Close();
                    }
                    catch (Exception ex) { AppHelper.ShowException(this, ex); }
                    break;
                // Print only sets currentObj to the asset here.
                case "btnPrint":
                    currentObj = _fixedAsset;
                    break;
                case "btnFirst":
                    _fixedAsset = _fdm.GetFirstFixedAsset();
                    BeginEdit(); break;
                // Next and Previous step the Number by one: from asset 7 they request 8 or 6. If
                // no asset has that number, BeginEdit receives null and shows a fresh new asset.
                case "btnNext":
                    if (_fixedAsset == null) return;
                    _fixedAsset = _fdm.GetFixedAssetByNumber(_fixedAsset.Number + 1);
                    BeginEdit(); break;
                case "btnPrevious":
                    if (_fixedAsset == null) return;
                    _fixedAsset = _fdm.GetFixedAssetByNumber(_fixedAsset.Number - 1);
                    BeginEdit(); break;
                case "btnLast":
                    _fixedAsset = _fdm.GetLastFixedAsset();
                    BeginEdit(); break;
                case "btnImport":
                    try {
                        // Opens the import dialog for the FixedAsset kind, passing the current
                        // asset.
                        new frmImportFromExcel().ShowImportForm(frmImportFromExcel.ImportKinds.FixedAsset, null, null, _fixedAsset, null, null);
                    }
                    catch (Exception ex) { AppHelper.ShowException(this, ex); }
                    break;
            }
        }

        /// <summary>
        /// The image loader opens only when no photo is stored. A loaded image then reaches Photo
        /// through ImageChanged.
        /// </summary>
        void pictureEdit_DoubleClick(object sender, EventArgs e) {
            if (_fixedAsset.Photo == null)
                pictureEdit.LoadImage();
        }

        /// <summary>
        /// Every change to the displayed image, including the ones BeginEdit makes, replaces Photo
        /// with the bytes from ConvertImageToArray.
        /// </summary>
        void pictureEdit_ImageChanged(object sender, EventArgs e) {
            _fixedAsset.Photo = _fdm.ConvertImageToArray(pictureEdit.Image);
        }
        private void stbParent_SelectClick(object sender, EventArgs e) {
            // The selection is cast with "as", so no selection or a different type stores null.
            _fixedAsset.Parent = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.FixedAsset) as FixedAssetVO;
        }
        private void stbBranch_SelectClick(object sender, EventArgs e) {
            _fixedAsset.Branch = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.Branch) as BranchVO;
        }
        /// <summary>
        /// The box text is refreshed only when an account was actually returned.
        /// </summary>
        private void stbAccountCredit_SelectClick(object sender, EventArgs e) {
            _fixedAsset.AccountCredit = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.Account) as AccountVO;
            if (_fixedAsset.AccountCredit != null)
                stbAccountCredit.Text = _fixedAsset.AccountCredit?.Code + " : " + _fixedAsset.AccountCredit?.Name;
        }
        private void stbAccountDebit_SelectClick(object sender, EventArgs e) {
            _fixedAsset.AccountDebit = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.Account) as AccountVO;
            if (_fixedAsset.AccountDebit != null)
                stbAccountDebit.Text = _fixedAsset.AccountDebit?.Code + " : " + _fixedAsset.AccountDebit?.Name;
        }
        private void stbAccountAsset_SelectClick(object sender, EventArgs e) {
            _fixedAsset.AccountAsset = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.Account) as AccountVO;
            if (_fixedAsset.AccountAsset != null)
                stbAccountAsset.Text = _fixedAsset.AccountAsset?.Code + " : " + _fixedAsset.AccountAsset?.Name;
        }
        private void stbSupplier_SelectClick(object sender, EventArgs e) {
            _fixedAsset.Supplier = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.CustomerSupplier) as CustomerSupplierVO;
            if (_fixedAsset.Supplier != null)
                stbSupplier.Text = _fixedAsset.Supplier?.Code + " : " + _fixedAsset.Supplier?.Name;
        }

        /// <summary>
        /// Attaches a file to this asset. A cancelled dialog leaves FileName empty and returns.
        /// OwnerType is the VO class name, the same key LoadFiles uses on the Attachments page.
        /// ArrayContent is sized to the file length before it is handed to fileSave.
        /// </summary>
        private void btnAddLink_Click(object sender, EventArgs e) {
            FileVO fileVO = new FileVO();
            OpenFileDialog file = new OpenFileDialog();
            file.ShowDialog();
            if (file.FileName == "")
                return;
            var info = new System.IO.FileInfo(file.FileName);

            fileVO.ContentType = info.GetType().ToString();
            fileVO.LocalName = file.SafeFileName;
            fileVO.FileName = file.FileName;
            fileVO.OwnerId = _fixedAsset.Id;
            fileVO.OwnerType = _fixedAsset.GetType().Name.ToString();
            fileVO.ArrayContent = new byte[info.Length];
            frmFile1.fileSave(fileVO);
        }

        private void btnDelete_Click(object sender, EventArgs e) {
            frmFile1.deleteFile();
        }


        /// <summary>
        /// Files are reloaded each time the Attachments page is selected, filtered by the asset's
        /// Id, its type name and the Image kind.
        /// </summary>
        private void TabFixedAsset_SelectedPageChanged(object sender, TabPageChangedEventArgs e) {
            if (TabFixedAsset.SelectedTabPage.Name == TabPageLinks.Name) {
                frmFile1.LoadFiles(_fixedAsset.Id, _fixedAsset.GetType().Name.ToString(), FileVO.Kinds.Image);
            }
        }

        private void cbIsSold_CheckedChanged(object sender, EventArgs e) {
            saleVisibility();
        }
        #endregion
        /// <summary>
        /// Deletes the focused depreciation on the server, then from the local list, and refreshes
        /// the grid.
        /// </summary>
        private void deleteDepreciation_Click(object sender, EventArgs e) {
            try {
                string messageBoxText = ("Are you sure to DELETE THIS Depreciation? ");
                if (AppHelper.RightToLeft)
                    messageBoxText = ("هل انت متاكد من حذف هذا الاهلاك ؟");
                // Any answer other than No goes ahead with the delete.
                if (DialogResult.No != MessageBox.Show(messageBoxText, "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)) {
                    // The focused row object itself is removed from the list. The grid is grouped,
                    // and a group row yields null here, in which case nothing is deleted.
                    DepreciationVO depreciation = gvDepreciation.GetRow(gvDepreciation.FocusedRowHandle) as DepreciationVO;
                    if (depreciation == null) return;
                    _fdm.isLastDepreciation(depreciation);
                    // The server delete runs first. The object is removed locally only if the list
                    // holds an entry with the same Id.
                    msg = _fdm.DeleteDepreciation(depreciation);
                    if (_fixedAsset.Depreciations.Any(o => o.Id == depreciation.Id))
                        _fixedAsset.Depreciations.Remove(depreciation);
                    // With no depreciations left, the accumulated box is reset to "0", and endEdit
                    // later saves that value as PreviousdepreciatedAmount.
                    if (_fixedAsset.Depreciations == null || _fixedAsset.Depreciations.Count == 0) {
                        tbAccumulatedDepreciation.Text = "0";
                    }
                    gvDepreciationRefresh();
                }
            }
            catch (Exception ex) { AppHelper.ShowException(this, ex); }
        }

        /// <summary>
        /// Each date the user picks calculates a depreciation up to that date and appends it with
        /// an empty Id; endEdit asks for confirmation before persisting it.
        /// </summary>
        private void dtToDateDepreciation_ValueChanged(object sender, EventArgs e) {
            try {
                // A change caused by loading is consumed once: the flag is cleared and no
                // calculation runs.
                if (_ignoreDepreciationCalc) {
                    _ignoreDepreciationCalc = false; return;
                }
                _depreciation.DepreciationDate = dtToDateDepreciation.Value;
                _depreciation.FixedAsset = _fixedAsset;
                _depreciation = _fdm.DepreciaionCalculation(_depreciation);
                _fixedAsset.Depreciations.Add(_depreciation);
                gvDepreciationRefresh();
            }
            catch (Exception ex) { AppHelper.ShowException(this, ex); }
        }

        private void gvDepreciation_DoubleClick(object sender, EventArgs e) {
            showDepreciationVoucher();
        }
        /// <summary>
        /// Opens the voucher of the focused row in a modal dialog. Afterwards its lines whose
        /// credit plus debit is not positive are dropped: a 0/0 line goes, a 0/300 line stays.
        /// </summary>
        void showDepreciationVoucher() {
            DepreciationVO o = gvDepreciation.GetRow(gvDepreciation.FocusedRowHandle) as DepreciationVO;
            if (o?.Voucher == null) return;
            AccountsProj.Accounts.frmEntryVoucher frmEntryVoucher = new AccountsProj.Accounts.frmEntryVoucher();
            frmEntryVoucher.VoucherShowDialog(o.Voucher.Id, o.Voucher.VoucherProperty);
            o.Voucher.VoucherItems = o.Voucher.VoucherItems.Where(item => item.InputCredit + item.InputDebit > 0).ToList();
        }

        /// <summary>
        /// Runs only when the user checks the box, not when loading writes to it or when it is
        /// unchecked.
        /// </summary>
        private void cbAutoCalculation_CheckedChanged(object sender, EventArgs e) {
            if (_ignoreDepreciationCalc || cbAutoCalculation.Checked == false) return;

            // The current schedule, possibly null, is handed to the dialog through the static
            // field, and the dialog's result is read back from the same field.
            AppHelper.ScheduleRecurring = _fixedAsset.ScheduleRecurring;
            ShowFormDialog<AppServer.Commons.frmScheduleRecurring>(_fixedAsset, true);

            // A null static after the dialog means nothing was returned, and the asset is left as
            // it was.
            if (AppHelper.ScheduleRecurring != null) {
                if (_fixedAsset.ScheduleRecurring == null) {
                    _fixedAsset.ScheduleRecurring = AppHelper.ScheduleRecurring;
                }
                // Union merges the returned tasks into the current list without duplicates by
                // Equals: [A,B] and [B,C] give [A,B,C]. When the schedule was adopted just above,
                // both sides are the same list and nothing changes.
                if (_fixedAsset.ScheduleRecurring != null && AppHelper.ScheduleRecurring.RecurringTasks != null) {
                    _fixedAsset.ScheduleRecurring.RecurringTasks = _fixedAsset.ScheduleRecurring.RecurringTasks.Union(AppHelper.ScheduleRecurring.RecurringTasks).ToList();
                }

                gcRecurringTasks.DataSource = _fixedAsset.ScheduleRecurring.RecurringTasks;
                gvRecurringTasks.RefreshData();
            }
            // Cleared so a later dialog does not receive this asset's schedule.
            AppHelper.ScheduleRecurring = null;
        }
        /// <summary>
        /// AppHelper.Obj set to null tells the dialog that a new task is wanted. A schedule is
        /// created first if missing, so the dialog always receives one.
        /// </summary>
        private void btnAddRecurringTask_Click(object sender, EventArgs e) {
            AppHelper.Obj = null;
            if (_fixedAsset.ScheduleRecurring == null) {
                _fixedAsset.ScheduleRecurring = new ScheduleRecurringVO();
            }
            AppHelper.ScheduleRecurring = _fixedAsset.ScheduleRecurring;
            ShowFormDialog<AppServer.Commons.frmRecurringTask>(_fixedAsset, true);

            // The dialog's schedule replaces the asset's one before the grid is rebound.
            _fixedAsset.ScheduleRecurring = AppHelper.ScheduleRecurring;

            gcRecurringTasks.DataSource = _fixedAsset.ScheduleRecurring.RecurringTasks;
            gvRecurringTasks.RefreshData();
        }

        private void btnEditRecurringTask_Click(object sender, EventArgs e) {
            // The focused row handle is mapped to its index in the task list, so a filtered or
            // sorted view still picks the task that is shown.
            int index = gvRecurringTasks.GetDataSourceRowIndex(gvRecurringTasks.FocusedRowHandle);
            // Nothing focused or a focus outside the task list gives an index out of range, and
            // the method returns.
            if (_fixedAsset.ScheduleRecurring?.RecurringTasks == null || index < 0 || index >= _fixedAsset.ScheduleRecurring.RecurringTasks.Count) return;
            // The task object itself is handed to the dialog, so after it closes only a grid
            // refresh is needed.
            AppHelper.Obj = _fixedAsset.ScheduleRecurring.RecurringTasks[index];
            AppHelper.ScheduleRecurring = _fixedAsset.ScheduleRecurring;
            ShowFormDialog<AppServer.Commons.frmRecurringTask>();
            _fixedAsset.ScheduleRecurring = AppHelper.ScheduleRecurring;
            gvRecurringTasks.RefreshData();
        }

        private void btnDeleteRecurringTask_Click(object sender, EventArgs e) {
            try {
                string messageBoxText = ("Are you sure to DELETE THIS ? ");
                if (AppHelper.RightToLeft)
                    messageBoxText = ("هل انت متاكد من حذف هذا  ؟");
                if (DialogResult.No != MessageBox.Show(messageBoxText, "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)) {
                    // A negative index, such as no focused row, removes nothing.
                    int index = gvRecurringTasks.GetDataSourceRowIndex(gvRecurringTasks.FocusedRowHandle);
                    if (index >= 0)
                        _fixedAsset.ScheduleRecurring.RecurringTasks.RemoveAt(index);
                    gvRecurringTasks.RefreshData();
                }
            }
            catch (Exception ex) { AppHelper.ShowException(this, ex); }
        }

        /// <summary>
        /// Clears the shared schedule so a form opened later does not pick up this asset's
        /// schedule.
        /// </summary>
        private void frmFixedAsset_FormClosing(object sender, FormClosingEventArgs e) {
            AppHelper.ScheduleRecurring = null;
        }

        /// <summary>
        /// For an unsaved asset the chosen type is written at once, so the page visibility follows
        /// the combo. For a saved asset the stored type decides, and the combo is disabled.
        /// </summary>
        private void cbType_SelectedIndexChanged(object sender, EventArgs e) {

            if (_fixedAsset.Id == Guid.Empty)
                _fixedAsset.NodeType = ((FixedAssetVO.NodeTypes)cbType.SelectedValue);
            tabpPageVisibility();
        }
        #endregion

        #region Designer
        /// <summary>
        /// Container for designer components, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private WinControls.WinToolStripItm winToolStripItm1;
        private DevExpress.XtraTab.XtraTabControl TabFixedAsset;
        private DevExpress.XtraTab.XtraTabPage TabPageGeneral;
        private DevExpress.XtraTab.XtraTabPage TabPagePreviousDepreciation;
        private DevExpress.XtraTab.XtraTabPage TabPageLinks;
        private DevExpress.XtraEditors.PictureEdit pictureEdit;
        private WinControls.WinTextBox tbCode;
        private WinControls.WinTextBox tbNumber;
        private WinControls.WinTextBox tbEnglishName;
        private WinControls.WinTextBox tbLocalName;
        private WinControls.WinDateTime dtPurchaseDate;
        private WinControls.WinDateTime dtLastDepreciationDate;
        private WinControls.WinTextBox tbAccumulatedDepreciation;
        private WinControls.WinTextBox tbAmount;
        private WinControls.WinComboBox cbType;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private WinControls.WinDateTime dtSaleDate;
        private WinControls.WinTextBox tbSaleAmount;
        private WinControls.WinComboBox stbDepreciationMethod;
        private WinControls.WinCheckBox cbAutoCalculation;
        private WinControls.WinCheckBox cbIsSold;
        private DevExpress.XtraGrid.GridControl gcDepreciation;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDepreciation;
        private DevExpress.XtraEditors.SimpleButton deleteDepreciation;
        private WinControls.WinDateTime dtToDateDepreciation;
        private DevExpress.XtraTab.XtraTabPage TabPageRecurringTask;
        private DevExpress.XtraGrid.GridControl gcRecurringTasks;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRecurringTasks;
        private DevExpress.XtraEditors.SimpleButton btnDeleteRecurringTask;
        private DevExpress.XtraEditors.SimpleButton btnEditRecurringTask;
        private DevExpress.XtraEditors.SimpleButton btnAddRecurringTask;
        private WinControls.WinTextBox tbNote;
        private WinControls.WinTextBox tbDepPercentage;
        private WinControls.WinButtonEdit stbBranch;
        private WinControls.WinButtonEdit stbSupplier;
        private WinControls.WinButtonEdit stbParent;
        private WinControls.WinButtonEdit stbAccountAsset;
        private WinControls.WinButtonEdit stbAccountDebit;
        private WinControls.WinButtonEdit stbAccountCredit;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. The TabPages order set here is what tabsLoading relies
        /// on, and the ValueChanged, CheckedChanged and SelectClick subscriptions connect the
        /// handlers above.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFixedAsset));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            this.winToolStripItm1 = new WinControls.WinToolStripItm(this.components);
            this.TabFixedAsset = new DevExpress.XtraTab.XtraTabControl();
            this.TabPageGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.stbParent = new WinControls.WinButtonEdit();
            this.stbSupplier = new WinControls.WinButtonEdit();
            this.panel2 = new System.Windows.Forms.Panel();
            this.stbBranch = new WinControls.WinButtonEdit();
            this.cbAutoCalculation = new WinControls.WinCheckBox();
            this.cbIsSold = new WinControls.WinCheckBox();
            this.stbDepreciationMethod = new WinControls.WinComboBox();
            this.cbType = new WinControls.WinComboBox();
            this.tbLocalName = new WinControls.WinTextBox(this.components);
            this.dtLastDepreciationDate = new WinControls.WinDateTime(this.components);
            this.dtSaleDate = new WinControls.WinDateTime(this.components);
            this.tbEnglishName = new WinControls.WinTextBox(this.components);
            this.dtPurchaseDate = new WinControls.WinDateTime(this.components);
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.tbNumber = new WinControls.WinTextBox(this.components);
            this.tbSaleAmount = new WinControls.WinTextBox(this.components);
            this.tbAccumulatedDepreciation = new WinControls.WinTextBox(this.components);
            this.tbAmount = new WinControls.WinTextBox(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.stbAccountAsset = new WinControls.WinButtonEdit();
            this.pictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.tbDepPercentage = new WinControls.WinTextBox(this.components);
            this.TabPagePreviousDepreciation = new DevExpress.XtraTab.XtraTabPage();
            this.dtToDateDepreciation = new WinControls.WinDateTime(this.components);
            this.gcDepreciation = new DevExpress.XtraGrid.GridControl();
            this.gvDepreciation = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.deleteDepreciation = new DevExpress.XtraEditors.SimpleButton();
            this.TabPageRecurringTask = new DevExpress.XtraTab.XtraTabPage();
            this.btnDeleteRecurringTask = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditRecurringTask = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddRecurringTask = new DevExpress.XtraEditors.SimpleButton();
            this.gcRecurringTasks = new DevExpress.XtraGrid.GridControl();
            this.gvRecurringTasks = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.TabPageLinks = new DevExpress.XtraTab.XtraTabPage();
            this.stbAccountDebit = new WinControls.WinButtonEdit();
            this.stbAccountCredit = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.TabFixedAsset)).BeginInit();
            this.TabFixedAsset.SuspendLayout();
            this.TabPageGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbParent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbSupplier.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbBranch.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbAccountAsset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).BeginInit();
            this.TabPagePreviousDepreciation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDepreciation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDepreciation)).BeginInit();
            this.TabPageRecurringTask.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcRecurringTasks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRecurringTasks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbAccountDebit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbAccountCredit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // winToolStripItm1
            // 
            this.winToolStripItm1.Location = new System.Drawing.Point(0, 0);
            this.winToolStripItm1.Name = "winToolStripItm1";
            this.winToolStripItm1.Size = new System.Drawing.Size(934, 38);
            this.winToolStripItm1.TabIndex = 0;
            this.winToolStripItm1.tb_KeyDown = null;
            this.winToolStripItm1.Text = "winToolStripItm1";
            this.winToolStripItm1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.winToolStripItm1_ItemClicked);
            // 
            // TabFixedAsset
            // 
            this.TabFixedAsset.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TabFixedAsset.Location = new System.Drawing.Point(0, 42);
            this.TabFixedAsset.Name = "TabFixedAsset";
            this.TabFixedAsset.SelectedTabPage = this.TabPageGeneral;
            this.TabFixedAsset.Size = new System.Drawing.Size(934, 373);
            this.TabFixedAsset.TabIndex = 52;
            this.TabFixedAsset.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.TabPageGeneral,
            this.TabPagePreviousDepreciation,
            this.TabPageRecurringTask,
            this.TabPageLinks});
            this.TabFixedAsset.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.TabFixedAsset_SelectedPageChanged);
            // 
            // TabPageGeneral
            // 
            this.TabPageGeneral.Controls.Add(this.stbParent);
            this.TabPageGeneral.Controls.Add(this.stbSupplier);
            this.TabPageGeneral.Controls.Add(this.panel2);
            this.TabPageGeneral.Controls.Add(this.panel1);
            this.TabPageGeneral.Controls.Add(this.tbDepPercentage);
            this.TabPageGeneral.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("TabPageGeneral.ImageOptions.Image")));
            this.TabPageGeneral.Name = "TabPageGeneral";
            this.TabPageGeneral.Size = new System.Drawing.Size(932, 329);
            this.TabPageGeneral.Text = "General";
            // 
            // stbParent
            // 
            this.stbParent.Label = "Parent";
            this.stbParent.LabelArabic = "الاصل";
            this.stbParent.Location = new System.Drawing.Point(82, 155);
            this.stbParent.Name = "stbParent";
            this.stbParent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.stbParent.Size = new System.Drawing.Size(165, 20);
            this.stbParent.TabIndex = 187;
            this.stbParent.SelectClick += new System.EventHandler(this.stbParent_SelectClick);
            // 
            // stbSupplier
            // 
            this.stbSupplier.Label = "Supplier";
            this.stbSupplier.LabelArabic = "المورد";
            this.stbSupplier.Location = new System.Drawing.Point(657, 155);
            this.stbSupplier.Name = "stbSupplier";
            this.stbSupplier.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.stbSupplier.Size = new System.Drawing.Size(165, 20);
            this.stbSupplier.TabIndex = 186;
            this.stbSupplier.SelectClick += new System.EventHandler(this.stbSupplier_SelectClick);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.stbBranch);
            this.panel2.Controls.Add(this.cbAutoCalculation);
            this.panel2.Controls.Add(this.cbIsSold);
            this.panel2.Controls.Add(this.stbDepreciationMethod);
            this.panel2.Controls.Add(this.cbType);
            this.panel2.Controls.Add(this.tbLocalName);
            this.panel2.Controls.Add(this.dtLastDepreciationDate);
            this.panel2.Controls.Add(this.dtSaleDate);
            this.panel2.Controls.Add(this.tbEnglishName);
            this.panel2.Controls.Add(this.dtPurchaseDate);
            this.panel2.Controls.Add(this.tbCode);
            this.panel2.Controls.Add(this.tbNumber);
            this.panel2.Controls.Add(this.tbSaleAmount);
            this.panel2.Controls.Add(this.tbAccumulatedDepreciation);
            this.panel2.Controls.Add(this.tbAmount);
            this.panel2.Location = new System.Drawing.Point(0, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(928, 145);
            this.panel2.TabIndex = 0;
            // 
            // stbBranch
            // 
            this.stbBranch.Label = "Branch";
            this.stbBranch.LabelArabic = "الفرع";
            this.stbBranch.Location = new System.Drawing.Point(351, 8);
            this.stbBranch.Name = "stbBranch";
            this.stbBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.stbBranch.Size = new System.Drawing.Size(164, 20);
            this.stbBranch.TabIndex = 984;
            this.stbBranch.SelectClick += new System.EventHandler(this.stbBranch_SelectClick);
            // 
            // cbAutoCalculation
            // 
            this.cbAutoCalculation.AutoSize = true;
            this.cbAutoCalculation.FromValue = 0M;
            this.cbAutoCalculation.IsLabelTop = false;
            this.cbAutoCalculation.Label = "Auto Calculation";
            this.cbAutoCalculation.LabelArabic = "اهلاك ذاتي";
            this.cbAutoCalculation.Location = new System.Drawing.Point(658, 35);
            this.cbAutoCalculation.Name = "cbAutoCalculation";
            this.cbAutoCalculation.Size = new System.Drawing.Size(15, 14);
            this.cbAutoCalculation.TabIndex = 967;
            this.cbAutoCalculation.ToValue = 0M;
            this.cbAutoCalculation.UseVisualStyleBackColor = true;
            this.cbAutoCalculation.CheckedChanged += new System.EventHandler(this.cbAutoCalculation_CheckedChanged);
            // 
            // cbIsSold
            // 
            this.cbIsSold.AutoSize = true;
            this.cbIsSold.FromValue = 0M;
            this.cbIsSold.IsLabelTop = false;
            this.cbIsSold.Label = "IsSold";
            this.cbIsSold.LabelArabic = "بيع";
            this.cbIsSold.Location = new System.Drawing.Point(657, 62);
            this.cbIsSold.Name = "cbIsSold";
            this.cbIsSold.Size = new System.Drawing.Size(15, 14);
            this.cbIsSold.TabIndex = 967;
            this.cbIsSold.ToValue = 0M;
            this.cbIsSold.UseVisualStyleBackColor = true;
            this.cbIsSold.CheckedChanged += new System.EventHandler(this.cbIsSold_CheckedChanged);
            // 
            // stbDepreciationMethod
            // 
            this.stbDepreciationMethod.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.stbDepreciationMethod.ChekForItemExists = false;
            this.stbDepreciationMethod.DisplayMember = "DisplayMember";
            this.stbDepreciationMethod.FormattingEnabled = true;
            this.stbDepreciationMethod.ItemsDataSource = null;
            this.stbDepreciationMethod.Label = "Method";
            this.stbDepreciationMethod.LabelArabic = "نوع الاهلاك";
            this.stbDepreciationMethod.Location = new System.Drawing.Point(657, 8);
            this.stbDepreciationMethod.Name = "stbDepreciationMethod";
            this.stbDepreciationMethod.ShowUnselectedItem = false;
            this.stbDepreciationMethod.Size = new System.Drawing.Size(165, 21);
            this.stbDepreciationMethod.TabIndex = 853;
            this.stbDepreciationMethod.ValueMember = "ValueMember";
            // 
            // cbType
            // 
            this.cbType.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbType.ChekForItemExists = false;
            this.cbType.DisplayMember = "DisplayMember";
            this.cbType.FormattingEnabled = true;
            this.cbType.ItemsDataSource = null;
            this.cbType.Label = "Type";
            this.cbType.LabelArabic = "النوع";
            this.cbType.Location = new System.Drawing.Point(82, 116);
            this.cbType.Name = "cbType";
            this.cbType.ShowUnselectedItem = false;
            this.cbType.Size = new System.Drawing.Size(165, 21);
            this.cbType.TabIndex = 143;
            this.cbType.ValueMember = "ValueMember";
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            // 
            // tbLocalName
            // 
            this.tbLocalName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbLocalName.DecmailRound = 2;
            this.tbLocalName.DelayedTextChangedTimeout = 0;
            this.tbLocalName.IsDecmailRound = false;
            this.tbLocalName.Label = "Local Name";
            this.tbLocalName.LabelArabic = "الاسم";
            this.tbLocalName.Location = new System.Drawing.Point(82, 62);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(165, 21);
            this.tbLocalName.TabIndex = 54;
            // 
            // dtLastDepreciationDate
            // 
            this.dtLastDepreciationDate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dtLastDepreciationDate.CustomFormat = "dd/MM/yyyy hh: mm: ss";
            this.dtLastDepreciationDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtLastDepreciationDate.IsNull = false;
            this.dtLastDepreciationDate.Label = "Last Depreciation";
            this.dtLastDepreciationDate.LabelArabic = "اخر أهلاك";
            this.dtLastDepreciationDate.Location = new System.Drawing.Point(351, 89);
            this.dtLastDepreciationDate.Name = "dtLastDepreciationDate";
            this.dtLastDepreciationDate.Size = new System.Drawing.Size(165, 21);
            this.dtLastDepreciationDate.TabIndex = 64;
            // 
            // dtSaleDate
            // 
            this.dtSaleDate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dtSaleDate.CustomFormat = "dd/MM/yyyy hh: mm: ss";
            this.dtSaleDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtSaleDate.IsNull = false;
            this.dtSaleDate.Label = "Sale Date";
            this.dtSaleDate.LabelArabic = "تاريخ المبيع";
            this.dtSaleDate.Location = new System.Drawing.Point(657, 89);
            this.dtSaleDate.Name = "dtSaleDate";
            this.dtSaleDate.Size = new System.Drawing.Size(165, 21);
            this.dtSaleDate.TabIndex = 64;
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbEnglishName.DecmailRound = 2;
            this.tbEnglishName.DelayedTextChangedTimeout = 0;
            this.tbEnglishName.IsDecmailRound = false;
            this.tbEnglishName.Label = "Eng. Name";
            this.tbEnglishName.LabelArabic = "الاسم الاجنبي";
            this.tbEnglishName.Location = new System.Drawing.Point(82, 89);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(165, 21);
            this.tbEnglishName.TabIndex = 55;
            // 
            // dtPurchaseDate
            // 
            this.dtPurchaseDate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dtPurchaseDate.CustomFormat = "dd/MM/yyyy hh: mm: ss";
            this.dtPurchaseDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPurchaseDate.IsNull = false;
            this.dtPurchaseDate.Label = "Purchase Date";
            this.dtPurchaseDate.LabelArabic = "تاريخ الشراء";
            this.dtPurchaseDate.Location = new System.Drawing.Point(351, 35);
            this.dtPurchaseDate.Name = "dtPurchaseDate";
            this.dtPurchaseDate.Size = new System.Drawing.Size(165, 21);
            this.dtPurchaseDate.TabIndex = 64;
            // 
            // tbCode
            // 
            this.tbCode.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "الكود";
            this.tbCode.Location = new System.Drawing.Point(82, 35);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(165, 21);
            this.tbCode.TabIndex = 52;
            // 
            // tbNumber
            // 
            this.tbNumber.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbNumber.DecmailRound = 2;
            this.tbNumber.DelayedTextChangedTimeout = 0;
            this.tbNumber.IsDecmailRound = false;
            this.tbNumber.Label = "Number";
            this.tbNumber.LabelArabic = "رقم";
            this.tbNumber.Location = new System.Drawing.Point(82, 8);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(165, 21);
            this.tbNumber.TabIndex = 53;
            // 
            // tbSaleAmount
            // 
            this.tbSaleAmount.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbSaleAmount.DecmailRound = 2;
            this.tbSaleAmount.DelayedTextChangedTimeout = 0;
            this.tbSaleAmount.IsDecmailRound = false;
            this.tbSaleAmount.Label = "Sale Amount";
            this.tbSaleAmount.LabelArabic = "المبيع";
            this.tbSaleAmount.Location = new System.Drawing.Point(657, 116);
            this.tbSaleAmount.Name = "tbSaleAmount";
            this.tbSaleAmount.Size = new System.Drawing.Size(165, 21);
            this.tbSaleAmount.TabIndex = 53;
            // 
            // tbAccumulatedDepreciation
            // 
            this.tbAccumulatedDepreciation.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbAccumulatedDepreciation.DecmailRound = 2;
            this.tbAccumulatedDepreciation.DelayedTextChangedTimeout = 0;
            this.tbAccumulatedDepreciation.IsDecmailRound = false;
            this.tbAccumulatedDepreciation.Label = "dep. Total";
            this.tbAccumulatedDepreciation.LabelArabic = "مجموع اهلاكات";
            this.tbAccumulatedDepreciation.Location = new System.Drawing.Point(351, 116);
            this.tbAccumulatedDepreciation.Name = "tbAccumulatedDepreciation";
            this.tbAccumulatedDepreciation.Size = new System.Drawing.Size(165, 21);
            this.tbAccumulatedDepreciation.TabIndex = 53;
            // 
            // tbAmount
            // 
            this.tbAmount.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbAmount.DecmailRound = 2;
            this.tbAmount.DelayedTextChangedTimeout = 0;
            this.tbAmount.IsDecmailRound = false;
            this.tbAmount.Label = "Amount";
            this.tbAmount.LabelArabic = "قيمة الاصل";
            this.tbAmount.Location = new System.Drawing.Point(351, 62);
            this.tbAmount.Name = "tbAmount";
            this.tbAmount.Size = new System.Drawing.Size(165, 21);
            this.tbAmount.TabIndex = 53;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.stbAccountCredit);
            this.panel1.Controls.Add(this.stbAccountDebit);
            this.panel1.Controls.Add(this.stbAccountAsset);
            this.panel1.Controls.Add(this.pictureEdit);
            this.panel1.Controls.Add(this.tbNote);
            this.panel1.Location = new System.Drawing.Point(0, 181);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(928, 141);
            this.panel1.TabIndex = 181;
            // 
            // stbAccountAsset
            // 
            this.stbAccountAsset.Label = "Ac\\Asset";
            this.stbAccountAsset.LabelArabic = "ح/الاصل";
            this.stbAccountAsset.Location = new System.Drawing.Point(95, 18);
            this.stbAccountAsset.Name = "stbAccountAsset";
            this.stbAccountAsset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.stbAccountAsset.Size = new System.Drawing.Size(152, 20);
            this.stbAccountAsset.TabIndex = 116;
            this.stbAccountAsset.SelectClick += new System.EventHandler(this.stbAccountAsset_SelectClick);
            // 
            // pictureEdit
            // 
            this.pictureEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureEdit.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEdit.Location = new System.Drawing.Point(658, 5);
            this.pictureEdit.Name = "pictureEdit";
            this.pictureEdit.Properties.AllowZoom = DevExpress.Utils.DefaultBoolean.True;
            this.pictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEdit.Size = new System.Drawing.Size(165, 129);
            this.pictureEdit.TabIndex = 56;
            this.pictureEdit.ImageChanged += new System.EventHandler(this.pictureEdit_ImageChanged);
            this.pictureEdit.DoubleClick += new System.EventHandler(this.pictureEdit_DoubleClick);
            // 
            // tbNote
            // 
            this.tbNote.AllowDrop = true;
            this.tbNote.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbNote.DecmailRound = 2;
            this.tbNote.DelayedTextChangedTimeout = 0;
            this.tbNote.IsDecmailRound = false;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "البيان";
            this.tbNote.Location = new System.Drawing.Point(351, 4);
            this.tbNote.Multiline = true;
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(164, 128);
            this.tbNote.TabIndex = 53;
            // 
            // tbDepPercentage
            // 
            this.tbDepPercentage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbDepPercentage.DecmailRound = 2;
            this.tbDepPercentage.DelayedTextChangedTimeout = 0;
            this.tbDepPercentage.IsDecmailRound = false;
            this.tbDepPercentage.Label = "Dep Percentage";
            this.tbDepPercentage.LabelArabic = "نسبة الاهلاك";
            this.tbDepPercentage.Location = new System.Drawing.Point(350, 155);
            this.tbDepPercentage.Name = "tbDepPercentage";
            this.tbDepPercentage.Size = new System.Drawing.Size(165, 21);
            this.tbDepPercentage.TabIndex = 54;
            // 
            // TabPagePreviousDepreciation
            // 
            this.TabPagePreviousDepreciation.Controls.Add(this.dtToDateDepreciation);
            this.TabPagePreviousDepreciation.Controls.Add(this.gcDepreciation);
            this.TabPagePreviousDepreciation.Controls.Add(this.deleteDepreciation);
            this.TabPagePreviousDepreciation.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("TabPagePreviousDepreciation.ImageOptions.Image")));
            this.TabPagePreviousDepreciation.Name = "TabPagePreviousDepreciation";
            this.TabPagePreviousDepreciation.Size = new System.Drawing.Size(932, 329);
            this.TabPagePreviousDepreciation.Text = "Previous Depreciation";
            // 
            // dtToDateDepreciation
            // 
            this.dtToDateDepreciation.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtToDateDepreciation.IsNull = false;
            this.dtToDateDepreciation.Label = "to Date";
            this.dtToDateDepreciation.LabelArabic = "الى تاريخ";
            this.dtToDateDepreciation.Location = new System.Drawing.Point(359, 9);
            this.dtToDateDepreciation.Name = "dtToDateDepreciation";
            this.dtToDateDepreciation.Size = new System.Drawing.Size(126, 21);
            this.dtToDateDepreciation.TabIndex = 6;
            this.dtToDateDepreciation.ValueChanged += new System.EventHandler(this.dtToDateDepreciation_ValueChanged);
            // 
            // gcDepreciation
            // 
            this.gcDepreciation.Location = new System.Drawing.Point(-1, 45);
            this.gcDepreciation.MainView = this.gvDepreciation;
            this.gcDepreciation.Name = "gcDepreciation";
            this.gcDepreciation.Size = new System.Drawing.Size(896, 273);
            this.gcDepreciation.TabIndex = 5;
            this.gcDepreciation.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDepreciation});
            // 
            // gvDepreciation
            // 
            this.gvDepreciation.GridControl = this.gcDepreciation;
            this.gvDepreciation.Name = "gvDepreciation";
            this.gvDepreciation.CustomDrawRowFooterCell += new DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventHandler(this.gvDepreciation_CustomDrawRowFooterCell);
            this.gvDepreciation.CustomDrawFooterCell += new DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventHandler(this.gvDepreciation_CustomDrawFooterCell);
            this.gvDepreciation.DoubleClick += new System.EventHandler(this.gvDepreciation_DoubleClick);
            // 
            // deleteDepreciation
            // 
            this.deleteDepreciation.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("deleteDepreciation.ImageOptions.Image")));
            this.deleteDepreciation.Location = new System.Drawing.Point(6, 4);
            this.deleteDepreciation.Name = "deleteDepreciation";
            this.deleteDepreciation.Size = new System.Drawing.Size(38, 35);
            this.deleteDepreciation.TabIndex = 2;
            this.deleteDepreciation.Click += new System.EventHandler(this.deleteDepreciation_Click);
            // 
            // TabPageRecurringTask
            // 
            this.TabPageRecurringTask.Controls.Add(this.btnDeleteRecurringTask);
            this.TabPageRecurringTask.Controls.Add(this.btnEditRecurringTask);
            this.TabPageRecurringTask.Controls.Add(this.btnAddRecurringTask);
            this.TabPageRecurringTask.Controls.Add(this.gcRecurringTasks);
            this.TabPageRecurringTask.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("TabPageRecurringTask.ImageOptions.Image")));
            this.TabPageRecurringTask.Name = "TabPageRecurringTask";
            this.TabPageRecurringTask.Size = new System.Drawing.Size(932, 329);
            this.TabPageRecurringTask.Text = "Recurring Tasks";
            // 
            // btnDeleteRecurringTask
            // 
            this.btnDeleteRecurringTask.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteRecurringTask.ImageOptions.Image")));
            this.btnDeleteRecurringTask.Location = new System.Drawing.Point(93, 4);
            this.btnDeleteRecurringTask.Name = "btnDeleteRecurringTask";
            this.btnDeleteRecurringTask.Size = new System.Drawing.Size(38, 35);
            this.btnDeleteRecurringTask.TabIndex = 2;
            this.btnDeleteRecurringTask.Click += new System.EventHandler(this.btnDeleteRecurringTask_Click);
            // 
            // btnEditRecurringTask
            // 
            this.btnEditRecurringTask.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnEditRecurringTask.ImageOptions.Image")));
            this.btnEditRecurringTask.Location = new System.Drawing.Point(49, 4);
            this.btnEditRecurringTask.Name = "btnEditRecurringTask";
            this.btnEditRecurringTask.Size = new System.Drawing.Size(38, 35);
            this.btnEditRecurringTask.TabIndex = 3;
            this.btnEditRecurringTask.Click += new System.EventHandler(this.btnEditRecurringTask_Click);
            // 
            // btnAddRecurringTask
            // 
            this.btnAddRecurringTask.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddRecurringTask.ImageOptions.Image")));
            this.btnAddRecurringTask.Location = new System.Drawing.Point(5, 4);
            this.btnAddRecurringTask.Name = "btnAddRecurringTask";
            this.btnAddRecurringTask.Size = new System.Drawing.Size(38, 35);
            this.btnAddRecurringTask.TabIndex = 4;
            this.btnAddRecurringTask.Click += new System.EventHandler(this.btnAddRecurringTask_Click);
            // 
            // gcRecurringTasks
            // 
            this.gcRecurringTasks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcRecurringTasks.Location = new System.Drawing.Point(3, 45);
            this.gcRecurringTasks.MainView = this.gvRecurringTasks;
            this.gcRecurringTasks.Name = "gcRecurringTasks";
            this.gcRecurringTasks.Size = new System.Drawing.Size(892, 270);
            this.gcRecurringTasks.TabIndex = 1;
            this.gcRecurringTasks.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRecurringTasks});
            // 
            // gvRecurringTasks
            // 
            this.gvRecurringTasks.GridControl = this.gcRecurringTasks;
            this.gvRecurringTasks.Name = "gvRecurringTasks";
            // 
            // TabPageLinks
            // 
            this.TabPageLinks.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("TabPageLinks.ImageOptions.Image")));
            this.TabPageLinks.Name = "TabPageLinks";
            this.TabPageLinks.Size = new System.Drawing.Size(932, 329);
            this.TabPageLinks.Text = "Attachments";
            // 
            // stbAccountDebit
            // 
            this.stbAccountDebit.Label = "Ac\\Debit (depreciation)";
            this.stbAccountDebit.LabelArabic = "ح/مدين (اهلاك)";
            this.stbAccountDebit.Location = new System.Drawing.Point(95, 48);
            this.stbAccountDebit.Name = "stbAccountDebit";
            this.stbAccountDebit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbAccountDebit.Size = new System.Drawing.Size(152, 20);
            this.stbAccountDebit.TabIndex = 123;
            this.stbAccountDebit.SelectClick += new System.EventHandler(this.stbAccountDebit_SelectClick);
            // 
            // stbAccountCredit
            // 
            this.stbAccountCredit.Label = "Ac\\Credit (accumulated dep. )";
            this.stbAccountCredit.LabelArabic = "ح/دائن (مجمع الاهلاك)";
            this.stbAccountCredit.Location = new System.Drawing.Point(95, 82);
            this.stbAccountCredit.Name = "stbAccountCredit";
            this.stbAccountCredit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbAccountCredit.Size = new System.Drawing.Size(152, 20);
            this.stbAccountCredit.TabIndex = 125;
            this.stbAccountCredit.SelectClick += new System.EventHandler(this.stbAccountCredit_SelectClick);
            // 
            // frmFixedAsset
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(934, 426);
            this.Controls.Add(this.TabFixedAsset);
            this.Controls.Add(this.winToolStripItm1);
            this.Name = "frmFixedAsset";
            this.Text = "Fixed Asset";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFixedAsset_FormClosing);
            this.Load += new System.EventHandler(this.frmFixedAsset_Load);
            ((System.ComponentModel.ISupportInitialize)(this.TabFixedAsset)).EndInit();
            this.TabFixedAsset.ResumeLayout(false);
            this.TabPageGeneral.ResumeLayout(false);
            this.TabPageGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbParent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbSupplier.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbBranch.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbAccountAsset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).EndInit();
            this.TabPagePreviousDepreciation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcDepreciation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDepreciation)).EndInit();
            this.TabPageRecurringTask.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcRecurringTasks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRecurringTasks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbAccountDebit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbAccountCredit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
