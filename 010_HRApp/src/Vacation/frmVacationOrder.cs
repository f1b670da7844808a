/*
 * Edits a single vacation order held in _vacationOrder. On load it adds a Calculate button, builds
 * both grids, then fetches either the order whose Guid is in AppFormBase.currentObj or a new order
 * from VacationOrderFDM. beginEdit copies the order into the controls and rebinds both grids, and
 * endEdit copies the controls back. beginCalculataion runs endEdit, then the FDM calculation, then
 * beginEdit, so the order always reflects the screen before the FDM sees it. Toolbar clicks are
 * dispatched by item name. When opened through ShowFormAndFillDataByReturnVacation, dates are
 * prefilled from a return record and the edited order is handed back to the caller instead of
 * being persisted.
 */
using System;
using System.Windows.Forms;
using AppServer.BaseForm;
using AppServer.Commons;
using AppServer.AppCode;
using Data.VO.HR;
using Data.VO.HR.Vacation;
using FDM.HR.Vacation;
using Data.CommonMethods;
using DevExpress.XtraGrid.Columns;
using HRApp.Common;
using DevExpress.Data;
using Data;
using System.Linq;

namespace HRApp.Vacation
{
    public partial class frmVacationOrder : AppFormBase
    {

        /// <summary>
        /// Set only by ShowFormAndFillDataByReturnVacation. When not null, Load prefills from it
        /// and Save closes without calling Persist.
        /// </summary>
        private Data.VO.HR.Vacation.ReturnVacationVO _returnVacation;

        /// <summary>
        /// Replaced in Load, on toolbar navigation and by New. Every handler reads or mutates this
        /// one instance.
        /// </summary>
        private VacationOrderVO _vacationOrder = new VacationOrderVO();
        private VacationOrderFDM _fdm = new VacationOrderFDM();
        private VacationOrderFDM.Search _search = new VacationOrderFDM.Search();
        /// <summary>
        /// A single attachments control, added to the Attachments tab on its first visit and reused
        /// afterwards.
        /// </summary>
        readonly ucLinks _links = new ucLinks();
        /// <summary>
        /// Holds the message returned by Persist or Delete, which is then shown to the user.
        /// </summary>
        string msg = "";

