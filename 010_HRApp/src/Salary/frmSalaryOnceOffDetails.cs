/*
 * Lists salary once-off items in a filterable grid and opens the item form to add or edit them. On
 * load the grid columns are built and any saved layout is restored, then the search panel is
 * filled and a first search runs. The shared _search object keeps its values between searches,
 * including the employee and branch chosen through the selection dialogs. _salaryOnceOffItems
 * holds the last result and is the grid's data source. Add and edit pass the record id to
 * frmSalaryOnceOffItem through AppHelper.Id, and the list is searched again afterwards. The grid
 * layout is saved on close under the form name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using FDM;
using Data;
using Data.VO.Commons;
using Data.VO.HR;
using Data.VO.Store;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using AppServer.XtraGrid;
using Data.VO.HR.Salary;
using FDM.HR.Salaray;
using FDM.HR.Salary;
using HelperName = Data.CommonMethods.HelperName;

namespace HRApp.Salary
{
    public partial class frmSalaryOnceOffDetails : AppFormBase
    {
        #region Fileds

        #region Coolections
        /// <summary>
        /// Result of the last search, bound to the grid; the delete and print buttons read it.
        /// </summary>
        IList<SalaryOnceOffItemVO> _salaryOnceOffItems = new List<SalaryOnceOffItemVO>();
        #endregion

        #region Fdms
        SalaryOnceOffFDM _fdm = new SalaryOnceOffFDM();
        #endregion

        #region VOs
        /// <summary>
        /// Filter object reused by every search; dgSearch rewrites most of its fields each time,
        /// but Employee and Branch are set by the selection dialogs.
        /// </summary>
        SalaryOnceOffFDM.Search _search = new SalaryOnceOffFDM.Search();

        /// <summary>
        /// Static, so all instances share it. InitializeSearch uses it to preselect the kind combo,
        /// and the add button passes it on to frmSalaryOnceOffItem.
        /// </summary>
        public static SalaryOnceOffVO.Kinds Kind;
        #endregion

        /// <summary>
        /// Holds the text returned by the delete call, which is then shown to the user.
        /// </summary>
        string msg = "";

        #endregion

        #region Constructor Method
        public frmSalaryOnceOffDetails()
        {
            InitializeComponent();
        }
        #endregion

        #region Events

        /// <summary>
        /// Order matters: columns must exist before RestoreLayoutFromXml and data binding, and the
        /// user list must be filled before dgSearch reads its check states. Any exception on load
        /// is caught and shown.
        /// </summary>
        private void frmOrderIndex_Load(object sender, EventArgs e)
        {
            #region Try

            try
            {
                createSalaryElementGrid();
                layOutControls();

                InitializeSearch();
                dgSearch();
                tsItems();
            }
            #endregion
            #region Catch

            catch (Exception ex)
            {
                ex.ShowException();
            }
            #endregion
        }

        private void tsItems()
        {
            this.tsSalaryOnceOffIndex.AddCustomization();
        }

        /// <summary>
        /// Applies only when the application runs right-to-left; otherwise the designer positions
        /// are kept.
        /// </summary>
        private void layOutControls()
        {
            #region Arabic

            if (AppHelper.RightToLeft)
            {
                foreach (Control control in this.navBarGroupControlContainer1.Controls)
                {
                    #region User

                    // The users label is placed from the combo's width, its own width and its text
                    // length, taken before the text changes. With the designer sizes that is 119 +
                    // 41 + 5 ("Users") = 165. Every other control gets the common left shift.
                    if (control.Name.Equals(this.lUsers.Name))
                    {
                        control.Left = cbUsers.Width + control.Width + control.Text.Length;
                        control.Text = "المستخدمين";
                    }
                    #endregion
                    #region Others

                    else { control.Left = AppHelper.ControlLeftShift; }
                    #endregion

                }
                this.Text = "البدلات/الحسومات الانية";
            }
            #endregion
        }

        #region Main

        /// <summary>
        /// Dispatches on the clicked toolbar item's Name; names not listed here do nothing.
        /// </summary>
        private void tsOrderIndex_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;

                case "btnAdd":
                    // Clears the shared id before the item dialog opens, so no earlier record id
                    // is carried into the add.
                    AppHelper.Id = Guid.Empty;
                    frmSalaryOnceOffItem.Kind = Kind;
                    ShowFormDialog<frmSalaryOnceOffItem>();
                    // Runs after ShowFormDialog returns, refreshing the list with whatever the
                    // dialog saved.
                    this.searchFromToolbar();
                    break;

                case "btnEdit":
                    this.beginEdit();
                    this.searchFromToolbar();
                    break;

                case "btnDelete":

                    #region Validations

                    // With no loaded rows, return leaves the whole handler and nothing is deleted.
                    if (this._salaryOnceOffItems.Count == 0)
                        return;

                    #endregion

                    try
                    {

                        // The focused row is a single item, but the delete is applied to its
                        // parent once-off record, fetched again by id.
                        msg = this._fdm.Delete(this._fdm.GetById(((SalaryOnceOffItemVO)this.gvSalaryOnceOffIndex.GetRow(this.gvSalaryOnceOffIndex.FocusedRowHandle)).SalaryOnceOff.Id));

                        AppHelper.ShowMessage(this, msg);

                        dgSearch();
                    }
                    #region Error

                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }

                    #endregion
                    break;

                case "btnPrint":
                    // Hands the current result list to the inherited currentObj; nothing else
                    // happens here on print.
                    currentObj = _salaryOnceOffItems;

                    break;

                case "btnPrintDefault":
                    gcSalaryOnceOffIndex.ShowPrintDefault();
                    break;

                case "btnRefresh":
                    searchFromToolbar();
                    break;

                case "btnShowCustomization":
                    AppHelper.ShowCustomizationGridForm(this.gvSalaryOnceOffIndex, GetFormName());
                    break;

            }
        }

        #endregion

        private string GetFormName()
        {
            return this.Name;
        }

        /// <summary>
        /// Wraps dgSearch so a failure, such as a non-numeric code, is shown with this form as
        /// owner instead of being thrown.
        /// </summary>
        private void searchFromToolbar()
        {
            try
            {
                dgSearch();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }


        private void beginEdit()
        {
            #region Selected Row Validation

            // A negative handle means no data row is focused, so there is nothing to edit.
            if (this.gvSalaryOnceOffIndex.FocusedRowHandle < 0)
                return;

            #endregion


            // Takes the id of the parent once-off record, not of the item row, and passes it to
            // the dialog through AppHelper.Id.
            AppHelper.Id = ((SalaryOnceOffItemVO)this.gvSalaryOnceOffIndex.GetRow(this.gvSalaryOnceOffIndex.FocusedRowHandle)).SalaryOnceOff.Id;

            ShowFormDialog<frmSalaryOnceOffItem>();
        }

        /// <summary>
        /// Builds the 16 grid columns in code. One col variable is reused for each new column, and
        /// i gives them VisibleIndex 1 to 16 in the order added.
        /// </summary>
        private void createSalaryElementGrid()
        {
            #region Variables

            int i = 1;

            #endregion

            #region Column

            GridColumn col = new GridColumn();
            #endregion

            #region Employee
            col.VisibleIndex = i++;
            // Dotted field names bind to nested properties of each SalaryOnceOffItemVO row, here
            // the item's employee.
            col.Name = "Employee.Code";
            col.FieldName = "Employee.Code";
            col.Caption = HelperName.Code;
            this.gvSalaryOnceOffIndex.Columns.Add(col);


            col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "Employee.Name";
            col.FieldName = "Employee.Name";
            col.Caption = HelperName.EmployeeName;
            this.gvSalaryOnceOffIndex.Columns.Add(col);
            #endregion
            #region Once Off
            col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "SalaryOnceOff.Code";
            col.FieldName = "SalaryOnceOff.Code";
            col.Caption = HelperName.Code;
            this.gvSalaryOnceOffIndex.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "SalaryOnceOff.KindDescription";
            col.FieldName = "SalaryOnceOff.KindDescription";
            col.Caption = HelperName.Description;
            this.gvSalaryOnceOffIndex.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "SalaryOnceOff.OnceOffDate";
            col.FieldName = "SalaryOnceOff.OnceOffDate";
            col.Caption = HelperName.Date;
            this.gvSalaryOnceOffIndex.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "SalaryOnceOff.EffectiveDate";
            col.FieldName = "SalaryOnceOff.EffectiveDate";
            col.Caption = HelperName.EffectiveDate;
            this.gvSalaryOnceOffIndex.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "SalaryOnceOff.Total";
            col.FieldName = "SalaryOnceOff.Total";
            col.Caption = HelperName.Total;
            // The Total, Amount, Quantity and calculation amount columns get sum summaries both
            // per group and in the footer.
            col.AddGroupSummary(DevExpress.Data.SummaryItemType.Sum, ref this.gvSalaryOnceOffIndex);
            col.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum, ref this.gvSalaryOnceOffIndex);
            col.AddDisplayFormat_ShowZeroShowNegative();
            this.gvSalaryOnceOffIndex.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "Branch.Name";
            col.FieldName = "Branch.Name";
            col.Caption = HelperName.Branch;
            this.gvSalaryOnceOffIndex.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "SalaryOnceOff.Note";
            col.FieldName = "SalaryOnceOff.Note";
            col.Caption = HelperName.Note;
            col.OptionsColumn.AllowEdit = false;
            this.gvSalaryOnceOffIndex.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "Amount";
            col.FieldName = "Amount";
            col.Caption = HelperName.Amount;
            col.AddGroupSummary(DevExpress.Data.SummaryItemType.Sum, ref this.gvSalaryOnceOffIndex);
            col.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum, ref this.gvSalaryOnceOffIndex);
            col.AddDisplayFormat_ShowZeroShowNegative();
            this.gvSalaryOnceOffIndex.Columns.Add(col);


            col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "IsCalculated";
            col.FieldName = "IsCalculated";
            col.Caption = HelperName.IsCalculated;
            this.gvSalaryOnceOffIndex.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "Element.Code";
            col.FieldName = "Element.Code";
            col.Caption = HelperName.Code;
            this.gvSalaryOnceOffIndex.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "Element.Name";
            col.FieldName = "Element.Name";
            col.Caption = HelperName.Name;
            this.gvSalaryOnceOffIndex.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "Quantity";
            col.FieldName = "Quantity";
            col.Caption = HelperName.Quantity;
            col.AddGroupSummary(DevExpress.Data.SummaryItemType.Sum, ref this.gvSalaryOnceOffIndex);
            col.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum, ref this.gvSalaryOnceOffIndex);
            col.AddDisplayFormat_ShowZeroShowNegative();
            this.gvSalaryOnceOffIndex.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "OnceOffCalculation.Amount";
            col.FieldName = "OnceOffCalculation.Amount";
            col.Caption = HelperName.Amount + " " + HelperName.OnceOffSalaryEquation;
            col.AddGroupSummary(DevExpress.Data.SummaryItemType.Sum, ref this.gvSalaryOnceOffIndex);
            col.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum, ref this.gvSalaryOnceOffIndex);
            col.AddDisplayFormat_ShowZeroShowNegative();
            this.gvSalaryOnceOffIndex.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "OnceOffCalculation.Name";
            col.FieldName = "OnceOffCalculation.Name";
            col.Caption = HelperName.OnceOffSalaryEquation;
            col.AddDisplayFormat_ShowZeroShowNegative();
            this.gvSalaryOnceOffIndex.Columns.Add(col);
            #endregion
            #region Editing

            // The whole view is made read-only after the columns are added; editing goes through
            // the item dialog.
            this.gvSalaryOnceOffIndex.OptionsBehavior.Editable = false;

            #endregion

            #region Report Setting

            AppServer.XtraGrid.GridHelper.ReportSetting(this.gvSalaryOnceOffIndex, false, false);

            #endregion

            // Restored last so a layout saved earlier overrides the defaults above; the key is the
            // form name, the same one OnFormClosing uses.
            this.gvSalaryOnceOffIndex.RestoreLayoutFromXml(this.Name);
        }

        #region Methods

        /// <summary>
        /// Sets the starting filter values and fills the users combo from the server. Only the from
        /// date gets a default, one month back from now.
        /// </summary>
        private void InitializeSearch()
        {

            // date
            #region Date

            this.dtFrom.DateTime = DateTime.Now.AddMonths(-1);
            // The combo is filled from the Kinds enum, which replaces the designer's fixed items,
            // and then set to the static Kind.
            this.cbOnceOffKind.EnumDataSource = typeof(SalaryOnceOffVO.Kinds);
            this.cbOnceOffKind.SelectedValue = Kind;

            #endregion

            #region User

            IList<UserVO> users = this._fdm.GetAllUsersForSearch();

            foreach (var item in users)
            {
                #region User Item

                CheckedListBoxItem userItem = new CheckedListBoxItem();
                userItem.Description = item.Name;
                // The user's Guid id is kept in Tag; dgSearch casts it back to Guid for each
                // checked user.
                userItem.Tag = item.Id;
                userItem.CheckState = CheckState.Unchecked;

                #endregion

                this.cbUsers.Properties.Items.Add(userItem);
            }
            #endregion

            // Aligns the search controls and sizes the grid once the user combo is filled.
            ExtensionMethods.AlignControlsInNavGroup(ref this.gcSalaryOnceOffIndex, ref this.navBarGroupControlContainer1, this.Height, tsSalaryOnceOffIndex.Height, this.cbUsers.Width);
        }

        /// <summary>
        /// Copies the panel values into _search, fetches the matching items and binds them to the
        /// grid.
        /// </summary>
        private void dgSearch()
        {
            #region Set Values

            // The time of day is dropped, so From starts at midnight of the chosen day.
            this._search.From = new DateTime(this.dtFrom.DateTime.Year, this.dtFrom.DateTime.Month, this.dtFrom.DateTime.Day);
            // To is moved to the last moment of the chosen day, so the whole last day is included
            // whatever time the picker holds.
            this._search.To = this.dtToDate.DateTime.Date.AddDays(1).AddTicks(-1);

            // An empty box becomes 0. Non-numeric text makes Convert.ToInt32 throw, and the
            // caller's catch shows the error.
            this._search.FromCode = !string.IsNullOrEmpty(this.tbFromCode.Text) ? Convert.ToInt32(tbFromCode.Text) : 0;

            this._search.ToCode = !string.IsNullOrEmpty(this.tbToCode.Text) ? Convert.ToInt32(tbToCode.Text) : 0;


            // Employee is only cleared here; a non-empty box keeps whatever employee the selection
            // dialog last set.
            if (this.stbEmployee.Text.Equals(""))
                this._search.Employee = null;

            if (this.stbBranch.Text.Equals(""))
                this._search.Branch = null;

            #region Kind
            // The first combo entry is treated as no kind filter (null); any other entry is cast
            // to the Kinds enum.
            if (this.cbOnceOffKind.SelectedIndex == 0)
            {
                this._search.Kind = null;
            }
            else
            {
                this._search.Kind = (SalaryOnceOffVO.Kinds)cbOnceOffKind.SelectedValue;
            }
            #endregion

            this._search.Note = this.tbNote.Text;

            #region Users

            // Cleared first so checks from earlier searches do not build up. If no user is
            // checked, the list stays empty.
            this._search.UserIds.Clear();
            for (int i = 0; i < cbUsers.Properties.Items.Count; i++)
            {
                if (cbUsers.Properties.Items[i].CheckState == CheckState.Checked)
                {
                    this._search.UserIds.Add((Guid)cbUsers.Properties.Items[i].Tag);
                }
            }

            #endregion

            // Sends the check box state to the server search in isEffectiveDate.
            this._search.isEffectiveDate = this.cbEffectiveDate.Checked;

            #endregion

            // The new result replaces the list and rebinds the grid, so any earlier row selection
            // is lost.
            this._salaryOnceOffItems = this._fdm.GetByItemSearch(this._search);

            gcSalaryOnceOffIndex.DataSource = _salaryOnceOffItems;
        }
        #endregion

        /// <summary>
        /// Double-clicking a row does the same as the edit button, but the list is not searched
        /// again afterwards.
        /// </summary>
        private void gvOrderIndex_DoubleClick(object sender, EventArgs e)
        {
            beginEdit();
        }

        private void navBarControl_SizeChanged(object sender, EventArgs e)
        {
            ExtensionMethods.navBarControl_SizeChanged(ref this.navBarControl, ref this.gcSalaryOnceOffIndex, tsSalaryOnceOffIndex, this.Height, this.Width);
        }

        #region Text Box Select

        /// <summary>
        /// After the modal dialog closes, the selection is read from AppHelper.Obj. Anything that
        /// is not an EmployeeVO, including no selection, clears the filter, and ?. then clears the
        /// box text.
        /// </summary>
        private void stbEmployee_SelectClick(object sender, EventArgs e)
        {
            frmServerSelect frm = new frmServerSelect(frmServerSelect.Kinds.Employee);
            frm.ShowDialog();

            this._search.Employee = AppHelper.Obj as EmployeeVO;
            this.stbEmployee.Text = this._search.Employee?.Name;
        }

        /// <summary>
        /// Same as the employee picker, but for a BranchVO.
        /// </summary>
        private void stbBranch_SelectClick(object sender, EventArgs e)
        {
            frmServerSelect frm = new frmServerSelect(frmServerSelect.Kinds.branch);
            frm.ShowDialog();

            this._search.Branch = AppHelper.Obj as BranchVO;
            this.stbBranch.Text = this._search.Branch?.Name;
        }
        private void stbProperty_SelectClick(object sender, EventArgs e)
        {
            frmServerSelect frm = new frmServerSelect(frmServerSelect.Kinds.PropertyAll);
            frm.ShowDialog();
        }
        #endregion

        /// <summary>
        /// Saves the grid layout after the base closing logic, under the form name, so
        /// createSalaryElementGrid restores it next time.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            gvSalaryOnceOffIndex.SaveLayoutToXml(this.Name);
        }



        #endregion
    }
}
