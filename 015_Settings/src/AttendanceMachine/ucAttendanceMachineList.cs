/*
 * List screen for attendance machines. On load it sets up the toolbar, builds the grid columns and
 * fills the grid through _fdm using the _search criteria. Toolbar clicks act on the grid's focused
 * row. Add and edit open the modal edit form and refresh the grid once it returns, and delete asks
 * for confirmation before refreshing. Connect writes its result into the row's Message column and
 * the status label. Register hands the row to RegisterAttendanceMachine. refreshGrid replaces the
 * bound list each time, so row objects do not survive a refresh.
 */
using System;
using System.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using System.Collections.Generic;
using Data.VO.HR.Attendance;
using AppServer.AppCode;
using FDM.HR.Attendance;
using WinControls;
using Data;
using Data.CommonMethods;
using AppServer.AttendanceMachine;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using AppServer.Commons;

namespace Settings.AttendanceMachine
{
    public partial class ucAttendanceMachineList : UserControl
    {
        /// <summary>
        /// Replaced wholesale by refreshGrid and bound directly as the grid's data source.
        /// </summary>
        private IList<AttendanceMachineVO> _attendanceMachines = new List<AttendanceMachineVO>();
        private AttendanceMachineFDM _fdm = new AttendanceMachineFDM();
        /// <summary>
        /// Search criteria are left at their defaults in this control, so every refresh runs the
        /// same query.
        /// </summary>
        private AttendanceMachineFDM.Search _search = new AttendanceMachineFDM.Search();
        
        public ucAttendanceMachineList()
        {
            InitializeComponent();
        }
        
        private void ucAttendanceMachineList_Load(object sender, EventArgs e)
        {
            try
            {
                toolStripConfig();
                
                // Columns must exist before refreshGrid binds data, since the grid view defines
                // only these columns.
                createGrid();
                
                refreshGrid();
            }
            catch (Exception exception)
            {
                AppHelper.ShowException(AppHelper.GetDashBoardForm(), exception);
            }
        }
        
        private void toolStripConfig()
        {
            tsAttendanceMachine.AddToolStripConnect();
            
            tsAttendanceMachine.AddToolStripLabel();
            
            tsAttendanceMachine.AddRegister();
            
            tsAttendanceMachine.Items["btnExit"].Visible = false;
            tsAttendanceMachine.Items["btnPrintDefault"].Visible = false;
            tsAttendanceMachine.Items["tbSearch"].Visible = false;
        }
        
        private void createGrid()
        {
            // Code and Name are marked read-only, and the whole view is made non-editable at the
            // end of this method anyway.
            GridColumn col = new GridColumn();
            col.VisibleIndex = 1;
            col.Name = "Code";
            col.FieldName = "Code";
            col.Caption = HelperName.Code;
            col.OptionsColumn.AllowEdit = false;
            gvAttendanceMachine.Columns.Add(col);
            
            col = new GridColumn();
            col.VisibleIndex = 1;
            col.Name = "Name";
            col.FieldName = "Name";
            col.Caption = HelperName.Name;
            col.OptionsColumn.AllowEdit = false;
            gvAttendanceMachine.Columns.Add(col);
            
            col = new GridColumn();
            col.VisibleIndex = 1;
            col.Name = "IpAddress";
            col.FieldName = "IpAddress";
            col.Caption = HelperName.IpAddress;
            gvAttendanceMachine.Columns.Add(col);
            
            col = new GridColumn();
            col.VisibleIndex = 1;
            col.Name = "Port";
            col.FieldName = "Port";
            col.Caption = HelperName.Port;
            gvAttendanceMachine.Columns.Add(col);
            
            col = new GridColumn();
            col.VisibleIndex = 1;
            // Message is not stored input; it shows the text returned by connect for that row.
            col.Name = "Message";
            col.FieldName = "Message";
            col.Caption = HelperName.Note;
            gvAttendanceMachine.Columns.Add(col);
            
            gvAttendanceMachine.OptionsBehavior.Editable = false;
            // The auto filter row still lets users type filters while cell editing stays off.
            gvAttendanceMachine.OptionsView.ShowAutoFilterRow = true;
        }
        
        private void tsAttendanceMachine_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Hide();
                    // Disposing after hiding removes the control for good; it is not meant to be
                    // shown again.
                    Dispose();
                    break;
                case "btnAdd":
                    // Passing null makes the form create a new record; the grid is refreshed once
                    // the dialog closes.
                    frmAttendanceMachine frmAttendanceMachine = new frmAttendanceMachine(null);
                    frmAttendanceMachine.ShowDialog();
                    
