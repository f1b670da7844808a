/*
 * Edits one attendance year: its code, number, names and note, and its list of days with a kind
 * for each day. Load builds the days grid and calls beginEdit, which fetches the year by Id or
 * gets a new one, fills the boxes and binds the days. Create Days and Options change the days of
 * the same _attendanceYear through the FDM and then rebind the grid. Save copies the boxes back,
 * persists the year and closes the form. Every handler assumes Load has already set
 * _attendanceYear.
 */
using System;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.CommonMethods;
using Data.VO.HR.Attendance;
using DevExpress.XtraGrid.Columns;
using FDM.HR.Attendance;
using WinControls.XtraGrid;

namespace HRApp.Attendance
{
    /// <summary>
    /// One attendance year and its days. frmAttendanceList passes the Id of the year to edit in
    /// currentObj; anything else starts a new year.
    /// </summary>
    public partial class frmAttendanceItem : AppFormBase
    {
        #region Private Variables
        /// <summary>
        /// Set by beginEdit, and reassigned by the FDM calls that take it by ref. The grid is bound
        /// to its AttendanceDays, so every change to that list needs refreshDays to show.
        /// </summary>
        private AttendanceYearVO _attendanceYear;
        private AttendanceYearFDM _fdm = new AttendanceYearFDM();
        #endregion

        public frmAttendanceItem()
        {
            InitializeComponent();
        }

        private void frmAttendanceItem_Load(object sender, EventArgs e)
        {
            try
            {
                createGrid_AttendanceDays();
                beginEdit();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void createGrid_AttendanceDays()
        {
            // The date and day-name columns are read-only. Only the kind column takes edits,
            // through a lookup that lists the AttendanceDayVO.Kinds values.
            byte i = 1;
            GridColumn col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "AttendanceDate";
            col.FieldName = "AttendanceDate";
            col.Caption = HelperName.Date;
            col.AddDateFormat();
            col.OptionsColumn.AllowEdit = false;
            gvAttendanceDays.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "DayOfWeek";
            col.FieldName = "DayOfWeek";
            col.Caption = HelperName.Name;
            col.OptionsColumn.AllowEdit = false;
            gvAttendanceDays.Columns.Add(col);

            WinRepositoryItemLookUpEdit wrpKind = new WinRepositoryItemLookUpEdit();
            wrpKind.DataSourceEnum(typeof(AttendanceDayVO.Kinds));
            col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "Kind";
            col.FieldName = "Kind";
            col.Caption = HelperName.Type;
            col.ColumnEdit = wrpKind;
            gvAttendanceDays.Columns.Add(col);
        }

        private void beginEdit()
        {
            // Only a Guid selects an existing year; null or any other object in currentObj starts
            // a new one.
            if (currentObj is Guid)
                _attendanceYear = _fdm.GetAttendanceYear((Guid)currentObj);
            else
                _attendanceYear = _fdm.GetNewAttendanceYear();

            tbCode.Text = _attendanceYear.Code;
            tbNumber.Text = _attendanceYear.Number.ToString();
            tbLocalName.Text = _attendanceYear.LocalName;
            tbEnglishName.Text = _attendanceYear.EnglishName;
            tbYear.Text = _attendanceYear.Year.ToString();
            tbNote.Text = _attendanceYear.Note;
            refreshDays();
        }

        private void refreshDays()
        {
            // The grid is rebound, not just refreshed, because Create Days and Options take the
            // year by ref and may leave a different year object or day list behind.
            gcAttendanceDays.DataSource = _attendanceYear.AttendanceDays;
            gvAttendanceDays.RefreshData();
        }

        private void endEdit()
        {
            try
            {
                // Commits a kind still open in the cell editor to its day before the year is
                // saved; without this, the last edit would be lost.
                gvAttendanceDays.CloseEditor();
                _attendanceYear.Code = tbCode.Text;
                // A non-numeric or out-of-range number throws here, before Persist runs, so
                // nothing is saved and the form stays open with the error shown. The year box is
                // not read here; Year holds whatever Create Days last wrote.
                _attendanceYear.Number = Convert.ToInt32(tbNumber.Text);
                _attendanceYear.LocalName = tbLocalName.Text;
                _attendanceYear.EnglishName = tbEnglishName.Text;
                _attendanceYear.Note = tbNote.Text;
                AppHelper.ShowMessage(this, _fdm.Persist(_attendanceYear));
                this.Close();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void tsAttendanceItem_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    break;
                case "btnSave":
                    endEdit();
                    break;
                case "btnDelete":
                    try
                    {
                        // An empty Id marks a year that was never saved, so there is nothing to
                        // delete and the form stays open.
                        if (_attendanceYear == null || _attendanceYear.Id == Guid.Empty) return;
                        AppHelper.ShowMessage(this, _fdm.Delete(_attendanceYear));
                        Close();
                    }
                    catch (Exception ex) { AppHelper.ShowException(this, ex); }
                    break;
                case "btnPrint":
                    currentObj = _attendanceYear;
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the days for the year typed in the year box.
        /// </summary>
        private void btnCreateDays_Click(object sender, EventArgs e)
        {
            try
            {
                // Bad year text throws before Year is assigned, so the days stay as they were.
                _attendanceYear.Year = Convert.ToInt32(tbYear.Text);
                // Takes the year by ref, so the FDM may hand back a different object; this is why
                // the grid is rebound afterwards.
                _fdm.GetAttendanceYearDays(ref _attendanceYear);
                refreshDays();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Applies the week pattern and range chosen on frmAttendanceOption to the days.
        /// </summary>
        private void btnOptions_Click(object sender, EventArgs e)
        {
            frmAttendanceOption frm = new frmAttendanceOption();
            frm.ShowDialog();
            // The dialog's fields are read after it closes, and the changed days appear only once
            // the grid is rebound.
            _fdm.SetAttendanceDays(ref _attendanceYear, frm.attendanceDays, frm._fromDate, frm._toDate);
            refreshDays();
        }
    }
}
