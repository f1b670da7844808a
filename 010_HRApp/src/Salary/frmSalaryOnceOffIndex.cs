/*
 * Lists salary once-off records that match filters set in a side panel, and opens forms to add,
 * edit or delete them. On load, the form adds two toolbar buttons, builds the grid columns,
 * applies the right-to-left layout, fills the filter controls and runs a first search. Each search
 * copies the control values into one reused search object and binds the grid to the list that
 * SalaryOnceOffFDM returns. The static Kind, set before the form opens, drives the toolbar
 * captions and the default kind filter, and it is handed on to the item and multi-entry forms.
 * After an add, edit, delete or multi-entry action, the grid is refreshed by searching again.
 */
using AppServer;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using Data;
using Data.CommonMethods;
using Data.DAO.Commons;
using Data.VO.Commons;
using Data.VO.HR;
using Data.VO.HR.Salary;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using FDM;
using FDM.HR;
using FDM.HR.Salaray;
using FDM.HR.Salary;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WinControls;

namespace HRApp.Salary
{
    public partial class frmSalaryOnceOffIndex : AppFormBase
    {
        private IList<SalaryOnceOffVO> _salaryOnceOffs = new List<SalaryOnceOffVO>();
        /// <summary>
        /// Static, so it is shared by every instance. It must be set before Load, because
        /// toolStripItems and InitializeSearch both read it.
        /// </summary>
        public static SalaryOnceOffVO.Kinds Kind;
        private SalaryOnceOffFDM _fdm = new SalaryOnceOffFDM();
        /// <summary>
        /// This object is reused for every search. Employee and Branch are written by the select
        /// buttons and survive between searches until dgSearch clears them.
        /// </summary>
        private SalaryOnceOffFDM.Search _search = new SalaryOnceOffFDM.Search();
        private string KindDescription
        {
            get { return DataHelper.GetDescriptionResource(Kind); }
        }