                    refreshGrid();
                    break;
                case "btnEdit":
                    editAttendanceMachine();
                    break;
                case "btnDelete":
                    deleteAttendanceMachine();
                    break;
                case "btnRefresh":
                    refreshGrid();
                    break;
                case "btnConnect":
                    connect();
                    break;
                case "btnRegister":
                    register();
                    break;
            }
        }
        
        private void register()
        {
            try
            {
                // With no focused row GetRow yields null, Register then fails on the null record,
                // and the exception is shown by the catch below.
                AttendanceMachineVO attendanceMachine = (AttendanceMachineVO)gvAttendanceMachine.GetRow(gvAttendanceMachine.FocusedRowHandle);
                RegisterAttendanceMachine RegisterAttendanceMachine = new RegisterAttendanceMachine();
                RegisterAttendanceMachine.Register(attendanceMachine);
            }
            catch (Exception exception)
            {
                AppHelper.ShowException(exception);
            }
        }
        
        private void connect()
        {
            try
            {
                AttendanceMachineVO attendanceMachine = (AttendanceMachineVO)gvAttendanceMachine.GetRow(gvAttendanceMachine.FocusedRowHandle);
                attendanceMachine.Message = AttendanceMachineHelper.Register_ConnectAttendanceMachine(attendanceMachine);
                ((IList<AttendanceMachineVO>)gvAttendanceMachine.DataSource)[gvAttendanceMachine.GetDataSourceRowIndex(gvAttendanceMachine.FocusedRowHandle)].Message = attendanceMachine.Message;
                // RefreshRow redraws only the focused row so the new Message appears without
                // rebinding.
                gvAttendanceMachine.RefreshRow(gvAttendanceMachine.FocusedRowHandle);
                AppHelper.ShowMessage(attendanceMachine.Message);
                // True selects the green background, marking the connect result as a success
                // state.
                ShowStatusBar(attendanceMachine.Message, true);
            }
            catch (Exception exception)
            {
                AppHelper.ShowException(exception);
            }
        }
        
        private void editAttendanceMachine()
        {
            try
            {
                // The row object is passed so the form can reload it by Id; edits do not touch
                // this row directly.
                frmAttendanceMachine frmAttendanceMachine = new frmAttendanceMachine((AttendanceMachineVO)gvAttendanceMachine.GetRow(gvAttendanceMachine.FocusedRowHandle));
                frmAttendanceMachine.ShowDialog();
                
                // The grid refreshes after every dialog close, whether or not anything was saved.
                refreshGrid();
            }
            catch (Exception exception)
            {
                AppHelper.ShowException(exception);
            }
        }
        
        private void deleteAttendanceMachine()
        {
            try
            {
                if (AppHelper.ConfirmBeforeDeleted() == DialogResult.No)
                    return;

                // The row is read only after confirmation, so cancelling does no lookup.
                AttendanceMachineVO attendanceMachine = (AttendanceMachineVO)gvAttendanceMachine.GetRow(gvAttendanceMachine.FocusedRowHandle);

                AppHelper.ShowMessage(_fdm.Delete(attendanceMachine));
                
                refreshGrid();
            }
            catch (Exception exception)
            {
                AppHelper.ShowException(exception);
            }
        }
        
        private void refreshGrid()
        {
            // A new list replaces the old one, so Message text set by connect remains only if the
            // data layer returns it.
            _attendanceMachines = _fdm.GetAttendanceMachines(_search);
            
            gcAttendanceMachine.DataSource = _attendanceMachines;
        }
        
        /// <summary>
        /// A blank or whitespace message hides the status item; otherwise the text is shown in
        /// green on a green background when type is true and a red background when false. Message
        /// must not be null, since Trim is called on it.
        /// </summary>
        public void ShowStatusBar(string message, bool type)
        {
            if (message.Trim() == string.Empty)
            {
                tsAttendanceMachine.Items["tsStatus"].Visible = false;
                return;
            }
            
            tsAttendanceMachine.Items["tsStatus"].Visible = true;
            tsAttendanceMachine.Items["tsStatus"].Text = message;
            tsAttendanceMachine.Items["tsStatus"].ForeColor = Color.Green;

            if (type)
                tsAttendanceMachine.Items["tsStatus"].BackColor = Color.FromArgb(79, 208, 154);
            else
                tsAttendanceMachine.Items["tsStatus"].BackColor = Color.FromArgb(230, 112, 134);
        }
    }
}
