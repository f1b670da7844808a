/*
 * Lists vacation orders and vacation redemptions in a grid, filtered by the controls in the side
 * panel. Load adds a type column, sets default filters and runs the first search. The add, edit,
 * delete and redemption toolbar actions each rerun dgSearch afterwards. The shared _search object
 * collects branch, employee and vacation choices from the picker handlers, and dgSearch refills
 * its text, date and user fields on each run. The grid layout is restored on load and saved on
 * closing.
 */
using AppServer;
using AppServer.AppCode;
using AppServer.BaseForm;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using FDM;
using FDM.HR.Vacation;
using HRApp.Common;
using Data;
using Data.CommonMethods;
using Data.VO.HR;
using Data.VO.HR.Vacation;
using WinControls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AppServer.Properties;
using Data.VO.Commons;
using AppServer.Commons;
using FDM.HR;


namespace HRApp.Vacation
{
    public partial class frmVacationOrderList : AppFormBase
    {
        /// <summary>
        /// Holds the result of the last search and is the grid's data source; delete checks its
        /// count and print hands it over.
        /// </summary>
        private IList<VacationOrderVO> _vacationEmployeeList = new List<VacationOrderVO>();
        VacationOrderFDM _fdm = new VacationOrderFDM();
        /// <summary>
        /// Kept across searches so that picker choices survive between runs until the matching box
        /// is emptied.
        /// </summary>
        VacationOrderFDM.Search _search = new VacationOrderFDM.Search();
        string msg = "";

        public frmVacationOrderList()
        {
            InitializeComponent();
        }

        private void frmVacationOrderList_Load(object sender, EventArgs e)
        {
            try
            {
                // Adding the column after the helper has built its own gives it VisibleIndex equal
                // to the current count, so it comes last; with 8 existing columns it gets index 8.
                HRHelper.CreateVacationOrderGrid(ref gvVacationOrderList, true);

                var VacationTypeDescription = new GridColumn();
                VacationTypeDescription.VisibleIndex = gvVacationOrderList.Columns.Count;
                VacationTypeDescription.Name = "VacationTypeDescription";
                VacationTypeDescription.FieldName = "VacationTypeDescription";
                VacationTypeDescription.Caption = HelperName.Type;

                gvVacationOrderList.Columns.Add(VacationTypeDescription);

                // dgSearch casts cbDateType.EditValue to the enum, so the default value set here
                // has to exist before the first search.
                InitializeSearch();
                dgSearch();       
            }
            catch (Exception ae)
            {
                AppHelper.ShowException(ae);
            }
        }

        private void InitializeSearch()
        {
            tsVacationOrderList.AddCustomization();
            tsVacationOrderList.addButtonBy("VacationRedemption", "Redemption", "تعويض", Resources.add, 2);
            // The default window runs from one month back to six months ahead, so on 25 June it
            // covers 25 May to 25 December.
            dtFrom.DateTime = DateTime.Now.AddMonths(-1);
            dtToDate.DateTime = DateTime.Now.AddMonths(6);
            cbDateType.DataSourceEnum(typeof(VacationOrderVO.VacationDateTypes));
            cbDateType.EditValue = VacationOrderVO.VacationDateTypes.FromDate;
            ExtensionMethods.AlignControlsInNavGroup(ref gcVacationOrderList, ref navBarGroupControlContainer1, Height, tsVacationOrderList.Height, cbUsers.Width);
            ExtensionMethods.BindUsersForCheckedListBoxItem(ref cbUsers, (FDMBase)_fdm);
            // Restoring after the column is added lets the saved layout include the type column.
            AppHelper.RestoreLayoutFromXml(gvVacationOrderList, Name);
        }

