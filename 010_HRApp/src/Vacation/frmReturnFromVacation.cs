/*
 * Edits one return-from-vacation record. On load, BeginEdit picks the record (by the Guid in
 * currentObj, or a new one from _fdm) and copies its fields into the controls; EndEdit copies them
 * back and persists through _fdm. The toolstrip handler drives save, delete, exit and navigation,
 * and each navigation step replaces _ReturnVacation and calls BeginEdit again. _ReturnVacation is
 * the shared state: the select buttons write the employee and vacation order straight into it, and
 * the attachments tab reads its Id.
 */
using AppServer.Commons;
using Data;
using Data.VO.HR;
using Data.VO.HR.Vacation;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using AppServer.BaseForm;
using AppServer.AppCode;
using FDM.HR.Vacation;
using Font = System.Drawing.Font;
using DevExpress.Data;
using DevExpress.Utils;
using AppServer;
using Data.CommonMethods;
using System.Net.NetworkInformation;
using WinControls;

namespace HRApp.Vacation
{
    public partial class frmReturnFromVacation : AppServer.BaseForm.AppFormBase
    {
        private ReturnVacationFDM _fdm = new ReturnVacationFDM();
        /// <summary>
        /// The record being edited. It is null until BeginEdit loads or creates it, and navigation
        /// replaces it.
        /// </summary>
        private ReturnVacationVO _ReturnVacation;
        /// <summary>
        /// One links control is reused for every visit to the attachments tab; loadLinks adds it to
        /// the page only the first time.
        /// </summary>
        private readonly ucLinks _links = new ucLinks();
        /// <summary>
        /// Used by the delete path; EndEdit declares its own local msg that hides this field.
        /// </summary>
        private string msg = "";
        public frmReturnFromVacation()
        {
            InitializeComponent();
        }