        private string msg = "";
        public frmSalaryOnceOffIndex()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: InitializeSearch must fill the kind and user lists before dgSearch reads
        /// them. An exception skips the remaining steps and is shown to the user.
        /// </summary>
        private void frmOrderIndex_Load(object sender, EventArgs e)
        {
            try
            {
                toolStripItems();
                createSalaryElementGrid();
                layOutControls();
                InitializeSearch();
                dgSearch();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }
        private void toolStripItems()
        {
            // The first argument becomes the button name that tsOrderIndex_ItemClicked matches.
            // Renaming it here means changing the case label there too.
            tsSalaryOnceOffIndex.addButtonBy("AddMultipleDeductionsAndAllowances", "Add Multiple " + KindDescription, "إضافة " + KindDescription + " متعددة", AppServer.Properties.Resources.add);
            tsSalaryOnceOffIndex.addButtonBy("EditMultipleDeductionsAndAllowances", "Edit Multiple " + KindDescription, "تعديل " + KindDescription + " متعددة", AppServer.Properties.Resources.edit);
        }
        private void layOutControls()
        {

            // In right-to-left mode, every panel control except the users label moves to the
            // shared AppHelper.ControlLeftShift offset.
            if (AppHelper.RightToLeft)
            {

                foreach (Control item in navBarGroupControlContainer1.Controls)
                {
                    if (item.Name.Equals("lUsers"))
                    {
                        // The position uses the English text length before the text is replaced.
                        // For example, combo width 119, label width 41 and "Users" (5 characters)
                        // give Left = 165.
                        item.Left = cbUsers.Width + item.Width + item.Text.Length;
                        item.Text = "المستخدمين";
                    }
                    else
                        item.Left = AppHelper.ControlLeftShift;
                }
                this.Text = "البدلات/الحسومات الانية";
            }
        }
        /// <summary>
        /// Dispatches on the clicked item's Name. The standard names come from the tool strip, and
        /// the two multi-entry names come from toolStripItems.
        /// </summary>
        private void tsOrderIndex_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    break;
                case "btnAdd":
                    // The add path sets the shared AppHelper.Id to Guid.Empty, while beginEdit
                    // sets it to the focused row's Id before the same dialog opens.
                    AppHelper.Id = Guid.Empty;
                    frmSalaryOnceOffItem.Kind = Kind;
                    ShowFormDialog<frmSalaryOnceOffItem>();

                    dgSearch();
                    break;
                case "btnEdit":
                    beginEdit();
                    dgSearch();
                    break;
                case "btnDelete":
                    // Returns with nothing deleted when the last search found no rows. Otherwise
                    // the focused row's record is reloaded by Id, passed to Delete, and the
                    // returned message is shown.
                    if (_salaryOnceOffs.Count == 0) return;
                    try
                    {
                        msg = _fdm.Delete(_fdm.GetById(((SalaryOnceOffVO)gvSalaryOnceOffIndex.GetRow(gvSalaryOnceOffIndex.FocusedRowHandle)).Id));
                        AppHelper.ShowMessage(this, msg);
                        dgSearch();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                    // Hands the current result list to the base-class member currentObj.
                    currentObj = _salaryOnceOffs;
                    break;
                case "btnPrintDefault":
                    AppHelper.ShowPrintDefault(gcSalaryOnceOffIndex);
                    break;
                case "btnRefresh":
                    try
                    {
                        dgSearch();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "AddMultipleDeductionsAndAllowances":
                    {
                        frmMultipleDeductionsAndAllowances frm = new frmMultipleDeductionsAndAllowances();
                        // A null record opens the multi-entry form for a new entry of the current
                        // Kind.
                        frm.Show(Kind, null);
                        dgSearch();
                        break;
                    }
                case "EditMultipleDeductionsAndAllowances":
                    {
                        try
                        {
                            SalaryOnceOffVO iv = (SalaryOnceOffVO)gvSalaryOnceOffIndex.GetRow(gvSalaryOnceOffIndex.FocusedRowHandle);
                            // Only rows that carry a MultiEntryCode can be edited as a group. The
                            // thrown message reaches the user through the catch below.
                            if (String.IsNullOrEmpty(iv.MultiEntryCode)) throw new Exception("This record doesn't have Multi Entry Code");

                            frmMultipleDeductionsAndAllowances frm = new frmMultipleDeductionsAndAllowances();
                            frm.Show(Kind, iv);
                            dgSearch();
                        }
                        catch (Exception ex)
                        {

                            AppHelper.ShowException(this, ex);
                        }


                        break;
                    }


            }
        }
        private void beginEdit()
        {
            // A negative handle means no data row is focused, so no dialog opens.
            if (gvSalaryOnceOffIndex.FocusedRowHandle < 0) return;
            AppHelper.Id = ((SalaryOnceOffVO)gvSalaryOnceOffIndex.GetRow(gvSalaryOnceOffIndex.FocusedRowHandle)).Id;
            ShowFormDialog<frmSalaryOnceOffItem>();
        }
        /// <summary>
        /// Adds the columns in order with VisibleIndex 1 to 8, then sets captions by column Name.
        /// The percentage column comes from an extension call and does not use this counter.
        /// </summary>
        private void createSalaryElementGrid()
        {
            int index = 1;
            var gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "Code";
            gridColumn.FieldName = "Code";
            gvSalaryOnceOffIndex.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "KindDescription";
            gridColumn.FieldName = "KindDescription";
            gvSalaryOnceOffIndex.Columns.Add(gridColumn);
            
            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "OnceOffDate";
            gridColumn.FieldName = "OnceOffDate";
            gvSalaryOnceOffIndex.Columns.Add(gridColumn);
            
            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "EffectiveDate";
            gridColumn.FieldName = "EffectiveDate";
            gvSalaryOnceOffIndex.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "Total";
            gridColumn.FieldName = "Total";
            gridColumn.AddDisplayFormat_ShowZeroShowNegative();
            gvSalaryOnceOffIndex.Columns.Add(gridColumn);
            gvSalaryOnceOffIndex.AddPercentageColumn("IsCalculatedPercentage");

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "Branch.Name";
            gridColumn.FieldName = "Branch.Name";
            gvSalaryOnceOffIndex.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "Note";
            gridColumn.FieldName = "Note";
            gridColumn.OptionsColumn.AllowEdit = false;
            gvSalaryOnceOffIndex.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "EmployeesName";
            gridColumn.FieldName = "EmployeesName";
            gridColumn.Caption = HelperName.EmployeeName;
            gvSalaryOnceOffIndex.Columns.Add(gridColumn);

            // In left-to-right mode Total gets no caption here. EmployeesName takes its caption
            // from HelperName in both modes.
            if (!AppHelper.RightToLeft)
            {
                gvSalaryOnceOffIndex.Columns["Code"].Caption = "Code";
                gvSalaryOnceOffIndex.Columns["KindDescription"].Caption = "Kind";
                gvSalaryOnceOffIndex.Columns["EffectiveDate"].Caption = "Effective Date";
                gvSalaryOnceOffIndex.Columns["Note"].Caption = "Note";
                gvSalaryOnceOffIndex.Columns["Branch.Name"].Caption = "Branch Name";
                gvSalaryOnceOffIndex.Columns["OnceOffDate"].Caption = "Once Off Date";
            }
            else
            {
                gvSalaryOnceOffIndex.Columns["Code"].Caption = "كود";
                gvSalaryOnceOffIndex.Columns["EffectiveDate"].Caption = "تاريخ التنفيذ";
                gvSalaryOnceOffIndex.Columns["Note"].Caption = "البيان";
                gvSalaryOnceOffIndex.Columns["Branch.Name"].Caption = "الفرع";
                gvSalaryOnceOffIndex.Columns["OnceOffDate"].Caption = "التاريخ";
                gvSalaryOnceOffIndex.Columns["KindDescription"].Caption = "النوع";
                gvSalaryOnceOffIndex.Columns["Total"].Caption = "الاجمالي";

            }
            // The grid is read-only; editing goes through the item dialog opened by double-click
            // or Edit.
            gvSalaryOnceOffIndex.OptionsBehavior.Editable = false;
        }
        private void InitializeSearch()
        {
            // The From date starts one month before now.
            dtFrom.DateTime = DateTime.Now.AddMonths(-1);
            cbOnceOffKind.EnumDataSource = typeof(SalaryOnceOffVO.Kinds);
            // Preselects the kind the form was opened for, so the first search filters on it.
            cbOnceOffKind.SelectedValue = Kind;
            var users = _fdm.GetAllUsersForSearch();
            foreach (var u in users)
            {
                // Tag holds the user's Id, which dgSearch casts back to Guid for checked items.
                var item = new CheckedListBoxItem { Description = u.Name, Tag = u.Id, CheckState = CheckState.Unchecked };
                cbUsers.Properties.Items.Add(item);
            }
        }
        private void dgSearch()
        {

            // Truncates From to midnight of the picked day.
            _search.From = new DateTime(dtFrom.DateTime.Year, dtFrom.DateTime.Month, dtFrom.DateTime.Day);
            // The upper bound is the last moment of the picked To day; a To value of the 5th at 00:00
            // gives a bound at the end of the 5th.
            _search.To = dtToDate.DateTime.Date.AddDays(1).AddTicks(-1);
            // An empty code becomes 0. Non-numeric text makes Convert.ToInt32 throw a
            // FormatException.
            _search.FromCode = !string.IsNullOrEmpty(tbFromCode.Text) ? Convert.ToInt32(tbFromCode.Text) : 0;
            _search.ToCode = !string.IsNullOrEmpty(tbToCode.Text) ? Convert.ToInt32(tbToCode.Text) : 0;
            // Employee and Branch are cleared only when their text is empty; otherwise the last
            // selection made by the select buttons stays in force.
            if (stbEmployee.Text.Equals(""))
                _search.Employee = null;
            if (stbBranch.Text.Equals(""))
                _search.Branch = null;
            // Index 0 is treated as no kind filter. Any other index casts the selected value to
            // Kinds.
            if (cbOnceOffKind.SelectedIndex == 0)
                _search.Kind = null;
            else
                _search.Kind = (SalaryOnceOffVO.Kinds)cbOnceOffKind.SelectedValue;
            _search.Note = tbNote.Text;
            // Cleared first so the list holds only the currently checked users; with none checked
            // it stays empty.
            _search.UserIds.Clear();
            for (int i = 0; i < cbUsers.Properties.Items.Count; i++)
            {
                if (cbUsers.Properties.Items[i].CheckState == CheckState.Checked)
                {
                    _search.UserIds.Add((Guid)cbUsers.Properties.Items[i].Tag);
                }
            }
            _search.isEffectiveDate = cbEffectiveDate.Checked;
            // The result replaces the list that the delete and print actions read.
            _salaryOnceOffs = _fdm.GetSalaryOnceOffListBy(_search);
            gcSalaryOnceOffIndex.DataSource = _salaryOnceOffs;
        }
        private void gvOrderIndex_DoubleClick(object sender, EventArgs e)
        {
            beginEdit();
        }


        private void navBarControl_SizeChanged(object sender, EventArgs e)
        {
            // Passes the nav bar, grid and tool strip, along with the form's current height and
            // width, to the shared helper that resizes them.
            ExtensionMethods.navBarControl_SizeChanged(ref navBarControl, ref gcSalaryOnceOffIndex, tsSalaryOnceOffIndex, Height, Width);
        }

        private void stbEmployee_SelectClick(object sender, EventArgs e)
        {
            // Stores the picked employee, or null if the result is not an EmployeeVO; it takes
            // effect at the next search.
            _search.Employee = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.Employee) as EmployeeVO;
        }

        private void stbBranch_SelectClick(object sender, EventArgs e)
        {
            // Same as the employee selector, but stores a BranchVO in the search's Branch.
            _search.Branch = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.branch) as BranchVO;
        }

        private void stbProperty_SelectClick(object sender, EventArgs e)
        {
            // Shows the property selection dialog modally and returns when it closes.
            frmServerSelect frm = new frmServerSelect(frmServerSelect.Kinds.PropertyAll);
            frm.ShowDialog();

        }
    }
}