        private void dgSearch()
        {
            try
            {
                // From is cut to midnight, but To keeps its time of day, so rows later than that
                // time on the end date can fall outside the range.
                _search.From = dtFrom.DateTime.Date;
                _search.To = dtToDate.DateTime;
                // Non-numeric text makes Convert.ToInt32 throw here, which lands in the catch and
                // leaves the grid unchanged.
                _search.FromCode = !string.IsNullOrEmpty(tbFromNumber.Text) ? Convert.ToInt32(tbFromNumber.Text) : 0;
                _search.ToCode = !string.IsNullOrEmpty(tbToNumber.Text) ? Convert.ToInt32(tbToNumber.Text) : 0;
                // The pickers only set these filters when something is chosen, so emptying a box
                // is the way to drop that filter.
                if (string.IsNullOrEmpty(stbEmployee.Text))
                {
                    _search.EmployeeIds.Clear();
                }
                if (string.IsNullOrEmpty(stbBranch.Text))
                {
                    _search.Branch = null;
                }
                if (string.IsNullOrEmpty(stbBranch.Text))
                {
                    _search.Branch = null;
                }
                if (string.IsNullOrEmpty(stbVacation.Text))
                {
                    _search.Vacation = null;
                }
                _search.Note = tbNote.Text;

                _search.FromCode = tbFromNumber.Text.ToInt();
                _search.ToCode = tbToNumber.Text.ToInt();
                // Rebuilt on each run from the checked items, so it is empty when nothing is
                // checked; each item's Tag must hold a Guid or the cast throws.
                _search.UserIds.Clear();
                for (int i = 0; i < cbUsers.Properties.Items.Count; i++)
                {
                    if (cbUsers.Properties.Items[i].CheckState == CheckState.Checked)
                    {
                        _search.UserIds.Add((Guid)cbUsers.Properties.Items[i].Tag);
                    }
                }
                if (string.IsNullOrEmpty(stbEmployee.Text))
                {
                    _search.EmployeeIds.Clear();
                }
                _search.DateTypes = (VacationOrderVO.VacationDateTypes)cbDateType.EditValue;
                // The new list replaces the grid's data source, and delete and print use it
                // afterwards.
                _vacationEmployeeList = _fdm.GetVacationOrderListBy(_search);
                gcVacationOrderList.DataSource = _vacationEmployeeList;
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }

        }
        private void tsVacationOrderList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    break;
                case "btnAdd":
                    ShowFormDialog<frmVacationOrder>();
                    dgSearch();
                    break;
                case "btnEdit":
                    try
                    {
                        beginEdit();
                        dgSearch();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnDelete":
                    // With no rows there is nothing to delete, so the handler returns before
                    // reading a row.
                    if (_vacationEmployeeList.Count == 0)
                    {
                        return;
                    }
                    try
                    {
                        // The row's type picks the deleting class: vacation rows go through _fdm,
                        // and other rows through VacationRedemptionFDM using the same Id.
                        var vm = (VacationOrderVO)gvVacationOrderList.GetRow(gvVacationOrderList.FocusedRowHandle);
                        if (vm.VacationType == VacationOrderVO.VacationTypes.Vacation)
                        {
                            msg = _fdm.Delete(_fdm.GetById(vm.Id));
                        }
                        else
                        {
                            VacationRedemptionFDM _VacationRedemptionFDM = new VacationRedemptionFDM();
                            msg = _VacationRedemptionFDM.Delete(_VacationRedemptionFDM.GetBy(vm.Id));
                        }
                        AppHelper.ShowMessage(this, msg);
                        dgSearch();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                    // Print only stores the current list in currentObj; nothing else in this
                    // handler prints.
                    currentObj = _vacationEmployeeList;
                    break;
                case "btnPrintDefault":
                    AppHelper.ShowPrintDefault(gcVacationOrderList);
                    break;
                case "btnRefresh":
                    dgSearch();
                    break;
                case "btnShowCustomization":
                    AppHelper.ShowCustomizationGridForm(gvVacationOrderList, Name);
                    break;
                case "VacationRedemption":
                    // The Show overload that beginEdit calls with a row Id is called here with
                    // Guid.Empty.
                    new frmVacationRedemption().Show(Guid.Empty);
                    dgSearch();
                    break;

            }
        }

        private void beginEdit()
        {
            // DevExpress uses negative handles when no data row has focus, so edit does nothing
            // then.
            if (gvVacationOrderList.FocusedRowHandle < 0)
            {
                return;
            }
            var vm = (VacationOrderVO)gvVacationOrderList.GetRow(gvVacationOrderList.FocusedRowHandle);

            if (vm.VacationType == VacationOrderVO.VacationTypes.Vacation)
            {
                var id = ((VacationOrderVO)gvVacationOrderList.GetRow(gvVacationOrderList.FocusedRowHandle)).Id;
                ShowFormDialog<frmVacationOrder>(id, false);
            }
            else
            {
                new frmVacationRedemption().Show(vm.Id);
            }
        }

        private void stbBranch_SelectClick(object sender, EventArgs e)
        {
            // The result is stored even when it is not a BranchVO, in which case the branch filter
            // becomes null.
            _search.Branch = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.branch) as BranchVO;
        }

        private void stbEmployee_SelectClick(object sender, EventArgs e)
        {
            // Unlike branch, a null result keeps the earlier employee, and a new pick replaces it,
            // so at most one id is added here.
            var employee  = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.Employee) as EmployeeVO;
            if (employee != null)
            {
                _search.EmployeeIds.Clear();
                _search.EmployeeIds.Add(employee.Id);
            }
        }

        private void stbVacation_SelectClick(object sender, EventArgs e)
        {
            _search.Vacation = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.Vacation) as VacationVO;
        }        
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // The layout is saved after the base handler runs, even if a FormClosing handler set
            // e.Cancel.
            AppHelper.SaveLayoutToXml(gvVacationOrderList, Name);
        }     
    }
}