        private void frmReturnFromVacation_Load(object sender, EventArgs e)
        {
            try
            {
                BeginEdit();
                tabControlReturnVacationInitialize();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        #region Tabs
        private void tabControlReturnVacationInitialize()
        {
            if (AppHelper.RightToLeft)
            {
                this.tabReturnVacation.Text = HelperName.ReturnFromVacation;
                tabPageLinks.Text = HelperName.Links;
                this.Text = HelperName.ReturnFromVacation;
            }
        }
        #endregion Tabs

        #region ToolStrip Ops

        /// <summary>
        /// Dispatches on the clicked item's Name, so toolbar items must carry these exact names; an
        /// unmatched name does nothing.
        /// </summary>
        private void tsReturnVacationItem_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnSave":
                    EndEdit();
                    break;
                case "btnDelete":
                    try
                    {
                        // Delete with no record held does nothing; after a delete the message is
                        // shown and the form closes.
                        if (_ReturnVacation == null)
                            break;
                        msg = _fdm.Delete(_ReturnVacation);
                        AppHelper.ShowMessage(this, msg);
                        Close();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnNext":
                    // Next and Previous need a current record to step from; if it is null,
                    // BeginEdit either loads by currentObj or creates a new record.
                    if (_ReturnVacation != null)
                        _ReturnVacation = _fdm.GetNextReturnVacation(_ReturnVacation);

                    BeginEdit();
                    break;
                case "btnPrevious":
                    if (_ReturnVacation != null)
                        _ReturnVacation = _fdm.GetPreviousReturnVacation(_ReturnVacation);

                    BeginEdit();
                    break;
                case "btnFirst":
                    _ReturnVacation = _fdm.GetReturnVacationFirst();
                    BeginEdit();
                    break;
                case "btnLast":
                    _ReturnVacation = _fdm.GetReturnVacationLast();
                    BeginEdit();
                    break;
                case "btnPrint":
                    currentObj = _ReturnVacation;
                    break;
            }
        }
        #endregion ToolStrip Ops

        #region BeginEdit  EndEdit
        private void BeginEdit()
        {
            try
            {
                // A non-empty Guid in currentObj means the form was opened for an existing record;
                // Guid.Empty or any other value falls through to a new record.
                if (_ReturnVacation == null && currentObj is Guid && (Guid)currentObj != Guid.Empty)
                    _ReturnVacation = _fdm.GetReturnVacationBy((Guid)currentObj);
                else if (_ReturnVacation == null)
                {
                    // A new record has no employee yet, so the vacation order picker stays
                    // disabled until stbEmployee_SelectClick sets one.
                    _ReturnVacation = _fdm.GetNew(_ReturnVacation);
                    stbVacationOrder.Enabled = false;
                }

                tbNumber.Text = Convert.ToString(_ReturnVacation.Number);
                tbCode.Text = _ReturnVacation.Code;

                stbEmployee.Text = _ReturnVacation.Employee?.Name;
                stbVacationOrder.Text = _ReturnVacation.VacationOrder?.Vacation?.Name;

                // ExpectedDate is nullable; when it is null, the editor keeps whatever date it
                // already shows.
                this.dtReturnDate.DateTime = _ReturnVacation.ReturnDate;
                if (_ReturnVacation.ExpectedDate != null)
                    this.dtExpectedDate.DateTime = _ReturnVacation.ExpectedDate.Value;

                this.tbNote.Text = _ReturnVacation.Note;
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Copies the controls back, persists and closes. Text in tbNumber that is not an integer
        /// makes Convert.ToInt32 throw, and the catch shows the error.
        /// </summary>
        private void EndEdit()
        {
            string msg = "";
            try
            {
                _ReturnVacation.Code = tbCode.Text;
                _ReturnVacation.Number = Convert.ToInt32(tbNumber.Text);
                _ReturnVacation.ReturnDate = dtReturnDate.DateTime;
                _ReturnVacation.Note = tbNote.Text;

                // The pickers set Employee and VacationOrder directly; emptying a picker's text is
                // what removes the link on save.
                if (String.IsNullOrEmpty(stbEmployee.Text))
                    _ReturnVacation.Employee = null;
                if (String.IsNullOrEmpty(stbVacationOrder.Text))
                    _ReturnVacation.VacationOrder = null;

                msg = _fdm.Persist(_ReturnVacation);
                AppHelper.ShowMessage(this, msg);
                this.Close();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
                // If the save failed with the HResult that _fdm reports for a return date later
                // than the expected date, a vacation order form is opened with this record, and
                // the record is persisted again together with the order it returns.
                if (ex.HResult == _fdm.IsReturnDateGreaterThanExpectedDate())
                {
                    try
                    {
                        VacationOrderVO order = new frmVacationOrder()
                            .ShowFormAndFillDataByReturnVacation(_ReturnVacation);
                        msg = _fdm.Persist(_ReturnVacation, order);
                        AppHelper.ShowMessage(this, msg);
                        Close();
                    }
                    catch (Exception ex2)
                    {
                        AppHelper.ShowException(this, ex2);
                    }
                }
            }
        }
        #endregion BeginEdit  EndEdit

        #region Select Entities
        private void stbEmployee_SelectClick(object sender, EventArgs e)
        {
            // A non-null employee enables the order picker and clears its text, so an order from a
            // previous employee is dropped on save. A null result disables the order picker.
            var employee = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.Employee, default(Guid)) as EmployeeVO;
            _ReturnVacation.Employee = employee;
            if (_ReturnVacation.Employee != null)
            {
                stbVacationOrder.Enabled = true;
                stbVacationOrder.Clear();
            }
            else
                stbVacationOrder.Enabled = false;
        }

        private void stbVacationOrder_SelectClick(object sender, EventArgs e)
        {
            // The lookup filters by the chosen employee's Id, which is why this picker is enabled
            // only after an employee is selected.
            var vacationOrder = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.VacationOrder, _ReturnVacation.Employee.Id) as VacationOrderVO;
            _ReturnVacation.VacationOrder = vacationOrder;
            if (_ReturnVacation.VacationOrder != null)
            {
                // The expected date is copied from the order's ToDate and shown at once; a null
                // result leaves the previous expected date.
                _ReturnVacation.ExpectedDate = _ReturnVacation.VacationOrder.ToDate;
                this.dtExpectedDate.DateTime = _ReturnVacation.ExpectedDate.Value;
            }
        }
        #endregion Select Entities

        #region Tabs
        private void tabControlReturnVacation_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Links are loaded lazily, only when the attachments page is selected.
            if (tabControlReturnVacation.SelectedTabPage.Name == tabPageLinks.Name)
            {
                loadLinks();
            }
        }
        #endregion Tabs

        #region loadLinks
        private void loadLinks()
        {
            if (!tabPageLinks.Controls.Contains(_links))
            {
                _links.Dock = DockStyle.Fill;
                tabPageLinks.Controls.Add(_links);
                _links.refresgLinksGrid();
            }

            // Rebinding OwnerId on every visit makes the grid follow the current record after
            // navigation.
            _links.OwnerId = _ReturnVacation.Id;
            _links.refresgLinksGrid();
        }
        #endregion
    }
}