        public frmVacationOrder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: the Calculate button must be in the toolbar before vacationOrderLoad,
        /// because setReadOnly looks it up by name. Grid columns are set up before beginEdit binds
        /// data. Any failure is shown and leaves the form open.
        /// </summary>
        private void frmSalaryCalculationItem_Load(object sender, EventArgs e)
        {
            try
            {
                toolStripItems();
                createVacationOrderDetailsGrid();
                HRHelper.CreateVacationOrderGrid(ref gvVacationOrderList, false);
                vacationOrderLoad();
                tabControlVacationOrderInitialize();
                if (_returnVacation != null)
                {
                    FillDataByReturnVacation();
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        private void FillDataByReturnVacation()
        {
            // The order covers the days between the expected and the actual return. For example,
            // expected 10th and returned 15th gives 11th to 14th. If ExpectedDate is null, .Value
            // throws and Load's catch shows it.
            dtFromDate.Value = (_returnVacation.ExpectedDate?.AddDays(1)).Value;
            dtToDate.Value = _returnVacation.ReturnDate.AddDays(-1);
            _vacationOrder.Employee = _returnVacation.Employee;
            stbEmployee.Text = _vacationOrder.Employee?.Name;
            dtReturnDate.Enabled = false;

            // The vacation the user picks is stored on the order before the calculation below
            // runs.
            AppHelper.ShowMessage("Please select a vacation.");
            ShowVacationList();


            // endEdit inside the calculation keeps the employee, because stbEmployee.Text was set
            // above; an empty text would drop it.
            beginCalculataion();
        }

        /// <summary>
        /// Only right-to-left mode relabels the tabs; otherwise the designer texts stay.
        /// </summary>
        private void tabControlVacationOrderInitialize()
        {
            if (AppHelper.RightToLeft)
            {
                tabPageGid.Text = "أمر إجازة";
                tabPageLinks.Text = "ملفات";
                tabLastVacations.Text = HelperName.LatestVacations;
            }
        }

        private void vacationOrderLoad()
        {
            // currentObj is shared through AppFormBase. A non-empty Guid opens that stored order,
            // while Guid.Empty or any non-Guid value starts a new one.
            if (AppFormBase.currentObj is Guid && (Guid)AppFormBase.currentObj != Guid.Empty)
            {
                _vacationOrder = _fdm.GetById((Guid)AppFormBase.currentObj);
                setReadOnly();
            }
            else
            {
                _vacationOrder = _fdm.GetNewVacationOrder();
                tbReturnNote.Enabled = false;
                dtReturnDate.Enabled = false;
                // A single-space custom format makes the picker show blank, since a new order has
                // no return yet.
                dtReturnDate.Format = DateTimePickerFormat.Custom;
                dtReturnDate.CustomFormat = " ";
            }
            beginEdit();
        }

        private void gvVacationOrderList_RefreshData()
        {
            // The FDM fills LastVacationOrders on the order passed by ref, which is then rebound
            // to the list grid.
            _fdm.getLastVacationOrders(ref _vacationOrder);
            gcVacationOrderList.DataSource = _vacationOrder.LastVacationOrders;
            gvVacationOrderList.RefreshData();
        }

        private void createVacationOrderDetailsGrid()
        {
            // Incremented as each column is added, so the one column here gets VisibleIndex 0.
            byte index = 0;
            GridColumn dateRequest = new GridColumn
            {
                VisibleIndex = index++,
                Name = "VacationDate",
                FieldName = "VacationDate",
                Caption = HelperName.Date
            };

            dateRequest.AddDateFormat();
            // The footer counts the rows, i.e. the number of dates in the order's detail.
            dateRequest.AddFooterSummary(SummaryItemType.Count, ref gvVacationOrderDetail);
            gvVacationOrderDetail.Columns.Add(dateRequest);

            gvVacationOrderDetail.OptionsBehavior.Editable = false;
            gvVacationOrderDetail.OptionsView.ShowAutoFilterRow = true;

            // Runs after the columns exist so a saved layout can apply to them. It is keyed by the
            // form name, matching SaveLayoutToXml in OnFormClosing.
            AppHelper.RestoreLayoutFromXml(gvVacationOrderDetail, this.Name);

        }
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            AppHelper.SaveLayoutToXml(gvVacationOrderDetail, this.Name);
        }



        private void toolStripItems()
        {
            // The right-to-left check here uses the form's own RightToLeft property, not
            // AppHelper.RightToLeft as the tab labels do.
            ToolStripButton btnCalculate = new ToolStripButton {Text = "Calculate"};
            if (RightToLeft == RightToLeft.Yes)
            {
                btnCalculate.Text = "إحتساب";
            }
            btnCalculate.Name = "btnCalculate";
            btnCalculate.TextImageRelation = TextImageRelation.ImageAboveText;
            btnCalculate.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnCalculate.Image = AppServer.Properties.Resources.Wizard_32x32;

            // Inserted at position 1 of the toolbar. The name "btnCalculate" is what setReadOnly
            // and the ItemClicked switch look up.
            tsVacationOrderItem.Items.Insert(1, btnCalculate);
        }

        private void beginEdit()
        {
            tbCode.Text = _vacationOrder.Code;
            dtCalcDate.Value = _vacationOrder.OrderDate;
            // Both date pickers are wired to dtFromDate_ValueChanged, so each assignment can
            // recount the days.
            dtToDate.Value = _vacationOrder.ToDate;
            dtFromDate.Value = _vacationOrder.FromDate;
            // A null or DateTime.MinValue return date means no return yet, so the picker is
            // blanked instead.
            if (_vacationOrder.ReturnDate != null && _vacationOrder.ReturnDate != DateTime.MinValue)
            {
                dtReturnDate.Value = Convert.ToDateTime(_vacationOrder.ReturnDate);
            }
            else
            {
                dtReturnDate.Format = DateTimePickerFormat.Custom;
                dtReturnDate.CustomFormat = " ";
            }
            // tbVacationDays_ValueChanged ignores this programmatic set because the box is not
            // focused.
            tbVacationDays.Value = _vacationOrder.VacationDays;
            // Recomputes days from the dates, overriding the stored VacationDays whenever To is
            // not before From.
            getToDate_FromDate_Difference();
            tbNote.Text = _vacationOrder.Note;
            tbReturnNote.Text = _vacationOrder.ReturnNote;
            tbBalance.Text = AppHelper.ConvertToString(_vacationOrder.Balance);
            tbRemaining.Text = AppHelper.ConvertToString(_vacationOrder.Remaining);

            stbVacation.Text = _vacationOrder.Vacation?.Name;
            stbEmployee.Text = _vacationOrder?.Employee?.Name;
            stbFromRequest.Text = _vacationOrder?.VacationRequest?.Vacation?.Name;

            // Refreshing the list grid calls the FDM again each time beginEdit runs.
            gvVacationEmployeeDetail_Refresh();
            gvVacationOrderList_RefreshData();
        }

        private void gvVacationEmployeeDetail_Refresh()
        {
            gcVacationOrderDetail.DataSource = _vacationOrder.VacationOrderDetails;
            gvVacationOrderDetail.RefreshData();
        }

        private void setReadOnly()
        {
            // The header, Calculate and Save are locked when the FDM reports IsLastVacationOrder
            // or a return date exists. Nothing in this form re-enables them, so the lock stays
            // across later navigation and New.
            if (_fdm.IsLastVacationOrder(_vacationOrder) || _vacationOrder.ReturnDate != null)
            {
                gbHeader.Enabled = false;
                tsVacationOrderItem.Items["btnCalculate"].Enabled = false;
                tsVacationOrderItem.Items["btnSave"].Enabled = false;
                tbReturnNote.Enabled = false;
                dtReturnDate.Enabled = false;
            }
        }

        /// <summary>
        /// Sequence: lock check for stored orders, then push the controls into the order, then let
        /// the FDM recalculate it by ref, then show the results (balance, remaining, details)
        /// again.
        /// </summary>
        private void beginCalculataion()
        {
            try
            {
                if (_vacationOrder.Id != Guid.Empty)
                {
                    setReadOnly();
                }

                endEdit();
                _fdm.VacationCalculataion(ref _vacationOrder);
                beginEdit();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        private void endEdit()
        {
            // ReturnDate and ReturnNote are not copied back here.
            _vacationOrder.Code = (tbCode.Text);
            _vacationOrder.OrderDate = dtCalcDate.Value;
            _vacationOrder.ToDate = dtToDate.Value;
            _vacationOrder.FromDate = dtFromDate.Value;
            _vacationOrder.VacationDays = tbVacationDays.Value;
            _vacationOrder.Note = (tbNote.Text);
            // Balance and Remaining come back from read-only text boxes, so they carry the last
            // calculated values as text.
            _vacationOrder.Balance = tbBalance.Text.ToDecimal();
            _vacationOrder.Remaining = tbRemaining.Text.ToDecimal();

            // Vacation, Employee and VacationRequest are set by the select handlers, not from this
            // text. An empty editor text only clears the reference.
            if (string.IsNullOrEmpty(stbVacation.Text))
                _vacationOrder.Vacation = null;

            if (string.IsNullOrEmpty(stbEmployee.Text))
                _vacationOrder.Employee = null;

            if (string.IsNullOrEmpty(stbFromRequest.Text))
                _vacationOrder.VacationRequest = null;
        }

        private void tsVacationOrder_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
          
            // Dispatches on item name. btnCalculate is added in toolStripItems; the other names
            // come from the toolbar control.
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    break;

                case "btnCalculate":
                    beginCalculataion();
                    break;

                case "btnSave":

                    try
                    {
                        // Runs before the return check so the order handed back to the caller
                        // carries the screen edits.
                        endEdit();
                        // An order for a late return is saved by the return, together with it.
                        if (_returnVacation != null)
                        {
                            Close();
                            break;
                        }
                        // Persist receives the order by ref; its message is shown and the form
                        // closes.
                        msg = _fdm.Persist(ref _vacationOrder);

                        AppHelper.ShowMessage(msg);
                        Close();
                    }
                    catch (Exception ex)
                    {
                        // On failure the form stays open and the detail grid is rebound before the
                        // error is shown.
                        gvVacationEmployeeDetail_Refresh();
                        AppHelper.ShowException(this, ex);
                    }

                    break;

                case "btnNew":
                    currentObj = Guid.Empty;
                    // A new order is displayed and immediately calculated.
                    _vacationOrder = _fdm.GetNewVacationOrder();
                    beginEdit();
                    beginCalculataion();
                    break;

                case "btnDelete":
                    try
                    {
                        if (_vacationOrder == null)
                            return;
                        msg = _fdm.Delete(_vacationOrder);
                        AppHelper.ShowMessage(this, msg);
                        Close();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }

                    break;

                case "btnPrint":
                    // Only stores the current order in the shared currentObj; nothing else happens
                    // here.
                    currentObj = _vacationOrder;
                    break;

                case "btnNext":
                    if (_vacationOrder == null)
                        return;
                    // Navigates by Number. A null result or an empty Id means there is no next
                    // order, so the current one stays.
                    VacationOrderVO nextOrder = _fdm.GetNextVacationOrder(_vacationOrder.Number);
                    if (nextOrder == null || nextOrder.Id == Guid.Empty)
                        return;
                    _vacationOrder = nextOrder;
                    beginEdit();
                    beginCalculataion();
                    break;

                case "btnFirst":
                    // The ?? keeps the current order when the FDM returns none.
                    _vacationOrder = _fdm.GetFirstVacationOrder() ?? _vacationOrder;
                    beginEdit();
                    beginCalculataion();
                    break;

                case "btnPrevious":
                    if (_vacationOrder == null)
                        return;

                    // A new order has Number 0, so the code text is parsed instead. Non-numeric
                    // text or a value above 32767 throws, and this case has no catch.
                    int number = _vacationOrder.Number == 0
                        ? Convert.ToInt16(tbCode.Text)
                        : _vacationOrder.Number;

                    VacationOrderVO previousOrder = _fdm.GetPreviousVacationOrder(number);

                    if (previousOrder == null || previousOrder.Id == Guid.Empty)
                        return;
                    _vacationOrder = previousOrder;

                    beginEdit();
                    beginCalculataion();
                    break;

                case "btnLast":
                    _vacationOrder = _fdm.GetLastVacationOrder() ?? _vacationOrder;
                    beginEdit();
                    beginCalculataion();
                    break;
            }
        }

        private void stbEmployee_SelectClick(object sender, EventArgs e)
        {
            // A result that is null or not an EmployeeVO sets Employee to null.
            _vacationOrder.Employee = (sender as WinControls.WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.Employee) as EmployeeVO;
            if (_vacationOrder.Employee != null)
            {
                if (_vacationOrder.Id == Guid.Empty)
                {
                    // For a new order, From defaults to the FDM's last order end date for that
                    // employee and To to the next day. The recount then shows 2 days.
                    dtFromDate.Value = _fdm.GetLastVacationOrderToDate(_vacationOrder.Employee.Id);
                    dtToDate.Value = dtFromDate.Value.AddDays(1);
                }

                gvVacationOrderList_RefreshData();
            }
        }

        private void stbVacation_SelectClick(object sender, EventArgs e)
        {
            ShowVacationList();
        }

        private void ShowVacationList()
        {
            // The selector result replaces the order's vacation even when it is not a VacationVO,
            // which leaves null.
            _vacationOrder.Vacation = stbVacation.ShowEntitySelect(frmServerSelect.Kinds.Vacation) as VacationVO;
        }

        private void stbFromRequest_SelectClick(object sender, EventArgs e)
        {
            // The request selector is filtered by the current employee's Id, or by Guid.Empty when
            // none is chosen.
            object _request = stbFromRequest.ShowEntitySelect(frmServerSelect.Kinds.VacationRequest, _vacationOrder.Employee != null ? _vacationOrder.Employee.Id : Guid.Empty);
            if (_request != null)
            {
                if (_request is VacationRequestVO)
                {
                    _vacationOrder.VacationRequest = _request as VacationRequestVO;
                    _vacationOrder.Vacation = _vacationOrder.VacationRequest.Vacation;
                    _vacationOrder.Employee = _vacationOrder.VacationRequest.Employee;
                    _vacationOrder.FromDate = _vacationOrder.VacationRequest.FromDate;
                    _vacationOrder.ToDate = _vacationOrder.VacationRequest.ToDate;
                    _vacationOrder.VacationDays = _vacationOrder.VacationRequest.RequestDays;
                    _vacationOrder.Balance = _vacationOrder.VacationRequest.Balance;
                    // beginEdit recounts days from the copied dates, so the shown day count
                    // follows FromDate and ToDate rather than RequestDays when they differ.
                    beginEdit();
                }

            }
        }

        private void tbVacationDays_ValueChanged(object sender, EventArgs e)
        {
            // Only typing by the user moves the To date; programmatic sets return here.
            if (!tbVacationDays.Focused)
                return;

            try
            {
                // Moving focus away first means the recount triggered by the To change re-enters
                // this handler and returns early. Example: From the 1st with 5 days gives To the
                // 5th.
                dtToDate.Focus();
                dtToDate.Value = dtFromDate.Value.AddDays(Convert.ToDouble(tbVacationDays.Value) - 1);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }

        }

        private void dtFromDate_ValueChanged(object sender, EventArgs e)
        {
            getToDate_FromDate_Difference();
        }

        private void getToDate_FromDate_Difference()
        {
            try
            {
                // An inclusive count, so the 1st to the 5th gives 5. When To is before From the
                // day count is left unchanged.
                if (dtToDate.Value.Date >= dtFromDate.Value.Date)
                    tbVacationDays.Value = ((dtToDate.Value.Date - dtFromDate.Value.Date).Days + 1);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        private void tabControlVacationOrder_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Attachments load only when their tab is selected.
            if (tabControlVacationOrder.SelectedTabPage.Name == tabPageLinks.Name)
            {
                loadLinks();
            }
        }

        private void loadLinks()
        {
            // On the first visit the control is docked and added, then refreshed once before
            // OwnerId is set.
            if (!tabPageLinks.Controls.Contains(_links))
            {
                _links.Dock = DockStyle.Fill;
                tabPageLinks.Controls.Add(_links);
                _links.refresgLinksGrid();
            }

            // OwnerId is reset on every visit, so after navigation the attachments follow the
            // current order.
            _links.OwnerId = _vacationOrder.Id;
            _links.refresgLinksGrid();
        }

        internal VacationOrderVO ShowFormAndFillDataByReturnVacation(ReturnVacationVO returnVacation)
        {
            // Must be set before OpenForm, because the Load handler checks it to prefill from the
            // return.
            _returnVacation = returnVacation;

            base.OpenForm(this, true, false, false, false, null, true);

            // Returns whatever order the form holds once OpenForm returns.
            return _vacationOrder;
        }
    }
}
