/*
 * Edit dialog for a single attendance machine. The constructor keeps the record it is given, with
 * null meaning a new one, and Load sets up the toolbar and calls beginEdit to fetch a fresh copy
 * and fill the controls. Toolbar clicks route to save, connect, delete or hide. Saving goes
 * through endEdit, which copies the controls back into the same record, persists it and closes the
 * form. Connect and delete act on the record as loaded, not on edits still in the controls.
 */
using System;
using System.Windows.Forms;
using Data.VO.HR.Attendance;
using AppServer.AppCode;
using FDM.HR.Attendance;
using WinControls;
using AppServer.Commons;

namespace Settings.AttendanceMachine
{
    public partial class frmAttendanceMachine : Form
    {
        /// <summary>
        /// The initial instance is replaced in the constructor, and again by beginEdit, which
        /// either creates a new record or reloads this one by Id.
        /// </summary>
        private AttendanceMachineVO _attendanceMachine = new AttendanceMachineVO();
        private AttendanceMachineFDM _fdm = new AttendanceMachineFDM();
        
        public frmAttendanceMachine(AttendanceMachineVO attendanceMachine)
        {
            InitializeComponent();
            // A null argument is kept on purpose: beginEdit reads it as a request for a new
            // record.
            _attendanceMachine = attendanceMachine;
            if (AppHelper.RightToLeft)
            {
                RightToLeft = RightToLeft.Yes;
            }
        }
        
        private void frmAttendanceMachine_Load(object sender, EventArgs e)
        {
            try
            {
                toolStripConfig();
                
                // The controls already exist because InitializeComponent ran in the constructor;
                // any failure here is reported against the dashboard form.
                beginEdit();
            }
            catch (Exception exception)
            {
                AppHelper.ShowException(AppHelper.GetDashBoardForm(), exception);
            }
        }
        
        private void toolStripConfig()
        {
            tsAttendanceMachine.HideNavigation();
            
            tsAttendanceMachine.AddToolStripConnect();
        }
        
        private void tsAttendanceMachine_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    // Hiding leaves unsaved edits in the controls without persisting them.
                    Hide();
                    break;
                case "btnSave":
                    endEdit();
                    break;
                case "btnConnect":
                    // Control values are copied into the record only by endEdit, so connecting
                    // uses the saved IP and port, not unsaved text.
                    connect();
                    break;
                case "btnDelete":
                    deleteAttendanceMachine();
                    break;
            }
        }
        
        private void connect()
        {
            try
            {
                AppHelper.ShowMessage(AppServer.AttendanceMachine.AttendanceMachineHelper.Register_ConnectAttendanceMachine(_attendanceMachine));
            }
            catch (Exception exception)
            {
                AppHelper.ShowException(exception);
            }
        }
        
        private void beginEdit()
        {
            // Reloading by Id means the dialog edits its own copy rather than the object shown in
            // the caller's grid.
            if (_attendanceMachine == null)
                _attendanceMachine = _fdm.GetNewAttendanceMachine();
            else
                _attendanceMachine = _fdm.GetAttendanceMachine(_attendanceMachine.Id);
            
            tbDeviceName.Text = _attendanceMachine.LocalName;
            tbDeviceCode.Text = _attendanceMachine.Code;
            tbIpAddress.Text = _attendanceMachine.IpAddress;
            tbPort.Text = _attendanceMachine.Port;
            tbIgnoreIntervalTime.Text = _attendanceMachine.IgnoreIntervalTime.ToString();
            // Integer fields are shown as text here and parsed back with ToInt in endEdit; an
            // interval left at 0 will later be refused by registration.
            tbIntervalMinute.Text = _attendanceMachine.IntervalMinute.ToString();
            
            cbDeviceType.DataSourceEnum(typeof(AttendanceMachineVO.DeviceTypes));
            // Enums are bound as lookups and selected by their integer value; endEdit casts
            // EditValue back to the enum type.
            cbDeviceType.EditValue = (int)_attendanceMachine.DeviceType;
            
            cbLogMode.DataSourceEnum(typeof(AttendanceMachineVO.LogModes));
            cbLogMode.EditValue = (int)_attendanceMachine.LogMode;
        }
        
        private void endEdit()
        {
            try
            {
                _attendanceMachine.LocalName = tbDeviceName.Text;
                _attendanceMachine.Code = tbDeviceCode.Text;
                _attendanceMachine.IpAddress = tbIpAddress.Text;
                _attendanceMachine.Port = tbPort.Text;
                _attendanceMachine.IgnoreIntervalTime = tbIgnoreIntervalTime.Text.ToInt();
                _attendanceMachine.IntervalMinute = tbIntervalMinute.Text.ToInt();
                // A null EditValue fails this cast and falls into the catch below, so nothing is
                // persisted and the form stays open.
                _attendanceMachine.DeviceType = (AttendanceMachineVO.DeviceTypes)cbDeviceType.EditValue;
                _attendanceMachine.LogMode = (AttendanceMachineVO.LogModes)cbLogMode.EditValue;
                
                AppHelper.ShowMessage(_fdm.Persist(_attendanceMachine));

                // Close is reached only after Persist returns, so a failed save keeps the dialog
                // open with its values.
                Close();
            }
            catch (Exception exception)
            {
                AppHelper.ShowException(this, exception);
            }
        }
        
        private void deleteAttendanceMachine()
        {
            try
            {
                // Answering No leaves the record untouched and the form open.
                if (AppHelper.ConfirmBeforeDeleted() == DialogResult.No)
                    return;

                AppHelper.ShowMessage(_fdm.Delete(_attendanceMachine));

                Close();
            }
            catch (Exception exception)
            {
                AppHelper.ShowException(exception);
            }
        }
    }
}
