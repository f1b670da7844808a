/*
 * Edits a single employee record in a tabbed window: personal, contact and bank fields, skills,
 * documents, attachments, salary elements, once-off items and vacation orders. On Load the form
 * defines the grid columns. beginEdit then fetches or creates the employee held in _employee and
 * copies every field into the controls and every list into a grid, after which summaries, tab
 * captions and extra toolbar buttons are set up. Toolbar clicks route through
 * tsEmployeeItem_ItemClicked: save runs EndEdit, which copies the controls back, persists through
 * _fdm and reloads, while navigation and card import replace _employee and call beginEdit again.
 * _employeeId, set by ShowEmployeeForm before the form opens, decides whether beginEdit loads an
 * existing employee or starts a new one, and the static Department presets a new one's department
 * until the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AppServer.BaseForm;
using AppServer.Commons;
using AppServer.Commons.Documents;
using AppServer.Commons.Messages;
using AppServer.XtraGrid;
using Data;
using Data.CommonMethods;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.HR;
using Data.VO.HR.HRCommon;
using Data.VO.HR.Salary;
using FDM.HR;
using Data.VO.UserAccess;
using AppServer.AppCode;
using DevExpress.XtraTab;
using HRApp.Common;
using WinControls;

namespace HRApp
{
    /// <summary>
    /// Derives from AppFormBase, which supplies the OpenForm and ShowFormDialog helpers and the
    /// currentObj field used below. The form holds one EmployeeVO at a time and rebinds every
    /// control from it whenever that object is replaced.
    /// </summary>
    public class frmEmployeeItem : AppServer.BaseForm.AppFormBase
    {
        /// <summary>
        /// Every load, save, delete, lookup and conversion in the form goes through this single
        /// instance.
        /// </summary>
        private EmployeeFDM _fdm = new EmployeeFDM();
        /// <summary>
        /// The record on screen. It is null before the first beginEdit and briefly after a new
        /// record is saved; beginEdit fills it in either case.
        /// </summary>
        private EmployeeVO _employee;
        /// <summary>
        /// Holds the text returned by the last Persist call. EndEdit shows it after saving, and the
        /// delete branch shows whatever it holds at that moment.
        /// </summary>
        private String msg = "";
        /// <summary>
        /// Attachment list control. tabsLoading adds it to the links tab, and each beginEdit points
        /// it at the current employee through OwnerId before refreshing it.
        /// </summary>
        private AppServer.Commons.ucLinks _links = new AppServer.Commons.ucLinks();
        /// <summary>
        /// Static, so it is shared by every instance of the form. beginEdit copies it onto a newly
        /// created employee, and FormClosed resets it to null so the preset does not reach the next
        /// form opened.
        /// </summary>
        public static HRDictionaryVO Department;

        /// <summary>
        /// Group sum of Amount for the once-off grid, added to gvOnceOff once in
        /// OnceOffInitSummaries.
        /// </summary>
        DevExpress.XtraGrid.GridGroupSummaryItem onceOffAmountSum = new DevExpress.XtraGrid.GridGroupSummaryItem();

        /// <summary>
        /// Group sum of Amount for the salary element grid, added to gvSalaryElementIndex once in
        /// InitSummaries.
        /// </summary>
        DevExpress.XtraGrid.GridGroupSummaryItem AmountSum = new DevExpress.XtraGrid.GridGroupSummaryItem();

        /// <summary>
        /// new Guid() equals Guid.Empty, which beginEdit reads as "create a new employee".
        /// ShowEmployeeForm sets it for an existing one, and EndEdit resets it after a new record
        /// is saved.
        /// </summary>
        Guid _employeeId = new Guid();

        /// <summary>
        /// Designer component container, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private WinControls.WinTextBox tbEmployeeID;
        private WinControls.WinTextBox tbNumber;
        private WinControls.WinTextBox tbCode;
        private WinControls.WinComboBox cbMaritalStatus;
        private WinControls.WinToolStripItm tsEmployeeItem;
        private DevExpress.XtraEditors.SimpleButton btnSalaryElementAdd;
        private System.Windows.Forms.GroupBox groupBoxAddress;
        private WinControls.WinTextBox tbWorkAdrees;
        private WinControls.WinTextBox tbWebSite;
        private WinControls.WinTextBox tbFax;
        private WinControls.WinTextBox tbEmail;
        private WinControls.WinTextBox tbLandPhone;
        private WinControls.WinTextBox tbHomeAdrees;
        private WinControls.WinTextBox tbPostCode;
        private WinControls.WinTextBox tbCellPhone;
        private DevExpress.XtraEditors.PictureEdit pictureEdit;
        private WinControls.WinTextBox tbEnglishName;
        private WinControls.WinTextBox tbLocalName;
        private WinControls.WinTextBox tbAge;
        private WinControls.WinComboBox cbGender;
        private WinControls.WinTextBox tbBasicSalary;
        private System.Windows.Forms.GroupBox groupBoxSkills;
        private DevExpress.XtraGrid.GridControl gcSkills;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSkills;
        private DevExpress.XtraEditors.SimpleButton btnDeleteSkills;
        private DevExpress.XtraEditors.SimpleButton btnAddSkills;
        private DevExpress.XtraGrid.GridControl gcOnceOff;
        private DevExpress.XtraGrid.Views.Grid.GridView gvOnceOff;
        private WinControls.WinTextBox tbTotalDeduction;
        private WinControls.WinTextBox tbSalaryTotal;
        private WinControls.WinTextBox tbTotalAllowance;
        private DevExpress.XtraGrid.GridControl gcSalaryElementIndex;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSalaryElementIndex;
        private DevExpress.XtraGrid.GridControl gcDocument;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDocument;
        private DevExpress.XtraEditors.SimpleButton btnDeleteDocument;
        private DevExpress.XtraEditors.SimpleButton btnAddDocument;
        private DevExpress.XtraEditors.SimpleButton btnEditDocument;
        private System.Windows.Forms.GroupBox groupBoxBank;
        private WinControls.WinTextBox tbIBAN;
        private WinControls.WinTextBox tbBankAccountNumber;
        private System.Windows.Forms.GroupBox gbInfor;
        private DevExpress.XtraTab.XtraTabControl tabControl_Employee;
        private DevExpress.XtraTab.XtraTabPage tabPageInfo;
        private DevExpress.XtraTab.XtraTabPage tabPageEmployeeDevelopment;
        private DevExpress.XtraTab.XtraTabPage tabPageSalaryElement;
        private DevExpress.XtraTab.XtraTabPage tabPageOnceOff;
        private DevExpress.XtraTab.XtraTabPage tabPageLinks;
        private DevExpress.XtraTab.XtraTabPage tabPageDocuments;
        private DevExpress.XtraTab.XtraTabPage tabOnceOffCalc;
        private DevExpress.XtraGrid.GridControl gcOnceOffCalculationEmployee;
        private DevExpress.XtraGrid.Views.Grid.GridView gvOnceOffCalculationEmployee;
        private DevExpress.XtraTab.XtraTabPage tabVactionOrders;
        private DevExpress.XtraGrid.GridControl gcVacationOrders;
        private DevExpress.XtraGrid.Views.Grid.GridView gvVacationOrders;
        private WinControls.WinLookUpEdit cbClassification;
        private WinControls.WinTextBox tbWorkingDays_Words;
        private WinControls.WinTextBox tbSurName;
        private WinControls.DevExpressControls.DevDateEdit dtDateOfBirth;
        private WinControls.DevExpressControls.DevDateEdit dtJoiningDate;
        private WinControls.DevExpressControls.DevDateEdit dtServiceEndDate;
        private WinControls.DevExpressControls.DevDateEdit dtIDExpiry;
        private WinControls.WinButtonEdit stbDepartment;
        private WinControls.WinButtonEdit stbProfession;
        private WinControls.WinButtonEdit stbNationality;
        private WinControls.WinButtonEdit stbBranch;
        private WinControls.WinButtonEdit stbBank;
        private WinControls.WinButtonEdit stbAccruedSalaryAccount;
        private WinControls.WinTextBox tbNote;

        /// <summary>
        /// Only builds the controls; no data is read until the Load event.
        /// </summary>
        public frmEmployeeItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the setup in a fixed order. Column definitions come first because InitSummaries and
        /// OnceOffInitSummaries look columns up by field name. beginEdit must precede tabsLoading,
        /// which reads _employee.Id.
        /// </summary>
        private void frmEmployeeItem_Load(object sender, EventArgs e)
        {
            try
            {
                createSalaryElementGrid();
                createSalaryOnceOffGrid();
                createVacationOrdersGrid();
                // The shared helper defines the columns of the once-off calculation view, which is
                // passed by ref.
                HRHelper.CrateGrid_OnceOffCalculationEmployee(ref gvOnceOffCalculationEmployee);
                createSkillsGrid();
                createDocumentGrid();
                // Loads or creates the employee and binds all grids before summaries and grouping
                // are applied.
                beginEdit();
                InitSummaries();
                OnceOffInitSummaries();
                tabsLoading();
                tsItems();
            }
            catch (Exception ex)
            {
                // Any failure during setup is reported here. The steps after the failing one do
                // not run.
                AppHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Adds the card reader button at toolbar position 2. Its Name "btnCardReader" is the key
        /// that tsEmployeeItem_ItemClicked switches on, so both strings must stay in step.
        /// </summary>
        private void tsItems()
        {
            ToolStripButton tsbut = new ToolStripButton();
            tsbut.Text = "Card Reader";
            // Right-to-left layouts get the localized caption; the button name stays the same.
            if (this.RightToLeft == RightToLeft.Yes)
            {
                tsbut.Text = "قراءة البطاقة";
            }
            tsbut.Name = "btnCardReader";

            tsbut.TextImageRelation = TextImageRelation.ImageAboveText;
            tsbut.ImageTransparentColor = Color.Magenta;

            tsbut.Image = AppServer.Properties.Resources.Tag_32x32;

            // Insert at index 2 requires the toolbar to hold at least two items already, otherwise
            // it throws and Load reports the exception.
            tsEmployeeItem.Items.Insert(2, tsbut);

            tsEmployeeItem.AddToolStripWhatsapp();
        }

        /// <summary>
        /// Localizes tab captions for right-to-left mode, hosts the attachment control on the links
        /// tab, and hides the tabs listed for the current user on this form.
        /// </summary>
        private void tabsLoading()
        {
            if (AppHelper.RightToLeft)
            {
                tabPageInfo.Text = "عام";
                tabPageOnceOff.Text = "البدلات/الحسومات الانية";
                tabPageSalaryElement.Text = "البدلات/الحسومات";
                tabPageLinks.Text = "ملفات";
                tabPageDocuments.Text = "وثائق";
                tabPageEmployeeDevelopment.Text = "المهارات";
                tabVactionOrders.Text = "أوامر الاجازات";
            }

            _links.Dock = DockStyle.Fill;
            tabPageLinks.Controls.Add(_links);

            // OwnerId must be set before the refresh so the grid lists this employee's
            // attachments; beginEdit repeats both steps each time the employee changes.
            _links.OwnerId = _employee.Id;
            _links.refresgLinksGrid();

            // Each returned row names one tab that this user must not see on a form with this
            // Name.
            IList<UserFormTabVO> UserFormTabVOs = _fdm.GetUserFormTab(this.Name, AppHelper.CurrentUser.Id);

            foreach (UserFormTabVO userFormTab in UserFormTabVOs)
            {
                // Single requires exactly one page whose Name equals TabId. A missing or
                // duplicated name throws, and the remaining rows are not processed.
                XtraTabPage tb = tabControl_Employee.TabPages.Single(o => o.Name == userFormTab.FormTabItem.TabId);
                tb.PageVisible = false;
            }
        }

        /// <summary>
        /// Defines the skills grid. Code and name come from the linked Skill and are locked, while
        /// experience years and note are editable in place. Edits go straight into the
        /// EmployeeSkillVO objects in _employee.Skills, which beginEdit binds as the data source.
        /// </summary>
        private void createSkillsGrid()
        {
            DevExpress.XtraGrid.Columns.GridColumn col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = 1;
            // The dotted field name binds through the item's Skill property to that object's Code.
            col.Name = "Skill.Code";
            col.FieldName = "Skill.Code";
            col.OptionsColumn.AllowEdit = false;
            gvSkills.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = 2;
            col.Name = "Skill.Name";
            col.FieldName = "Skill.Name";
            col.OptionsColumn.AllowEdit = false;
            gvSkills.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = 3;
            col.Name = "ExperienceYears";
            col.FieldName = "ExperienceYears";
            col.OptionsColumn.AllowEdit = true;
            gvSkills.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = 4;
            col.Name = "Note";
            col.FieldName = "Note";
            col.OptionsColumn.AllowEdit = true;
            col.Caption = HelperName.Note;
            gvSkills.Columns.Add(col);

            // In right-to-left mode the captions are replaced; the Note column keeps its
            // HelperName caption in both modes.
            if (AppHelper.RightToLeft)
            {
                gvSkills.Columns["Skill.Code"].Caption = "كود";
                gvSkills.Columns["Skill.Name"].Caption = "الاسم";
                gvSkills.Columns["ExperienceYears"].Caption = "سنوات الخبرة";
            }

            // View-level editing must be on for the per-column AllowEdit settings above to take
            // effect.
            this.gvSkills.OptionsBehavior.Editable = true;

            this.gvSkills.OptionsView.ShowGroupPanel = false;
        }

        private void createDocumentGrid()
        {
            GridHelper.CreateDocumentGrid(gvDocument);
        }

        /// <summary>
        /// Defines the read-only once-off grid. VisibleIndex++ numbers the six columns 1 to 6 in
        /// the order they are added, so reordering the blocks reorders the columns.
        /// </summary>
        private void createSalaryOnceOffGrid()
        {
            int VisibleIndex = 1;
            DevExpress.XtraGrid.Columns.GridColumn col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = VisibleIndex++;
            col.Name = "Amount";
            col.FieldName = "Amount";
            // Amount uses the shared display-format extension also applied to the vacation grid's
            // numeric columns.
            col.AddDisplayFormat_HideZeroShowNegative();
            gvOnceOff.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = VisibleIndex++;
            col.Name = "SalaryOnceOff.KindDescription";
            col.FieldName = "SalaryOnceOff.KindDescription";
            gvOnceOff.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = VisibleIndex++;
            col.Name = "Element.Name";
            col.FieldName = "Element.Name";
            gvOnceOff.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = VisibleIndex++;
            col.Name = "SalaryOnceOff.Code";
            col.FieldName = "SalaryOnceOff.Code";
            gvOnceOff.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = VisibleIndex++;
            col.Name = "SalaryOnceOff.EffectiveDate";
            col.FieldName = "SalaryOnceOff.EffectiveDate";
            col.Caption = HelperName.EffectiveDate;
            gvOnceOff.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = VisibleIndex++;
            col.Name = "IsCalculated";
            col.FieldName = "IsCalculated";
            col.Caption = HelperName.IsCalculated;
            gvOnceOff.Columns.Add(col);

            // Only four columns get right-to-left captions; EffectiveDate and IsCalculated keep
            // their HelperName captions.
            if (AppHelper.RightToLeft)
            {
                gvOnceOff.Columns["Amount"].Caption = "المبلغ";
                gvOnceOff.Columns["Element.Name"].Caption = "الاسم";
                gvOnceOff.Columns["SalaryOnceOff.KindDescription"].Caption = "النوع";
                gvOnceOff.Columns["SalaryOnceOff.Code"].Caption = "كود";
            }

            // Editing is blocked both on the whole view and, through the helper, on each column.
            this.gvOnceOff.OptionsBehavior.Editable = false;
            GridHelper.SetColumnsReadOnly(gvOnceOff);
        }

        /// <summary>
        /// Defines the read-only vacation orders grid: a count footer on Code, per-group and footer
        /// sums on VacationDays, Balance and Remaining, and grouping by vacation name. As in the
        /// once-off grid, columns take visible positions 1 to 11 in the order they are added.
        /// </summary>
        private void createVacationOrdersGrid()
        {
            int VisibleIndex = 1;
            DevExpress.XtraGrid.Columns.GridColumn gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn.VisibleIndex = VisibleIndex++;
            gridColumn.Name = "Code";
            gridColumn.FieldName = "Code";
            gridColumn.Caption = HelperName.Code;
            // The summary helpers take the view by ref and are called before the column is added
            // to that view.
            gridColumn.AddFooterSummary(DevExpress.Data.SummaryItemType.Count, ref gvVacationOrders);
            gvVacationOrders.Columns.Add(gridColumn);

            gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn.VisibleIndex = VisibleIndex++;
            gridColumn.Name = "Number";
            gridColumn.FieldName = "Number";
            gridColumn.Caption = HelperName.Number;
            gvVacationOrders.Columns.Add(gridColumn);

            gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn.VisibleIndex = VisibleIndex++;
            gridColumn.Name = "OrderDate";
            gridColumn.FieldName = "OrderDate";
            gridColumn.Caption = HelperName.OrderDate;
            gridColumn.AddDateFormat();
            gvVacationOrders.Columns.Add(gridColumn);

            gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn.VisibleIndex = VisibleIndex++;
            gridColumn.Name = "FromDate";
            gridColumn.FieldName = "FromDate";
            gridColumn.Caption = HelperName.FromDate;
            gridColumn.AddDateFormat();
            gvVacationOrders.Columns.Add(gridColumn);

            gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn.VisibleIndex = VisibleIndex++;
            gridColumn.Name = "ToDate";
            gridColumn.FieldName = "ToDate";
            gridColumn.Caption = HelperName.ToDate;
            gridColumn.AddDateFormat();
            gvVacationOrders.Columns.Add(gridColumn);

            gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn.VisibleIndex = VisibleIndex++;
            gridColumn.Name = "Note";
            gridColumn.FieldName = "Note";
            gridColumn.Caption = HelperName.Note;
            gvVacationOrders.Columns.Add(gridColumn);

            gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn.VisibleIndex = VisibleIndex++;
            gridColumn.Name = "VacationDays";
            gridColumn.FieldName = "VacationDays";
            gridColumn.Caption = HelperName.Days;
            gridColumn.AddDisplayFormat_ShowZeroShowNegative();
            gridColumn.AddGroupSummary(DevExpress.Data.SummaryItemType.Sum, ref gvVacationOrders);
            gridColumn.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum, ref gvVacationOrders);
            gvVacationOrders.Columns.Add(gridColumn);

            gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn.VisibleIndex = VisibleIndex++;
            gridColumn.Name = "Balance";
            gridColumn.FieldName = "Balance";
            gridColumn.Caption = HelperName.BalanceCaption;
            gridColumn.AddDisplayFormat_ShowZeroShowNegative();
            gridColumn.AddGroupSummary(DevExpress.Data.SummaryItemType.Sum, ref gvVacationOrders);
            gridColumn.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum, ref gvVacationOrders);
            gvVacationOrders.Columns.Add(gridColumn);

            gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn.VisibleIndex = VisibleIndex++;
            gridColumn.Name = "Remaining";
            gridColumn.FieldName = "Remaining";
            gridColumn.Caption = HelperName.RemainingBalance;
            gridColumn.AddDisplayFormat_ShowZeroShowNegative();
            gridColumn.AddGroupSummary(DevExpress.Data.SummaryItemType.Sum, ref gvVacationOrders);
            gridColumn.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum, ref gvVacationOrders);
            gvVacationOrders.Columns.Add(gridColumn);

            gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn.VisibleIndex = VisibleIndex++;
            gridColumn.Name = "Vacation.Code";
            gridColumn.FieldName = "Vacation.Code";
            gridColumn.Caption = HelperName.VacationCode;
            gvVacationOrders.Columns.Add(gridColumn);

            gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn.VisibleIndex = VisibleIndex++;
            gridColumn.Name = "Vacation.Name";
            gridColumn.FieldName = "Vacation.Name";
            gridColumn.Caption = HelperName.Vacation;
            gvVacationOrders.Columns.Add(gridColumn);

            // The Vacation.Name column can only be looked up after it has been added. GroupIndex 0
            // makes it the sole grouping level, so the Sum summaries give one total per vacation.
            gvVacationOrders.Columns["Vacation.Name"].GroupIndex = 0;

            this.gvVacationOrders.OptionsBehavior.Editable = false;
            GridHelper.SetColumnsReadOnly(gvVacationOrders);
        }

        /// <summary>
        /// Groups once-off rows by kind and shows each group's Amount total under the Amount
        /// column. For example, AppHelper.Fraction of 2 yields the format "{0:n2}", so a group
        /// total of 1234.5 is displayed with two decimals and digit grouping, as in 1,234.50 under
        /// an English culture.
        /// </summary>
        private void OnceOffInitSummaries()
        {
            this.gvOnceOff.Columns["SalaryOnceOff.KindDescription"].GroupIndex = 0;

            onceOffAmountSum.FieldName = "Amount";
            onceOffAmountSum.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            onceOffAmountSum.DisplayFormat = "{0:n" + AppHelper.Fraction.ToString() + "}";
            onceOffAmountSum.ShowInGroupColumnFooter = gvOnceOff.Columns["Amount"];
            this.gvOnceOff.GroupSummary.Add(onceOffAmountSum);
        }

        /// <summary>
        /// Defines the salary element grid. Code and ElementDate are hidden columns; the group row
        /// drawn in gvSalaryElementIndex_CustomDrawGroupRow shows the parent salary element's code
        /// and date instead.
        /// </summary>
        private void createSalaryElementGrid()
        {
            DevExpress.XtraGrid.Columns.GridColumn col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = 1;
            col.Name = "Code";
            col.FieldName = "Code";
            col.Visible = false;
            gvSalaryElementIndex.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = 2;
            col.Name = "ElementDate";
            col.FieldName = "ElementDate";
            col.Visible = false;
            gvSalaryElementIndex.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = 2;
            col.Name = "Amount";
            col.FieldName = "Amount";
            gvSalaryElementIndex.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = 5;
            col.Name = "Element.Name";
            col.FieldName = "Element.Name";
            gvSalaryElementIndex.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = 6;
            col.Name = "ElementKindDescription";
            col.FieldName = "ElementKindDescription";
            gvSalaryElementIndex.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = 7;
            col.Name = "Note";
            col.FieldName = "Note";
            col.OptionsColumn.AllowEdit = false;
            gvSalaryElementIndex.Columns.Add(col);

            // Captions are set here in both directions, unlike the other grids, which rely on
            // defaults or HelperName outside right-to-left mode.
            if (!AppHelper.RightToLeft)
            {
                gvSalaryElementIndex.Columns["Code"].Caption = "Code";
                gvSalaryElementIndex.Columns["ElementDate"].Caption = "Date";
                gvSalaryElementIndex.Columns["Element.Name"].Caption = "Name";
                gvSalaryElementIndex.Columns["Note"].Caption = "Note";
                gvSalaryElementIndex.Columns["Amount"].Caption = "Amount";
                gvSalaryElementIndex.Columns["ElementKindDescription"].Caption = "Kind";
            }
            else
            {
                gvSalaryElementIndex.Columns["Code"].Caption = "كود";
                gvSalaryElementIndex.Columns["ElementDate"].Caption = "التاريخ";
                gvSalaryElementIndex.Columns["Element.Name"].Caption = "الاسم";
                gvSalaryElementIndex.Columns["Note"].Caption = "البيان";
                gvSalaryElementIndex.Columns["Amount"].Caption = "المبلغ";
                gvSalaryElementIndex.Columns["ElementKindDescription"].Caption = "النوع";
            }

            this.gvSalaryElementIndex.OptionsBehavior.Editable = false;

            // Amount is formatted numerically with the application's fraction-digit format string.
            gvSalaryElementIndex.Columns["Amount"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvSalaryElementIndex.Columns["Amount"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;
        }

        /// <summary>
        /// Init GridView Summaries
        /// </summary>
        private void InitSummaries()
        {
            // Grouping by ElementKindDescription splits rows into allowance and deduction groups,
            // each with its own Amount sum. ShowFooter makes the group footers visible, and
            // ExpandAllGroups opens the groups already bound by beginEdit.
            gvSalaryElementIndex.Columns["ElementKindDescription"].GroupIndex = 0;
            this.gvSalaryElementIndex.OptionsView.ShowFooter = true;
            this.gvSalaryElementIndex.ExpandAllGroups();

            AmountSum.FieldName = "Amount";
            AmountSum.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            // The summary format comes from AppHelper rather than being built from Fraction as in
            // the once-off grid.
            AmountSum.DisplayFormat = AppHelper.FractionGridSummary;
            AmountSum.ShowInGroupColumnFooter = gvSalaryElementIndex.Columns["Amount"];
            this.gvSalaryElementIndex.GroupSummary.Add(AmountSum);
        }

        /// <summary>
        /// Rewrites each group row's text as kind / code / date, taken from a salary element item
        /// whose kind description equals the group's value.
        /// </summary>
        private void gvSalaryElementIndex_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            // With no salary elements the grid keeps its default group text and the lookup below
            // is skipped.
            if (_employee.SalaryElements == null || _employee.SalaryElements.Count == 0)
                return;

            // The data source is the same list as _employee.SalaryElements. First returns the
            // earliest item of that kind, so with several items per kind only that item's
            // SalaryElement supplies the code and date.
            SalaryElementItemVO ee = ((IList<SalaryElementItemVO>)gcSalaryElementIndex.DataSource).First(o => o.ElementKindDescription == ((DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo)e.Info).EditValue);

            if (AppServer.AppCode.AppHelper.RightToLeft)
            {
                (e.Info as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo).GroupText = " " +
                                                ee.ElementKindDescription +
                                                " / كود : " +
                                                ee.SalaryElement.Code +
                                                " /  تاريخ: " +
                                                ee.SalaryElement.ElementDate.ToShortDateString();
            }
            else
            {
                (e.Info as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo).GroupText = " " +
                                ee.ElementKindDescription +
                                " / Code: " +
                                ee.SalaryElement.Code +
                                " /  Date: " +
                                ee.SalaryElement.ElementDate.ToShortDateString();
            }
        }

        /// <summary>
        /// Asks _fdm to fill the employee from the ID card reader and redisplays the object it
        /// returns. beginEdit skips its load step because _employee is not null. If the call
        /// throws, _employee is left unchanged and the error is shown.
        /// </summary>
        private void importDataFromCard()
        {
            try
            {
                this._employee = _fdm.GetDataFromIdReader(_employee);

                beginEdit();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Dispatches on the clicked item's Name, so built-in buttons and those added in tsItems
        /// must use these exact names.
        /// </summary>
        private void tsEmployeeItem_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;

                case "btnCardReader":
                    importDataFromCard();
                    break;

                case "btnSave":
                    EndEdit();
                    break;

                case "btnDelete":
                    try
                    {
                        // With no employee loaded, the delete click does nothing.
                        if (_employee == null)
                            break;

                        _fdm.Delete(_employee);
                        // Shows the text left in msg by the last save, which is empty if nothing
                        // was saved in this window.
                        AppHelper.ShowMessage(this, msg);
                        this.Close();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;

                case "btnPrint":
                    // Printing only hands the current employee to the inherited currentObj; no
                    // other work happens in this branch.
                    currentObj = _employee;
                    break;

                // Steps back by Number: 5 gives 4, and 1 stays at 1, so the first record reloads
                // itself. With no employee loaded it requests number 1.
                case "btnPrevious":

                    int e_number = 1;
                    if (_employee != null)
                    {
                        if (_employee.Number != 1)
                            e_number = _employee.Number - 1;
                    }
                    // If the lookup returns null, beginEdit falls back to _employeeId: a blank new
                    // record when that is empty, otherwise the employee the form was opened with.
                    _employee = _fdm.GetEmployeeByNumber(e_number);
                    beginEdit();
                    break;

                case "btnNext":
                    // Steps forward by Number: 7 gives 8. An unsaved record with Number 0, or no
                    // record at all, requests number 1.
                    int e_number2 = 1;
                    if (_employee != null)
                    {
                        if (_employee.Number != 0)
                            e_number2 = _employee.Number + 1;
                        else
                            e_number2 = 1;
                    }

                    _employee = _fdm.GetEmployeeByNumber(e_number2);
                    beginEdit();
                    break;

                case "btnFirst":
                    _employee = _fdm.GetEmployeeFirst();
                    beginEdit();
                    break;

                case "btnLast":
                    _employee = _fdm.GetEmployeeLast();
                    beginEdit();
                    break;

                case "btnWhatsapp":
                    frmWhatsAppMessage _frm = new frmWhatsAppMessage();

                    // The null-conditional passes a null phone number when the employee has no
                    // Contact.
                    _frm.ShowWhatsAppForm(_employee.Contact?.CellPhone, "", true, null, null, null, null);

                    break;
            }
        }

        /// <summary>
        /// Ensures _employee exists, copies every field into the controls, and rebinds every grid.
        /// It is called from Load, after navigation and card import, and after saving a new record.
        /// </summary>
        private void beginEdit()
        {
            if (_employee == null)
            {
                // Guid.Empty means a new employee: it gets the static Department preset, and its
                // number may be typed. Otherwise the stored employee is loaded and its number is
                // locked.
                if (_employeeId == Guid.Empty)
                {
                    // _employee is always null at this point, so null is what GetNewEmployee
                    // receives.
                    _employee = _fdm.GetNewEmployee(_employee);
                    _employee.Department = Department;

                    tbNumber.ReadOnly = false;
                }
                else
                {
                    _employee = _fdm.GetEmployeeBy(_employeeId);

                    tbNumber.ReadOnly = true;
                }
            }

            this.Text = _employee.Name;

            tbEmployeeID.Text = _employee.EmployeeID;

            // IDExpiry is nullable; a missing value clears the editor instead of showing a stale
            // date.
            if (_employee.IDExpiry.HasValue)
                dtIDExpiry.DateTime = (DateTime)_employee.IDExpiry;
            else
                dtIDExpiry.Clear();

            tbSurName.Text = _employee.SurName;
            cbMaritalStatus.EnumDataSource = typeof(EmployeeVO.MaritalStatuses);
            // Marital status is only pushed for saved employees, so a new record shows the combo's
            // default. Gender is always pushed.
            if (_employee.Id != Guid.Empty)
            {
                cbMaritalStatus.SelectedValue = _employee.MaritalStatus;
            }
            cbGender.EnumDataSource = typeof(EmployeeVO.Genders);
            cbGender.SelectedValue = _employee.Gender;
            tbCode.Text = _employee.Code;
            tbNote.Text = _employee.Note;

            tbEnglishName.Text = _employee.EnglishName;
            tbLocalName.Text = _employee.LocalName;
            tbNumber.Text = _employee.Number.ToString();
            dtDateOfBirth.DateTime = _employee.DateOfBirth;
            // Any joining date earlier than this cutoff, such as a default DateTime.MinValue, is
            // replaced with today's date. The change is made on the record itself, so the next
            // save stores it.
            if (_employee.JoiningDate < new DateTime(1800, 9, 1))
                _employee.JoiningDate = DateTime.Now.Date;
            dtJoiningDate.DateTime = _employee.JoiningDate;

            // A missing end date leaves the editor blank with null input allowed. EndEdit later
            // treats a DateTime of DateTime.MinValue as empty and stores null.
            if (_employee.ServiceEndDate.HasValue)
                dtServiceEndDate.DateTime = (DateTime)_employee.ServiceEndDate;
            else
            {
                dtServiceEndDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
                dtServiceEndDate.EditValue = "";
            }

            // This programmatic update does not move birth date back, because tbAge_TextChanged
            // only acts while the age box has focus.
            tbAge.Text = AppHelper.GetAge(_employee.DateOfBirth);

            tbIBAN.Text = _employee.IBAN;
            tbBankAccountNumber.Text = _employee.BankAccountNumber;

            // Lookup editors show only the entity name. The entity objects themselves stay on
            // _employee and change only through the SelectClick handlers or EndEdit.
            stbDepartment.Text = _employee.Department != null ? _employee.Department.Name : "";
            stbNationality.Text = _employee.Nationality != null ? _employee.Nationality.Name : "";
            stbProfession.Text = _employee.Profession != null ? _employee.Profession.Name : "";
            stbBank.Text = _employee.Bank != null ? _employee.Bank.Name : "";
            stbAccruedSalaryAccount.Text = _employee.AccruedSalaryAccount != null ? _employee.AccruedSalaryAccount.Name : "";
            stbBranch.Text = _employee.Branch?.Name;

            // The classification list is reloaded on every call. Guid.Empty is selected when the
            // employee has none.
            cbClassification.DataSourceIList<ClassificationVO>(_fdm.GetClassificationBy("", ClassificationVO.ClassificationTypes.Employees, 0));
            cbClassification.EditValue = _employee.Classification?.Id ?? Guid.Empty;

            // The contact fields assume Contact is not null on every employee that reaches this
            // point.
            tbLandPhone.Text = _employee.Contact.LandPhone;
            tbCellPhone.Text = _employee.Contact.CellPhone;
            tbEmail.Text = _employee.Contact.Email;
            tbPostCode.Text = _employee.Contact.PostCode;
            tbWebSite.Text = _employee.Contact.WebSite;
            tbWorkAdrees.Text = _employee.Contact.WorkAdrees;
            tbHomeAdrees.Text = _employee.Contact.HomeAdrees;
            tbFax.Text = _employee.Contact.Fax;

            // Photo bytes are decoded into an image through a memory stream; no photo clears the
            // picture box.
            if (_employee.Contact.Photo != null)
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream(_employee.Contact.Photo);
                pictureEdit.Image = Image.FromStream(ms);
            }
            else
            {
                pictureEdit.Image = null;
            }

            // The working-days text is recomputed from joining and end dates, stored on the
            // record, and then displayed.
            _employee.WorkingDays = _fdm.getWorkingDays_Words(_employee.JoiningDate, _employee.ServiceEndDate);

            tbWorkingDays_Words.Text = _employee.WorkingDays;

            // The skills list is bound directly, so adding, deleting or editing rows changes
            // _employee.Skills itself.
            gcSkills.DataSource = _employee.Skills;
            gcVacationOrderRefresh();

            // Salary elements are queried again from _fdm rather than taken from the loaded
            // record, which also refreshes the salary totals.
            gcSalaryElementIndexRefresh();
            _links.OwnerId = _employee.Id;
            _links.refresgLinksGrid();
            gcDocument.DataSource = _employee.Documents;
            OnceOffCalculationEmployee_gridRefresh();

            // The shared helper adds a new row to the once-off calculation view after its data
            // source is set.
            HRHelper.OnceOffCalculationEmployee_AddNewRow(ref gvOnceOffCalculationEmployee);

            salaryOnceOffs_load();
        }

        private void OnceOffCalculationEmployee_gridRefresh()
        {
            gcOnceOffCalculationEmployee.DataSource = _employee.OnceOffCalculationEmployees;
            gvOnceOffCalculationEmployee.RefreshData();
        }

        private void gcVacationOrderRefresh()
        {
            // The grid is grouped by vacation name, so groups are expanded after each rebind to
            // show the rows.
            gcVacationOrders.DataSource = _employee.VacationOrders;
            gvVacationOrders.ExpandAllGroups();
        }

        /// <summary>
        /// Re-queries the salary elements by employee Id, binds them, updates the totals boxes, and
        /// expands the kind groups. It is also called after the salary element dialog closes.
        /// </summary>
        private void gcSalaryElementIndexRefresh()
        {
            _employee.SalaryElements = _fdm.GetSalaryElementByEmployee(_employee.Id);

            gcSalaryElementIndex.DataSource = _employee.SalaryElements;

            readSalaryInfo();

            gvSalaryElementIndex.ExpandAllGroups();
        }

        /// <summary>
        /// Fills the basic salary, total allowance, total deduction and total salary boxes from
        /// BasicSalary and the loaded salary elements.
        /// </summary>
        private void readSalaryInfo()
        {
            tbBasicSalary.Text = AppHelper.ConvertToString(_employee.BasicSalary);
            decimal allowance = 0;
            decimal deduction = 0;
            if (_employee.SalaryElements != null && _employee.SalaryElements.Count != 0)
            {
                // Allowances exclude the basic salary and End_Services, while deductions include every
                // deduction element. For example, basic 1000, allowances 300 plus an
                // end-of-service 50, and deductions 100 give a total of 1000 + 300 - 100 = 1200.
                allowance = _employee.SalaryElements.Where(o => o.ElementKind == SalaryElementItemVO.ElementKinds.Allowance && o.Element.SalaryElementKind != HRDictionaryVO.SalaryElementKinds.End_Services && o.Element.SalaryElementKind != HRDictionaryVO.SalaryElementKinds.BasicSalary).Sum(o => o.Amount);
                tbTotalAllowance.Text = AppHelper.ConvertToString(allowance);

                deduction = _employee.SalaryElements.Where(o => o.ElementKind == SalaryElementItemVO.ElementKinds.Deduction).Sum(o => o.Amount);
                tbTotalDeduction.Text = AppHelper.ConvertToString(deduction);
            }
            tbTotalAllowance.Text = AppHelper.ConvertToString(allowance);
            tbTotalDeduction.Text = AppHelper.ConvertToString(deduction);

            // When there are no salary elements, allowance and deduction stay 0, so the total
            // equals the basic salary. The two total boxes then show 0.
            tbSalaryTotal.Text = AppHelper.ConvertToString(_employee.BasicSalary + allowance - deduction);
        }

        /// <summary>
        /// Copies every control back into _employee, persists it, reloads the stored version, and
        /// shows the result message. Any exception along the way is shown, and the record is then
        /// neither saved nor reloaded.
        /// </summary>
        private void EndEdit()
        {
            try
            {
                bool eNew = false;

                // Whether the record is new must be decided before Persist, because the reload
                // below replaces _employee.
                if (_employee.Id == Guid.Empty)
                {
                    eNew = true;
                }

                _employee.EmployeeID = tbEmployeeID.Text;

                // An empty date editor reports DateTime.MinValue, which becomes null here.
                if (dtIDExpiry.DateTime.Date != DateTime.MinValue.Date)
                    _employee.IDExpiry = dtIDExpiry.DateTime.Date;
                else
                    _employee.IDExpiry = null;

                _employee.SurName = tbSurName.Text;
                // The casts throw if a combo has no selected value; the catch shows the error and
                // nothing is saved.
                _employee.MaritalStatus = (EmployeeVO.MaritalStatuses)cbMaritalStatus.SelectedValue;
                _employee.Gender = (EmployeeVO.Genders)cbGender.SelectedValue;

                _employee.Code = tbCode.Text;
                _employee.Note = tbNote.Text;
                _employee.EnglishName = tbEnglishName.Text;
                _employee.LocalName = tbLocalName.Text;
                // int.Parse throws on empty or non-numeric text, so the number box must hold a
                // whole number for the save to proceed.
                _employee.Number = int.Parse(tbNumber.Text);
                _employee.DateOfBirth = dtDateOfBirth.DateTime;
                _employee.JoiningDate = dtJoiningDate.DateTime;
                if (dtServiceEndDate.DateTime.Date != DateTime.MinValue.Date)
                    _employee.ServiceEndDate = dtServiceEndDate.DateTime.Date;
                else
                    _employee.ServiceEndDate = null;

                // The classification is updated only when the lookup holds a non-empty Guid.
                // Choosing nothing leaves any existing Classification unchanged.
                object oc = cbClassification.EditValue;
                if (oc is Guid)
                {
                    Guid classificationId = (Guid)oc;
                    if (classificationId != Guid.Empty)
                    {
                        // A new (unsaved) classification object is made only here, so none sits
                        // on the loaded employee while other records are saved.
                        if (_employee.Classification == null)
                            _employee.Classification = new ClassificationVO();
                        _employee.Classification.Id = (Guid)cbClassification.EditValue;
                    }
                }

                _employee.IBAN = tbIBAN.Text;
                _employee.BankAccountNumber = tbBankAccountNumber.Text;

                // Lookup entities are set by the SelectClick handlers; here they are only cleared
                // when the corresponding box text is empty.
                if (string.IsNullOrEmpty(stbDepartment.Text))
                    _employee.Department = null;
                if (string.IsNullOrEmpty(stbNationality.Text))
                    _employee.Nationality = null;
                if (string.IsNullOrEmpty(stbProfession.Text))
                    _employee.Profession = null;
                if (string.IsNullOrEmpty(stbBank.Text))
                    _employee.Bank = null;
                if (string.IsNullOrEmpty(stbAccruedSalaryAccount.Text))
                    _employee.AccruedSalaryAccount = null;
                if (string.IsNullOrEmpty(stbBranch.Text))
                    _employee.Branch = null;

                _employee.Contact.LandPhone = tbLandPhone.Text;
                _employee.Contact.CellPhone = tbCellPhone.Text;
                _employee.Contact.Email = tbEmail.Text;
                _employee.Contact.PostCode = tbPostCode.Text;
                _employee.Contact.WebSite = tbWebSite.Text;
                _employee.Contact.WorkAdrees = tbWorkAdrees.Text;
                _employee.Contact.HomeAdrees = tbHomeAdrees.Text;
                _employee.Contact.Fax = tbFax.Text;

                // Persist returns the message shown below.
                msg = _fdm.Persist(_employee);
                // Reloading after a save makes the form reflect what was stored, including
                // server-assigned values.
                if (_employee.Id != Guid.Empty)
                {
                    _employee = _fdm.GetEmployeeBy(_employee.Id);
                }

                AppHelper.ShowMessage(this, msg);

                // After a new employee is saved, the form opens the stored employee as Edit does
                // (found by its number), so its documents can be added in this window. AppHelper.Id
                // is cleared so no other form picks up a stale id.
                if (eNew)
                {
                    AppHelper.Id = Guid.Empty;
                    // A number lookup that returns null leaves _employeeId empty, so beginEdit
                    // would then start another blank record.
                    _employeeId = _fdm.GetEmployeeByNumber(_employee.Number)?.Id ?? Guid.Empty;
                    _employee = null;
                    beginEdit();
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void gcDeduction_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the salary element dialog. When elements exist, the parent element of the first
        /// item is opened through AppHelper.Id. Otherwise an empty id and the employee, passed
        /// through the dialog's static newEmployee, start a new one.
        /// </summary>
        private void btnSalaryElementAdd_Click(object sender, EventArgs e)
        {
            if (_employee.SalaryElements != null && _employee.SalaryElements.Count > 0)
            {
                AppHelper.Id = _employee.SalaryElements[0].SalaryElement.Id;
            }
            else
            {
                AppHelper.Id = Guid.Empty;
                Salary.frmSalaryElement.newEmployee = _employee;
            }
            // The dialog is modal, so the refresh below runs only after it closes and picks up
            // what it saved.
            ShowFormDialog<Salary.frmSalaryElement>();

            gcSalaryElementIndexRefresh();
        }

        /// <summary>
        /// Each SelectClick handler stores the chosen entity on _employee. The as cast yields null
        /// for anything that is not of the expected type, which clears the reference.
        /// </summary>
        private void stbProfession_SelectClick(object sender, EventArgs e)
        {
            _employee.Profession = WinControlExtention.ShowEntitySelect(sender as WinButtonEdit, frmServerSelect.Kinds.HRDictionary, HRDictionaryVO.EntityKinds.Professions) as HRDictionaryVO;
        }

        private void stbDepartment_SelectClick(object sender, EventArgs e)
        {
            _employee.Department = WinControlExtention.ShowEntitySelect(sender as WinButtonEdit, frmServerSelect.Kinds.HRDictionary, HRDictionaryVO.EntityKinds.Departments) as HRDictionaryVO;
        }

        private void stbNationality_SelectClick(object sender, EventArgs e)
        {
            _employee.Nationality = WinControlExtention.ShowEntitySelect(sender as WinButtonEdit, frmServerSelect.Kinds.Nationality) as NationalityVO;
        }

        /// <summary>
        /// Every image change is converted back to bytes on the contact, so EndEdit needs no
        /// separate photo step.
        /// </summary>
        private void pictureEdit_EditValueChanged(object sender, EventArgs e)
        {
            _employee.Contact.Photo = _fdm.ConvertImageToArray(pictureEdit.Image);
        }

        /// <summary>
        /// Double-click opens the image loader only while the employee has no photo stored.
        /// </summary>
        private void pictureEdit_DoubleClick(object sender, EventArgs e)
        {
            if (_employee.Contact.Photo == null)
            {
                pictureEdit.LoadImage();
            }
        }

        /// <summary>
        /// Lets the user pick several skills and appends one EmployeeSkillVO per pick. The static
        /// MultiSelect is set after the selector is built but before it is shown, and the picks are
        /// read back from AppHelper.ObjectList.
        /// </summary>
        private void btnAddSkills_Click(object sender, EventArgs e)
        {
            frmServerSelect frm = new frmServerSelect(frmServerSelect.Kinds.HRDictionary, HRDictionaryVO.EntityKinds.Skills);
            frmServerSelect.MultiSelect = true;
            frm.ShowDialog();

            // Cast throws if ObjectList holds anything other than HRDictionaryVO items.
            List<HRDictionaryVO> ls = AppHelper.ObjectList.Cast<HRDictionaryVO>().ToList();
            foreach (HRDictionaryVO sk in ls)
            {
                EmployeeSkillVO esVO = new EmployeeSkillVO();
                esVO.Skill = sk;
                esVO.Employee = _employee;
                _employee.Skills.Add(esVO);
            }

            gvSkills.RefreshData();
        }

        /// <summary>
        /// Removes the focused skill from the bound list. GetDataSourceRowIndex maps the view's row
        /// handle to the list index, which differs once the grid is sorted.
        /// </summary>
        private void btnDeleteSkills_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused (for example, a group row or an empty
            // grid), so nothing is removed.
            if (gvSkills.FocusedRowHandle < 0)
            {
                return;
            }

            (gvSkills.DataSource as IList<EmployeeSkillVO>).RemoveAt(gvSkills.GetDataSourceRowIndex(gvSkills.FocusedRowHandle));

            gvSkills.RefreshData();
        }

        /// <summary>
        /// Clears the static Department preset. If any document has not been saved yet (Id is
        /// Guid.Empty), the whole record is saved through EndEdit before the form goes away.
        /// </summary>
        private void frmEmployeeItem_FormClosed(object sender, FormClosedEventArgs e)
        {
            Department = null;
            if (_employee != null)
            {
                if (_employee.Documents.Any(o => o.Id == Guid.Empty))
                {
                    EndEdit();
                }
            }
        }

        /// <summary>
        /// Lets the user type an age to set the birth date: 30 entered today gives a birth date 30
        /// years before now. Only typing counts, since beginEdit's own updates happen while the box
        /// is unfocused. Empty or non-numeric text makes Convert.ToInt16 throw, and the error is
        /// shown.
        /// </summary>
        private void tbAge_TextChanged(object sender, EventArgs e)
        {
            if (!tbAge.Focused)
            {
                return;
            }

            try
            {
                dtDateOfBirth.DateTime = DateTime.Now.AddYears(-Convert.ToInt16(tbAge.Text));
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Opens the document dialog for this employee and appends the returned document. It skips
        /// a document already in the list and a null result.
        /// </summary>
        private void btnAddDocument_Click(object sender, EventArgs e)
        {
            using (frmDocumentItem frm = new frmDocumentItem())
            {
                frm.DocumentFormShow(null, null, _employee, null, Guid.Empty, false);

                if (_employee.Documents.Contains(frm._document))
                    return;

                if (frm._document != null)
                {
                    _employee.Documents.Add(frm._document);
                    gvDocument.RefreshData();
                }
            }
        }

        /// <summary>
        /// Edits the focused document. Documents with an empty Id are not opened here. The returned
        /// copy replaces the list entry with the same Id, and Single throws if no entry matches.
        /// </summary>
        private void btnEditDocument_Click(object sender, EventArgs e)
        {
            if (_employee == null || _employee.Documents == null || _employee.Documents.Count == 0)
            {
                return;
            }

            Guid docId = ((DocumentVO)gvDocument.GetRow(gvDocument.FocusedRowHandle)).Id;

            if (docId != Guid.Empty)
            {
                using (frmDocumentItem frm = new frmDocumentItem())
                {
                    frm.DocumentFormShow(null, null, _employee, null, docId, false);

                    if (frm._document == null)
                        return;

                    int index = _employee.Documents.IndexOf(_employee.Documents.Single(o => o.Id == frm._document.Id));

                    _employee.Documents[index] = frm._document;
                    gvDocument.RefreshData();
                }
            }
        }

        /// <summary>
        /// Removes the focused document from the in-memory list after confirmation. The change
        /// reaches storage only when EndEdit next persists the employee.
        /// </summary>
        private void btnDeleteDocument_Click(object sender, EventArgs e)
        {
            try
            {
                if (_employee == null || _employee.Documents == null || _employee.Documents.Count == 0)
                {
                    return;
                }

                if (AppHelper.ConfirmBeforeDeleted() == DialogResult.No)
                {
                    return;
                }

                (gvDocument.DataSource as IList<DocumentVO>).RemoveAt(gvDocument.GetDataSourceRowIndex(gvDocument.FocusedRowHandle));
                gvDocument.RefreshData();
                AppHelper.ShowMessage(this, "Deleted");


            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void gvDocument_CalcRowHeight(object sender, DevExpress.XtraGrid.Views.Grid.RowHeightEventArgs e)
        {

        }

        private void stbBank_SelectClick(object sender, EventArgs e)
        {
            _employee.Bank = WinControlExtention.ShowEntitySelect(sender as WinButtonEdit, frmServerSelect.Kinds.Bank) as BankVO;
        }

        private void stbAccruedSalaryAccount_SelectClick(object sender, EventArgs e)
        {
            _employee.AccruedSalaryAccount = WinControlExtention.ShowEntitySelect(sender as WinButtonEdit, frmServerSelect.Kinds.Accounts) as AccountVO;
        }

        /// <summary>
        /// Footer and expanded groups are applied to the once-off grid only when its tab is shown.
        /// </summary>
        private void tabControl_Employee_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (e.Page == tabPageOnceOff)
            {
                this.gvOnceOff.OptionsView.ShowFooter = true;
                this.gvOnceOff.ExpandAllGroups();
            }
        }

        /// <summary>
        /// The chained assignment stores the queried once-offs on the employee and binds the same
        /// list to the grid.
        /// </summary>
        private void salaryOnceOffs_load()
        {
            gcOnceOff.DataSource = _employee.SalaryOnceOffs = _fdm.GetSalaryOnceOffByEmployee(_employee.Id);
        }

        private void stbBranch_SelectClick(object sender, EventArgs e)
        {
            _employee.Branch = WinControlExtention.ShowEntitySelect(sender as WinButtonEdit, frmServerSelect.Kinds.branch) as BranchVO;
        }

        private void frmEmployeeItem_Shown(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the form for one employee: the id is stored before OpenForm so that Load's
        /// beginEdit loads that employee. Guid.Empty opens a blank new record.
        /// </summary>
        public void ShowEmployeeForm(Guid employeeId)
        {
            this._employeeId = employeeId;
            OpenForm(this, true);
        }

        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires the event handlers used above: toolbar
        /// clicks, lookup SelectClick, age TextChanged, picture edit and double-click, group row
        /// drawing, tab change, and the form's Load, FormClosed and Shown events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject21 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject22 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject23 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject24 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmployeeItem));
            this.tbEmployeeID = new WinControls.WinTextBox(this.components);
            this.tbNumber = new WinControls.WinTextBox(this.components);
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.cbMaritalStatus = new WinControls.WinComboBox();
            this.tsEmployeeItem = new WinControls.WinToolStripItm(this.components);
            this.gbInfor = new System.Windows.Forms.GroupBox();
            this.stbBranch = new WinControls.WinButtonEdit();
            this.stbNationality = new WinControls.WinButtonEdit();
            this.stbProfession = new WinControls.WinButtonEdit();
            this.stbDepartment = new WinControls.WinButtonEdit();
            this.dtIDExpiry = new WinControls.DevExpressControls.DevDateEdit();
            this.dtJoiningDate = new WinControls.DevExpressControls.DevDateEdit();
            this.dtServiceEndDate = new WinControls.DevExpressControls.DevDateEdit();
            this.dtDateOfBirth = new WinControls.DevExpressControls.DevDateEdit();
            this.tbWorkingDays_Words = new WinControls.WinTextBox(this.components);
            this.cbClassification = new WinControls.WinLookUpEdit();
            this.tbSurName = new WinControls.WinTextBox(this.components);
            this.tbEnglishName = new WinControls.WinTextBox(this.components);
            this.tbAge = new WinControls.WinTextBox(this.components);
            this.tbLocalName = new WinControls.WinTextBox(this.components);
            this.cbGender = new WinControls.WinComboBox();
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.pictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.groupBoxBank = new System.Windows.Forms.GroupBox();
            this.stbAccruedSalaryAccount = new WinControls.WinButtonEdit();
            this.stbBank = new WinControls.WinButtonEdit();
            this.tbIBAN = new WinControls.WinTextBox(this.components);
            this.tbBankAccountNumber = new WinControls.WinTextBox(this.components);
            this.groupBoxAddress = new System.Windows.Forms.GroupBox();
            this.tbWorkAdrees = new WinControls.WinTextBox(this.components);
            this.tbWebSite = new WinControls.WinTextBox(this.components);
            this.tbFax = new WinControls.WinTextBox(this.components);
            this.tbEmail = new WinControls.WinTextBox(this.components);
            this.tbLandPhone = new WinControls.WinTextBox(this.components);
            this.tbHomeAdrees = new WinControls.WinTextBox(this.components);
            this.tbPostCode = new WinControls.WinTextBox(this.components);
            this.tbCellPhone = new WinControls.WinTextBox(this.components);
            this.gcSalaryElementIndex = new DevExpress.XtraGrid.GridControl();
            this.gvSalaryElementIndex = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tbTotalDeduction = new WinControls.WinTextBox(this.components);
            this.tbSalaryTotal = new WinControls.WinTextBox(this.components);
            this.tbTotalAllowance = new WinControls.WinTextBox(this.components);
            this.tbBasicSalary = new WinControls.WinTextBox(this.components);
            this.btnSalaryElementAdd = new DevExpress.XtraEditors.SimpleButton();
            this.gcOnceOff = new DevExpress.XtraGrid.GridControl();
            this.gvOnceOff = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupBoxSkills = new System.Windows.Forms.GroupBox();
            this.gcSkills = new DevExpress.XtraGrid.GridControl();
            this.gvSkills = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnDeleteSkills = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddSkills = new DevExpress.XtraEditors.SimpleButton();
            this.gcDocument = new DevExpress.XtraGrid.GridControl();
            this.gvDocument = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnDeleteDocument = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditDocument = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddDocument = new DevExpress.XtraEditors.SimpleButton();
            this.tabControl_Employee = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageInfo = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageEmployeeDevelopment = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageSalaryElement = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageOnceOff = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageLinks = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageDocuments = new DevExpress.XtraTab.XtraTabPage();
            this.tabOnceOffCalc = new DevExpress.XtraTab.XtraTabPage();
            this.gcOnceOffCalculationEmployee = new DevExpress.XtraGrid.GridControl();
            this.gvOnceOffCalculationEmployee = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabVactionOrders = new DevExpress.XtraTab.XtraTabPage();
            this.gcVacationOrders = new DevExpress.XtraGrid.GridControl();
            this.gvVacationOrders = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gbInfor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbBranch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbNationality.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbProfession.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbDepartment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtIDExpiry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtIDExpiry.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtJoiningDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtJoiningDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtServiceEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtServiceEndDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateOfBirth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateOfBirth.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbClassification.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).BeginInit();
            this.groupBoxBank.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbAccruedSalaryAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbBank.Properties)).BeginInit();
            this.groupBoxAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSalaryElementIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSalaryElementIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcOnceOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOnceOff)).BeginInit();
            this.groupBoxSkills.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSkills)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSkills)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl_Employee)).BeginInit();
            this.tabControl_Employee.SuspendLayout();
            this.tabPageInfo.SuspendLayout();
            this.tabPageEmployeeDevelopment.SuspendLayout();
            this.tabPageSalaryElement.SuspendLayout();
            this.tabPageOnceOff.SuspendLayout();
            this.tabPageDocuments.SuspendLayout();
            this.tabOnceOffCalc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcOnceOffCalculationEmployee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOnceOffCalculationEmployee)).BeginInit();
            this.tabVactionOrders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcVacationOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVacationOrders)).BeginInit();
            this.SuspendLayout();
            // 
            // tbEmployeeID
            // 
            this.tbEmployeeID.DecmailRound = 2;
            this.tbEmployeeID.DelayedTextChangedTimeout = 0;
            this.tbEmployeeID.IsDecmailRound = false;
            this.tbEmployeeID.Label = "Employee ID";
            this.tbEmployeeID.LabelArabic = "رقم الهوية";
            this.tbEmployeeID.Location = new System.Drawing.Point(92, 67);
            this.tbEmployeeID.Name = "tbEmployeeID";
            this.tbEmployeeID.Size = new System.Drawing.Size(157, 21);
            this.tbEmployeeID.TabIndex = 4;
            // 
            // tbNumber
            // 
            this.tbNumber.DecmailRound = 2;
            this.tbNumber.DelayedTextChangedTimeout = 0;
            this.tbNumber.IsDecmailRound = false;
            this.tbNumber.Label = "Number";
            this.tbNumber.LabelArabic = "رقم";
            this.tbNumber.Location = new System.Drawing.Point(396, 13);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.ReadOnly = true;
            this.tbNumber.Size = new System.Drawing.Size(157, 21);
            this.tbNumber.TabIndex = 1;
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "كود";
            this.tbCode.Location = new System.Drawing.Point(92, 13);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(157, 21);
            this.tbCode.TabIndex = 0;
            // 
            // cbMaritalStatus
            // 
            this.cbMaritalStatus.ChekForItemExists = false;
            this.cbMaritalStatus.DisplayMember = "DisplayMember";
            this.cbMaritalStatus.FormattingEnabled = true;
            this.cbMaritalStatus.ItemsDataSource = null;
            this.cbMaritalStatus.Label = "Marital Status";
            this.cbMaritalStatus.LabelArabic = "الحالة الاجتماعية";
            this.cbMaritalStatus.Location = new System.Drawing.Point(92, 144);
            this.cbMaritalStatus.Name = "cbMaritalStatus";
            this.cbMaritalStatus.ShowUnselectedItem = false;
            this.cbMaritalStatus.Size = new System.Drawing.Size(157, 21);
            this.cbMaritalStatus.TabIndex = 8;
            this.cbMaritalStatus.ValueMember = "ValueMember";
            // 
            // tsEmployeeItem
            // 
            this.tsEmployeeItem.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsEmployeeItem.Location = new System.Drawing.Point(0, 0);
            this.tsEmployeeItem.Name = "tsEmployeeItem";
            this.tsEmployeeItem.Size = new System.Drawing.Size(984, 42);
            this.tsEmployeeItem.TabIndex = 5;
            this.tsEmployeeItem.tb_KeyDown = null;
            this.tsEmployeeItem.Text = "winToolStripItm1";
            this.tsEmployeeItem.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsEmployeeItem_ItemClicked);
            // 
            // gbInfor
            // 
            this.gbInfor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbInfor.Controls.Add(this.stbBranch);
            this.gbInfor.Controls.Add(this.stbNationality);
            this.gbInfor.Controls.Add(this.stbProfession);
            this.gbInfor.Controls.Add(this.stbDepartment);
            this.gbInfor.Controls.Add(this.dtIDExpiry);
            this.gbInfor.Controls.Add(this.dtJoiningDate);
            this.gbInfor.Controls.Add(this.dtServiceEndDate);
            this.gbInfor.Controls.Add(this.dtDateOfBirth);
            this.gbInfor.Controls.Add(this.tbWorkingDays_Words);
            this.gbInfor.Controls.Add(this.cbClassification);
            this.gbInfor.Controls.Add(this.tbSurName);
            this.gbInfor.Controls.Add(this.tbEnglishName);
            this.gbInfor.Controls.Add(this.tbAge);
            this.gbInfor.Controls.Add(this.tbNumber);
            this.gbInfor.Controls.Add(this.tbLocalName);
            this.gbInfor.Controls.Add(this.tbCode);
            this.gbInfor.Controls.Add(this.tbEmployeeID);
            this.gbInfor.Controls.Add(this.cbMaritalStatus);
            this.gbInfor.Controls.Add(this.cbGender);
            this.gbInfor.Location = new System.Drawing.Point(15, 9);
            this.gbInfor.Name = "gbInfor";
            this.gbInfor.Size = new System.Drawing.Size(680, 280);
            this.gbInfor.TabIndex = 305;
            this.gbInfor.TabStop = false;
            this.gbInfor.Text = "Info";
            // 
            // stbBranch
            // 
            this.stbBranch.Label = "Branch";
            this.stbBranch.LabelArabic = "الفرع";
            this.stbBranch.Location = new System.Drawing.Point(396, 198);
            this.stbBranch.Name = "stbBranch";
            this.stbBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, true, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.stbBranch.Size = new System.Drawing.Size(157, 20);
            this.stbBranch.TabIndex = 501;
            this.stbBranch.SelectClick += new System.EventHandler(this.stbBranch_SelectClick);
            // 
            // stbNationality
            // 
            this.stbNationality.Label = "Nationality";
            this.stbNationality.LabelArabic = "الجنسيه";
            this.stbNationality.Location = new System.Drawing.Point(396, 171);
            this.stbNationality.Name = "stbNationality";
            this.stbNationality.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, true, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.stbNationality.Size = new System.Drawing.Size(157, 20);
            this.stbNationality.TabIndex = 500;
            this.stbNationality.SelectClick += new System.EventHandler(this.stbNationality_SelectClick);
            // 
            // stbProfession
            // 
            this.stbProfession.Label = "Profession";
            this.stbProfession.LabelArabic = "المهنة";
            this.stbProfession.Location = new System.Drawing.Point(396, 144);
            this.stbProfession.Name = "stbProfession";
            this.stbProfession.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, true, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.stbProfession.Size = new System.Drawing.Size(157, 20);
            this.stbProfession.TabIndex = 499;
            this.stbProfession.SelectClick += new System.EventHandler(this.stbProfession_SelectClick);
            // 
            // stbDepartment
            // 
            this.stbDepartment.Label = "Department";
            this.stbDepartment.LabelArabic = "القسم";
            this.stbDepartment.Location = new System.Drawing.Point(396, 92);
            this.stbDepartment.Name = "stbDepartment";
            this.stbDepartment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, true, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.stbDepartment.Size = new System.Drawing.Size(157, 20);
            this.stbDepartment.TabIndex = 498;
            this.stbDepartment.SelectClick += new System.EventHandler(this.stbDepartment_SelectClick);
            // 
            // dtIDExpiry
            // 
            this.dtIDExpiry.DateTypes = WinControls.DevExpressControls.DateTypes.Gregorian;
            this.dtIDExpiry.EditValue = new System.DateTime(2024, 6, 28, 10, 48, 54, 114);
            this.dtIDExpiry.Label = "ID Expiry";
            this.dtIDExpiry.LabelArabic = "انتهاء الهوية";
            this.dtIDExpiry.Location = new System.Drawing.Point(92, 92);
            this.dtIDExpiry.Name = "dtIDExpiry";
            this.dtIDExpiry.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dtIDExpiry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtIDExpiry.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtIDExpiry.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.dtIDExpiry.Properties.MaskSettings.Set("mask", "d");
            this.dtIDExpiry.Properties.UseMaskAsDisplayFormat = true;
            this.dtIDExpiry.Size = new System.Drawing.Size(157, 20);
            this.dtIDExpiry.TabIndex = 474;
            // 
            // dtJoiningDate
            // 
            this.dtJoiningDate.DateTypes = WinControls.DevExpressControls.DateTypes.Gregorian;
            this.dtJoiningDate.EditValue = new System.DateTime(2024, 6, 28, 10, 48, 54, 121);
            this.dtJoiningDate.Label = "Joining Date";
            this.dtJoiningDate.LabelArabic = "تاريخ الانضمام";
            this.dtJoiningDate.Location = new System.Drawing.Point(92, 198);
            this.dtJoiningDate.Name = "dtJoiningDate";
            this.dtJoiningDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtJoiningDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtJoiningDate.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.dtJoiningDate.Properties.MaskSettings.Set("mask", "d");
            this.dtJoiningDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtJoiningDate.Size = new System.Drawing.Size(157, 20);
            this.dtJoiningDate.TabIndex = 451;
            // 
            // dtServiceEndDate
            // 
            this.dtServiceEndDate.DateTypes = WinControls.DevExpressControls.DateTypes.Gregorian;
            this.dtServiceEndDate.EditValue = new System.DateTime(2024, 6, 28, 10, 48, 54, 129);
            this.dtServiceEndDate.Label = "Service End";
            this.dtServiceEndDate.LabelArabic = "نهاية الخدمه";
            this.dtServiceEndDate.Location = new System.Drawing.Point(92, 224);
            this.dtServiceEndDate.Name = "dtServiceEndDate";
            this.dtServiceEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtServiceEndDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtServiceEndDate.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.dtServiceEndDate.Properties.MaskSettings.Set("mask", "d");
            this.dtServiceEndDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtServiceEndDate.Size = new System.Drawing.Size(157, 20);
            this.dtServiceEndDate.TabIndex = 450;
            // 
            // dtDateOfBirth
            // 
            this.dtDateOfBirth.DateTypes = WinControls.DevExpressControls.DateTypes.Gregorian;
            this.dtDateOfBirth.EditValue = new System.DateTime(2024, 6, 28, 10, 48, 54, 137);
            this.dtDateOfBirth.Label = "Date Of Birth";
            this.dtDateOfBirth.LabelArabic = "تاريخ الميلاد";
            this.dtDateOfBirth.Location = new System.Drawing.Point(92, 118);
            this.dtDateOfBirth.Name = "dtDateOfBirth";
            this.dtDateOfBirth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDateOfBirth.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDateOfBirth.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.dtDateOfBirth.Properties.MaskSettings.Set("mask", "d");
            this.dtDateOfBirth.Properties.UseMaskAsDisplayFormat = true;
            this.dtDateOfBirth.Size = new System.Drawing.Size(157, 20);
            this.dtDateOfBirth.TabIndex = 449;
            // 
            // tbWorkingDays_Words
            // 
            this.tbWorkingDays_Words.DecmailRound = 2;
            this.tbWorkingDays_Words.DelayedTextChangedTimeout = 0;
            this.tbWorkingDays_Words.IsDecmailRound = false;
            this.tbWorkingDays_Words.Label = "Working Days";
            this.tbWorkingDays_Words.LabelArabic = "أيام العمل";
            this.tbWorkingDays_Words.Location = new System.Drawing.Point(92, 250);
            this.tbWorkingDays_Words.Name = "tbWorkingDays_Words";
            this.tbWorkingDays_Words.ReadOnly = true;
            this.tbWorkingDays_Words.Size = new System.Drawing.Size(157, 21);
            this.tbWorkingDays_Words.TabIndex = 426;
            // 
            // cbClassification
            // 
            this.cbClassification.IsFinancialYear = false;
            this.cbClassification.IsTaxPeriod = false;
            this.cbClassification.Label = "Classification";
            this.cbClassification.LabelArabic = "التصنيف";
            this.cbClassification.Location = new System.Drawing.Point(396, 224);
            this.cbClassification.Name = "cbClassification";
            this.cbClassification.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbClassification.ShowUnselectedItem = false;
            this.cbClassification.Size = new System.Drawing.Size(157, 20);
            this.cbClassification.TabIndex = 405;
            // 
            // tbSurName
            // 
            this.tbSurName.DecmailRound = 2;
            this.tbSurName.DelayedTextChangedTimeout = 0;
            this.tbSurName.IsDecmailRound = false;
            this.tbSurName.Label = "SurName";
            this.tbSurName.LabelArabic = "العائلة";
            this.tbSurName.Location = new System.Drawing.Point(396, 67);
            this.tbSurName.Name = "tbSurName";
            this.tbSurName.Size = new System.Drawing.Size(157, 21);
            this.tbSurName.TabIndex = 3;
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.DecmailRound = 2;
            this.tbEnglishName.DelayedTextChangedTimeout = 0;
            this.tbEnglishName.IsDecmailRound = false;
            this.tbEnglishName.Label = "Eng. Name";
            this.tbEnglishName.LabelArabic = "الاسم الاجنبي";
            this.tbEnglishName.Location = new System.Drawing.Point(396, 40);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(157, 21);
            this.tbEnglishName.TabIndex = 3;
            // 
            // tbAge
            // 
            this.tbAge.DecmailRound = 2;
            this.tbAge.DelayedTextChangedTimeout = 0;
            this.tbAge.IsDecmailRound = false;
            this.tbAge.Label = "Age";
            this.tbAge.LabelArabic = "العمر";
            this.tbAge.Location = new System.Drawing.Point(396, 118);
            this.tbAge.Name = "tbAge";
            this.tbAge.Size = new System.Drawing.Size(157, 21);
            this.tbAge.TabIndex = 7;
            this.tbAge.TextChanged += new System.EventHandler(this.tbAge_TextChanged);
            // 
            // tbLocalName
            // 
            this.tbLocalName.DecmailRound = 2;
            this.tbLocalName.DelayedTextChangedTimeout = 0;
            this.tbLocalName.IsDecmailRound = false;
            this.tbLocalName.Label = "Local Name";
            this.tbLocalName.LabelArabic = "الاسم";
            this.tbLocalName.Location = new System.Drawing.Point(92, 40);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(157, 21);
            this.tbLocalName.TabIndex = 2;
            // 
            // cbGender
            // 
            this.cbGender.ChekForItemExists = false;
            this.cbGender.DisplayMember = "DisplayMember";
            this.cbGender.FormattingEnabled = true;
            this.cbGender.ItemsDataSource = null;
            this.cbGender.Label = "Gender";
            this.cbGender.LabelArabic = "جنس";
            this.cbGender.Location = new System.Drawing.Point(92, 171);
            this.cbGender.Name = "cbGender";
            this.cbGender.ShowUnselectedItem = false;
            this.cbGender.Size = new System.Drawing.Size(157, 21);
            this.cbGender.TabIndex = 10;
            this.cbGender.ValueMember = "ValueMember";
            // 
            // tbNote
            // 
            this.tbNote.DecmailRound = 2;
            this.tbNote.DelayedTextChangedTimeout = 0;
            this.tbNote.IsDecmailRound = false;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "البيان";
            this.tbNote.Location = new System.Drawing.Point(806, 193);
            this.tbNote.Multiline = true;
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(165, 243);
            this.tbNote.TabIndex = 2171;
            // 
            // pictureEdit
            // 
            this.pictureEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureEdit.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEdit.Location = new System.Drawing.Point(806, 9);
            this.pictureEdit.Name = "pictureEdit";
            this.pictureEdit.Properties.AllowZoom = DevExpress.Utils.DefaultBoolean.True;
            this.pictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEdit.Size = new System.Drawing.Size(165, 171);
            this.pictureEdit.TabIndex = 12;
            this.pictureEdit.EditValueChanged += new System.EventHandler(this.pictureEdit_EditValueChanged);
            this.pictureEdit.DoubleClick += new System.EventHandler(this.pictureEdit_DoubleClick);
            // 
            // groupBoxBank
            // 
            this.groupBoxBank.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxBank.Controls.Add(this.stbAccruedSalaryAccount);
            this.groupBoxBank.Controls.Add(this.stbBank);
            this.groupBoxBank.Controls.Add(this.tbIBAN);
            this.groupBoxBank.Controls.Add(this.tbBankAccountNumber);
            this.groupBoxBank.Location = new System.Drawing.Point(15, 419);
            this.groupBoxBank.Name = "groupBoxBank";
            this.groupBoxBank.Size = new System.Drawing.Size(680, 73);
            this.groupBoxBank.TabIndex = 281;
            this.groupBoxBank.TabStop = false;
            this.groupBoxBank.Text = "Bank Info";
            // 
            // stbAccruedSalaryAccount
            // 
            this.stbAccruedSalaryAccount.Label = "acc. Accrued Salary";
            this.stbAccruedSalaryAccount.LabelArabic = "ح/الراتب المستحق";
            this.stbAccruedSalaryAccount.Location = new System.Drawing.Point(396, 39);
            this.stbAccruedSalaryAccount.Name = "stbAccruedSalaryAccount";
            this.stbAccruedSalaryAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, true, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.stbAccruedSalaryAccount.Size = new System.Drawing.Size(157, 20);
            this.stbAccruedSalaryAccount.TabIndex = 24;
            this.stbAccruedSalaryAccount.SelectClick += new System.EventHandler(this.stbAccruedSalaryAccount_SelectClick);
            // 
            // stbBank
            // 
            this.stbBank.Label = "Bank";
            this.stbBank.LabelArabic = "البنك";
            this.stbBank.Location = new System.Drawing.Point(92, 16);
            this.stbBank.Name = "stbBank";
            this.stbBank.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, true, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.stbBank.Size = new System.Drawing.Size(157, 20);
            this.stbBank.TabIndex = 16;
            this.stbBank.SelectClick += new System.EventHandler(this.stbBank_SelectClick);
            // 
            // tbIBAN
            // 
            this.tbIBAN.DecmailRound = 2;
            this.tbIBAN.DelayedTextChangedTimeout = 0;
            this.tbIBAN.IsDecmailRound = false;
            this.tbIBAN.Label = "IBAN";
            this.tbIBAN.LabelArabic = "IBAN";
            this.tbIBAN.Location = new System.Drawing.Point(92, 42);
            this.tbIBAN.Name = "tbIBAN";
            this.tbIBAN.Size = new System.Drawing.Size(157, 21);
            this.tbIBAN.TabIndex = 2;
            // 
            // tbBankAccountNumber
            // 
            this.tbBankAccountNumber.DecmailRound = 2;
            this.tbBankAccountNumber.DelayedTextChangedTimeout = 0;
            this.tbBankAccountNumber.IsDecmailRound = false;
            this.tbBankAccountNumber.Label = "Account Number";
            this.tbBankAccountNumber.LabelArabic = "رقم الحساب";
            this.tbBankAccountNumber.Location = new System.Drawing.Point(396, 16);
            this.tbBankAccountNumber.Name = "tbBankAccountNumber";
            this.tbBankAccountNumber.Size = new System.Drawing.Size(157, 21);
            this.tbBankAccountNumber.TabIndex = 1;
            // 
            // groupBoxAddress
            // 
            this.groupBoxAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxAddress.Controls.Add(this.tbWorkAdrees);
            this.groupBoxAddress.Controls.Add(this.tbWebSite);
            this.groupBoxAddress.Controls.Add(this.tbFax);
            this.groupBoxAddress.Controls.Add(this.tbEmail);
            this.groupBoxAddress.Controls.Add(this.tbLandPhone);
            this.groupBoxAddress.Controls.Add(this.tbHomeAdrees);
            this.groupBoxAddress.Controls.Add(this.tbPostCode);
            this.groupBoxAddress.Controls.Add(this.tbCellPhone);
            this.groupBoxAddress.Location = new System.Drawing.Point(15, 289);
            this.groupBoxAddress.Name = "groupBoxAddress";
            this.groupBoxAddress.Size = new System.Drawing.Size(680, 124);
            this.groupBoxAddress.TabIndex = 281;
            this.groupBoxAddress.TabStop = false;
            this.groupBoxAddress.Text = "Address";
            // 
            // tbWorkAdrees
            // 
            this.tbWorkAdrees.DecmailRound = 2;
            this.tbWorkAdrees.DelayedTextChangedTimeout = 0;
            this.tbWorkAdrees.IsDecmailRound = false;
            this.tbWorkAdrees.Label = "Work Adrees";
            this.tbWorkAdrees.LabelArabic = "عنوان العمل";
            this.tbWorkAdrees.Location = new System.Drawing.Point(92, 94);
            this.tbWorkAdrees.Name = "tbWorkAdrees";
            this.tbWorkAdrees.Size = new System.Drawing.Size(157, 21);
            this.tbWorkAdrees.TabIndex = 6;
            // 
            // tbWebSite
            // 
            this.tbWebSite.DecmailRound = 2;
            this.tbWebSite.DelayedTextChangedTimeout = 0;
            this.tbWebSite.IsDecmailRound = false;
            this.tbWebSite.Label = "WebSite";
            this.tbWebSite.LabelArabic = "الموقع الالكتروني";
            this.tbWebSite.Location = new System.Drawing.Point(92, 68);
            this.tbWebSite.Name = "tbWebSite";
            this.tbWebSite.Size = new System.Drawing.Size(157, 21);
            this.tbWebSite.TabIndex = 4;
            // 
            // tbFax
            // 
            this.tbFax.DecmailRound = 2;
            this.tbFax.DelayedTextChangedTimeout = 0;
            this.tbFax.IsDecmailRound = false;
            this.tbFax.Label = "Fax";
            this.tbFax.LabelArabic = "فاكس";
            this.tbFax.Location = new System.Drawing.Point(92, 42);
            this.tbFax.Name = "tbFax";
            this.tbFax.Size = new System.Drawing.Size(157, 21);
            this.tbFax.TabIndex = 2;
            // 
            // tbEmail
            // 
            this.tbEmail.DecmailRound = 2;
            this.tbEmail.DelayedTextChangedTimeout = 0;
            this.tbEmail.IsDecmailRound = false;
            this.tbEmail.Label = "Email";
            this.tbEmail.LabelArabic = "البريد الالكتروني";
            this.tbEmail.Location = new System.Drawing.Point(396, 42);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(157, 21);
            this.tbEmail.TabIndex = 3;
            // 
            // tbLandPhone
            // 
            this.tbLandPhone.DecmailRound = 2;
            this.tbLandPhone.DelayedTextChangedTimeout = 0;
            this.tbLandPhone.IsDecmailRound = false;
            this.tbLandPhone.Label = "Land Phone";
            this.tbLandPhone.LabelArabic = "الهاتف الارضي";
            this.tbLandPhone.Location = new System.Drawing.Point(92, 16);
            this.tbLandPhone.Name = "tbLandPhone";
            this.tbLandPhone.Size = new System.Drawing.Size(157, 21);
            this.tbLandPhone.TabIndex = 0;
            // 
            // tbHomeAdrees
            // 
            this.tbHomeAdrees.DecmailRound = 2;
            this.tbHomeAdrees.DelayedTextChangedTimeout = 0;
            this.tbHomeAdrees.IsDecmailRound = false;
            this.tbHomeAdrees.Label = "Home Adrees";
            this.tbHomeAdrees.LabelArabic = "عنوان البيت";
            this.tbHomeAdrees.Location = new System.Drawing.Point(396, 68);
            this.tbHomeAdrees.Name = "tbHomeAdrees";
            this.tbHomeAdrees.Size = new System.Drawing.Size(157, 21);
            this.tbHomeAdrees.TabIndex = 5;
            // 
            // tbPostCode
            // 
            this.tbPostCode.DecmailRound = 2;
            this.tbPostCode.DelayedTextChangedTimeout = 0;
            this.tbPostCode.IsDecmailRound = false;
            this.tbPostCode.Label = "Post Code";
            this.tbPostCode.LabelArabic = "الرقم البريدي";
            this.tbPostCode.Location = new System.Drawing.Point(396, 94);
            this.tbPostCode.Name = "tbPostCode";
            this.tbPostCode.Size = new System.Drawing.Size(157, 21);
            this.tbPostCode.TabIndex = 7;
            // 
            // tbCellPhone
            // 
            this.tbCellPhone.DecmailRound = 2;
            this.tbCellPhone.DelayedTextChangedTimeout = 0;
            this.tbCellPhone.IsDecmailRound = false;
            this.tbCellPhone.Label = "Cell Phone";
            this.tbCellPhone.LabelArabic = "المحمول";
            this.tbCellPhone.Location = new System.Drawing.Point(396, 16);
            this.tbCellPhone.Name = "tbCellPhone";
            this.tbCellPhone.Size = new System.Drawing.Size(157, 21);
            this.tbCellPhone.TabIndex = 1;
            // 
            // gcSalaryElementIndex
            // 
            this.gcSalaryElementIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcSalaryElementIndex.Location = new System.Drawing.Point(3, 95);
            this.gcSalaryElementIndex.MainView = this.gvSalaryElementIndex;
            this.gcSalaryElementIndex.Name = "gcSalaryElementIndex";
            this.gcSalaryElementIndex.Size = new System.Drawing.Size(972, 398);
            this.gcSalaryElementIndex.TabIndex = 403;
            this.gcSalaryElementIndex.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSalaryElementIndex});
            // 
            // gvSalaryElementIndex
            // 
            this.gvSalaryElementIndex.GridControl = this.gcSalaryElementIndex;
            this.gvSalaryElementIndex.Name = "gvSalaryElementIndex";
            this.gvSalaryElementIndex.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gvSalaryElementIndex_CustomDrawGroupRow);
            // 
            // tbTotalDeduction
            // 
            this.tbTotalDeduction.DecmailRound = 2;
            this.tbTotalDeduction.DelayedTextChangedTimeout = 0;
            this.tbTotalDeduction.IsDecmailRound = false;
            this.tbTotalDeduction.Label = "Total Deduction";
            this.tbTotalDeduction.LabelArabic = "إجمالي الحسومات";
            this.tbTotalDeduction.Location = new System.Drawing.Point(548, 42);
            this.tbTotalDeduction.Name = "tbTotalDeduction";
            this.tbTotalDeduction.ReadOnly = true;
            this.tbTotalDeduction.Size = new System.Drawing.Size(165, 21);
            this.tbTotalDeduction.TabIndex = 398;
            // 
            // tbSalaryTotal
            // 
            this.tbSalaryTotal.DecmailRound = 2;
            this.tbSalaryTotal.DelayedTextChangedTimeout = 0;
            this.tbSalaryTotal.IsDecmailRound = false;
            this.tbSalaryTotal.Label = "Total Salalry";
            this.tbSalaryTotal.LabelArabic = "الراتب الاجمالي";
            this.tbSalaryTotal.Location = new System.Drawing.Point(240, 42);
            this.tbSalaryTotal.Name = "tbSalaryTotal";
            this.tbSalaryTotal.ReadOnly = true;
            this.tbSalaryTotal.Size = new System.Drawing.Size(165, 21);
            this.tbSalaryTotal.TabIndex = 398;
            // 
            // tbTotalAllowance
            // 
            this.tbTotalAllowance.DecmailRound = 2;
            this.tbTotalAllowance.DelayedTextChangedTimeout = 0;
            this.tbTotalAllowance.IsDecmailRound = false;
            this.tbTotalAllowance.Label = "Total Allowance";
            this.tbTotalAllowance.LabelArabic = "إجمالي الاضافات";
            this.tbTotalAllowance.Location = new System.Drawing.Point(548, 16);
            this.tbTotalAllowance.Name = "tbTotalAllowance";
            this.tbTotalAllowance.ReadOnly = true;
            this.tbTotalAllowance.Size = new System.Drawing.Size(165, 21);
            this.tbTotalAllowance.TabIndex = 398;
            // 
            // tbBasicSalary
            // 
            this.tbBasicSalary.DecmailRound = 2;
            this.tbBasicSalary.DelayedTextChangedTimeout = 0;
            this.tbBasicSalary.IsDecmailRound = false;
            this.tbBasicSalary.Label = "Basic Salalry";
            this.tbBasicSalary.LabelArabic = "الراتب الاساسي";
            this.tbBasicSalary.Location = new System.Drawing.Point(240, 16);
            this.tbBasicSalary.Name = "tbBasicSalary";
            this.tbBasicSalary.ReadOnly = true;
            this.tbBasicSalary.Size = new System.Drawing.Size(165, 21);
            this.tbBasicSalary.TabIndex = 398;
            // 
            // btnSalaryElementAdd
            // 
            this.btnSalaryElementAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSalaryElementAdd.ImageOptions.Image")));
            this.btnSalaryElementAdd.Location = new System.Drawing.Point(21, 54);
            this.btnSalaryElementAdd.Name = "btnSalaryElementAdd";
            this.btnSalaryElementAdd.Size = new System.Drawing.Size(35, 35);
            this.btnSalaryElementAdd.TabIndex = 2;
            this.btnSalaryElementAdd.Text = "simpleButton1";
            this.btnSalaryElementAdd.Click += new System.EventHandler(this.btnSalaryElementAdd_Click);
            // 
            // gcOnceOff
            // 
            this.gcOnceOff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcOnceOff.Location = new System.Drawing.Point(0, 0);
            this.gcOnceOff.MainView = this.gvOnceOff;
            this.gcOnceOff.Name = "gcOnceOff";
            this.gcOnceOff.Size = new System.Drawing.Size(982, 499);
            this.gcOnceOff.TabIndex = 0;
            this.gcOnceOff.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvOnceOff});
            // 
            // gvOnceOff
            // 
            this.gvOnceOff.GridControl = this.gcOnceOff;
            this.gvOnceOff.Name = "gvOnceOff";
            // 
            // groupBoxSkills
            // 
            this.groupBoxSkills.Controls.Add(this.gcSkills);
            this.groupBoxSkills.Controls.Add(this.btnDeleteSkills);
            this.groupBoxSkills.Controls.Add(this.btnAddSkills);
            this.groupBoxSkills.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxSkills.Location = new System.Drawing.Point(0, 0);
            this.groupBoxSkills.Name = "groupBoxSkills";
            this.groupBoxSkills.Size = new System.Drawing.Size(982, 499);
            this.groupBoxSkills.TabIndex = 0;
            this.groupBoxSkills.TabStop = false;
            this.groupBoxSkills.Text = "Skills";
            // 
            // gcSkills
            // 
            this.gcSkills.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcSkills.Location = new System.Drawing.Point(6, 60);
            this.gcSkills.MainView = this.gvSkills;
            this.gcSkills.Name = "gcSkills";
            this.gcSkills.Size = new System.Drawing.Size(970, 433);
            this.gcSkills.TabIndex = 5;
            this.gcSkills.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSkills});
            // 
            // gvSkills
            // 
            this.gvSkills.GridControl = this.gcSkills;
            this.gvSkills.Name = "gvSkills";
            // 
            // btnDeleteSkills
            // 
            this.btnDeleteSkills.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteSkills.ImageOptions.Image")));
            this.btnDeleteSkills.Location = new System.Drawing.Point(48, 19);
            this.btnDeleteSkills.Name = "btnDeleteSkills";
            this.btnDeleteSkills.Size = new System.Drawing.Size(35, 35);
            this.btnDeleteSkills.TabIndex = 3;
            this.btnDeleteSkills.Text = "simpleButton1";
            this.btnDeleteSkills.Click += new System.EventHandler(this.btnDeleteSkills_Click);
            // 
            // btnAddSkills
            // 
            this.btnAddSkills.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddSkills.ImageOptions.Image")));
            this.btnAddSkills.Location = new System.Drawing.Point(6, 19);
            this.btnAddSkills.Name = "btnAddSkills";
            this.btnAddSkills.Size = new System.Drawing.Size(35, 35);
            this.btnAddSkills.TabIndex = 4;
            this.btnAddSkills.Text = "simpleButton1";
            this.btnAddSkills.Click += new System.EventHandler(this.btnAddSkills_Click);
            // 
            // gcDocument
            // 
            this.gcDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcDocument.Location = new System.Drawing.Point(3, 61);
            this.gcDocument.MainView = this.gvDocument;
            this.gcDocument.Name = "gcDocument";
            this.gcDocument.Size = new System.Drawing.Size(972, 433);
            this.gcDocument.TabIndex = 8;
            this.gcDocument.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDocument});
            // 
            // gvDocument
            // 
            this.gvDocument.GridControl = this.gcDocument;
            this.gvDocument.Name = "gvDocument";
            this.gvDocument.CalcRowHeight += new DevExpress.XtraGrid.Views.Grid.RowHeightEventHandler(this.gvDocument_CalcRowHeight);
            // 
            // btnDeleteDocument
            // 
            this.btnDeleteDocument.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteDocument.ImageOptions.Image")));
            this.btnDeleteDocument.Location = new System.Drawing.Point(81, 20);
            this.btnDeleteDocument.Name = "btnDeleteDocument";
            this.btnDeleteDocument.Size = new System.Drawing.Size(35, 35);
            this.btnDeleteDocument.TabIndex = 6;
            this.btnDeleteDocument.Text = "simpleButton1";
            this.btnDeleteDocument.Click += new System.EventHandler(this.btnDeleteDocument_Click);
            // 
            // btnEditDocument
            // 
            this.btnEditDocument.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnEditDocument.ImageOptions.Image")));
            this.btnEditDocument.Location = new System.Drawing.Point(42, 20);
            this.btnEditDocument.Name = "btnEditDocument";
            this.btnEditDocument.Size = new System.Drawing.Size(35, 35);
            this.btnEditDocument.TabIndex = 7;
            this.btnEditDocument.Text = "simpleButton1";
            this.btnEditDocument.Click += new System.EventHandler(this.btnEditDocument_Click);
            // 
            // btnAddDocument
            // 
            this.btnAddDocument.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddDocument.ImageOptions.Image")));
            this.btnAddDocument.Location = new System.Drawing.Point(3, 20);
            this.btnAddDocument.Name = "btnAddDocument";
            this.btnAddDocument.Size = new System.Drawing.Size(35, 35);
            this.btnAddDocument.TabIndex = 7;
            this.btnAddDocument.Text = "simpleButton1";
            this.btnAddDocument.Click += new System.EventHandler(this.btnAddDocument_Click);
            // 
            // tabControl_Employee
            // 
            this.tabControl_Employee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_Employee.Location = new System.Drawing.Point(0, 42);
            this.tabControl_Employee.Name = "tabControl_Employee";
            this.tabControl_Employee.SelectedTabPage = this.tabPageInfo;
            this.tabControl_Employee.Size = new System.Drawing.Size(984, 527);
            this.tabControl_Employee.TabIndex = 9;
            this.tabControl_Employee.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageInfo,
            this.tabPageEmployeeDevelopment,
            this.tabPageSalaryElement,
            this.tabPageOnceOff,
            this.tabPageLinks,
            this.tabPageDocuments,
            this.tabOnceOffCalc,
            this.tabVactionOrders});
            this.tabControl_Employee.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_Employee_SelectedPageChanged);
            // 
            // tabPageInfo
            // 
            this.tabPageInfo.Controls.Add(this.tbNote);
            this.tabPageInfo.Controls.Add(this.gbInfor);
            this.tabPageInfo.Controls.Add(this.pictureEdit);
            this.tabPageInfo.Controls.Add(this.groupBoxAddress);
            this.tabPageInfo.Controls.Add(this.groupBoxBank);
            this.tabPageInfo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabPageInfo.ImageOptions.Image")));
            this.tabPageInfo.Name = "tabPageInfo";
            this.tabPageInfo.Size = new System.Drawing.Size(982, 499);
            this.tabPageInfo.Text = "Info";
            // 
            // tabPageEmployeeDevelopment
            // 
            this.tabPageEmployeeDevelopment.Controls.Add(this.groupBoxSkills);
            this.tabPageEmployeeDevelopment.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabPageEmployeeDevelopment.ImageOptions.Image")));
            this.tabPageEmployeeDevelopment.Name = "tabPageEmployeeDevelopment";
            this.tabPageEmployeeDevelopment.Size = new System.Drawing.Size(982, 499);
            this.tabPageEmployeeDevelopment.Text = "Employee Development";
            // 
            // tabPageSalaryElement
            // 
            this.tabPageSalaryElement.Controls.Add(this.gcSalaryElementIndex);
            this.tabPageSalaryElement.Controls.Add(this.tbTotalDeduction);
            this.tabPageSalaryElement.Controls.Add(this.btnSalaryElementAdd);
            this.tabPageSalaryElement.Controls.Add(this.tbSalaryTotal);
            this.tabPageSalaryElement.Controls.Add(this.tbBasicSalary);
            this.tabPageSalaryElement.Controls.Add(this.tbTotalAllowance);
            this.tabPageSalaryElement.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabPageSalaryElement.ImageOptions.Image")));
            this.tabPageSalaryElement.Name = "tabPageSalaryElement";
            this.tabPageSalaryElement.Size = new System.Drawing.Size(982, 499);
            this.tabPageSalaryElement.Text = "Salary Elements";
            // 
            // tabPageOnceOff
            // 
            this.tabPageOnceOff.Controls.Add(this.gcOnceOff);
            this.tabPageOnceOff.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabPageOnceOff.ImageOptions.Image")));
            this.tabPageOnceOff.Name = "tabPageOnceOff";
            this.tabPageOnceOff.Size = new System.Drawing.Size(982, 499);
            this.tabPageOnceOff.Text = "Once Off";
            // 
            // tabPageLinks
            // 
            this.tabPageLinks.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabPageLinks.ImageOptions.Image")));
            this.tabPageLinks.Name = "tabPageLinks";
            this.tabPageLinks.Size = new System.Drawing.Size(982, 499);
            this.tabPageLinks.Text = "Attachments";
            // 
            // tabPageDocuments
            // 
            this.tabPageDocuments.Controls.Add(this.gcDocument);
            this.tabPageDocuments.Controls.Add(this.btnDeleteDocument);
            this.tabPageDocuments.Controls.Add(this.btnAddDocument);
            this.tabPageDocuments.Controls.Add(this.btnEditDocument);
            this.tabPageDocuments.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabPageDocuments.ImageOptions.Image")));
            this.tabPageDocuments.Name = "tabPageDocuments";
            this.tabPageDocuments.Size = new System.Drawing.Size(982, 499);
            this.tabPageDocuments.Text = "Documents";
            // 
            // tabOnceOffCalc
            // 
            this.tabOnceOffCalc.Controls.Add(this.gcOnceOffCalculationEmployee);
            this.tabOnceOffCalc.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("tabOnceOffCalc.ImageOptions.SvgImage")));
            this.tabOnceOffCalc.Name = "tabOnceOffCalc";
            this.tabOnceOffCalc.Size = new System.Drawing.Size(982, 499);
            this.tabOnceOffCalc.Text = "Once Off Calc";
            // 
            // gcOnceOffCalculationEmployee
            // 
            this.gcOnceOffCalculationEmployee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcOnceOffCalculationEmployee.Location = new System.Drawing.Point(0, 0);
            this.gcOnceOffCalculationEmployee.MainView = this.gvOnceOffCalculationEmployee;
            this.gcOnceOffCalculationEmployee.Name = "gcOnceOffCalculationEmployee";
            this.gcOnceOffCalculationEmployee.Size = new System.Drawing.Size(982, 499);
            this.gcOnceOffCalculationEmployee.TabIndex = 1;
            this.gcOnceOffCalculationEmployee.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvOnceOffCalculationEmployee});
            // 
            // gvOnceOffCalculationEmployee
            // 
            this.gvOnceOffCalculationEmployee.GridControl = this.gcOnceOffCalculationEmployee;
            this.gvOnceOffCalculationEmployee.Name = "gvOnceOffCalculationEmployee";
            // 
            // tabVactionOrders
            // 
            this.tabVactionOrders.Controls.Add(this.gcVacationOrders);
            this.tabVactionOrders.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabVactionOrders.ImageOptions.Image")));
            this.tabVactionOrders.Margin = new System.Windows.Forms.Padding(2);
            this.tabVactionOrders.Name = "tabVactionOrders";
            this.tabVactionOrders.Size = new System.Drawing.Size(982, 499);
            this.tabVactionOrders.Text = "Vacation Orders";
            // 
            // gcVacationOrders
            // 
            this.gcVacationOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcVacationOrders.Location = new System.Drawing.Point(0, 0);
            this.gcVacationOrders.MainView = this.gvVacationOrders;
            this.gcVacationOrders.Name = "gcVacationOrders";
            this.gcVacationOrders.Size = new System.Drawing.Size(982, 499);
            this.gcVacationOrders.TabIndex = 2;
            this.gcVacationOrders.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvVacationOrders});
            // 
            // gvVacationOrders
            // 
            this.gvVacationOrders.GridControl = this.gcVacationOrders;
            this.gvVacationOrders.Name = "gvVacationOrders";
            // 
            // frmEmployeeItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 569);
            this.Controls.Add(this.tabControl_Employee);
            this.Controls.Add(this.tsEmployeeItem);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmEmployeeItem";
            this.Text = "Employee Item";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmEmployeeItem_FormClosed);
            this.Load += new System.EventHandler(this.frmEmployeeItem_Load);
            this.Shown += new System.EventHandler(this.frmEmployeeItem_Shown);
            this.gbInfor.ResumeLayout(false);
            this.gbInfor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbBranch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbNationality.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbProfession.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbDepartment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtIDExpiry.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtIDExpiry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtJoiningDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtJoiningDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtServiceEndDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtServiceEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateOfBirth.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateOfBirth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbClassification.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).EndInit();
            this.groupBoxBank.ResumeLayout(false);
            this.groupBoxBank.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbAccruedSalaryAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbBank.Properties)).EndInit();
            this.groupBoxAddress.ResumeLayout(false);
            this.groupBoxAddress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSalaryElementIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSalaryElementIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcOnceOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOnceOff)).EndInit();
            this.groupBoxSkills.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcSkills)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSkills)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl_Employee)).EndInit();
            this.tabControl_Employee.ResumeLayout(false);
            this.tabPageInfo.ResumeLayout(false);
            this.tabPageInfo.PerformLayout();
            this.tabPageEmployeeDevelopment.ResumeLayout(false);
            this.tabPageSalaryElement.ResumeLayout(false);
            this.tabPageSalaryElement.PerformLayout();
            this.tabPageOnceOff.ResumeLayout(false);
            this.tabPageDocuments.ResumeLayout(false);
            this.tabOnceOffCalc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcOnceOffCalculationEmployee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOnceOffCalculationEmployee)).EndInit();
            this.tabVactionOrders.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcVacationOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVacationOrders)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
