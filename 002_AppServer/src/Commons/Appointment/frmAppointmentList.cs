/*
 * Lists appointments in an editable grid and saves each row as soon as one of its cells changes.
 * Load builds the columns, fills the grid and restores the saved layout; closing the form saves
 * the layout again. refreshGrid fetches every appointment, keeps those whose subject, location or
 * description contains the search text, and binds the result. The toolbar appends unsaved rows to
 * that bound list, deletes the focused row, or reloads. The bound list _list is the state shared
 * by the grid, the toolbar and printing.
 */
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.CommonMethods;
using Data.VO.Schedular;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using FDM.Schedular;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AppServer.Commons.Appointment
{
    /// <summary>
    /// The appointments, edited in the grid: Add starts a new appointment row, a changed cell
    /// saves its row, Delete removes the focused one. The search box filters by subject,
    /// location or description.
    /// </summary>
    public class frmAppointmentList : AppFormBase
    {
        private readonly AppointmentFDM _fdm = new AppointmentFDM();
        /// <summary>
        /// The list bound to the grid; Add appends to this same object, so a new row appears
        /// without rebinding.
        /// </summary>
        private IList<AppointmentVO> _list = new List<AppointmentVO>();

        private System.ComponentModel.IContainer components;
        private WinControls.WinToolStripIndex tsAppointment;
        private DevExpress.XtraGrid.GridControl gcAppointment;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAppointment;

        public frmAppointmentList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Columns must exist before data is bound, and the layout can only be restored onto
        /// columns that already exist, so these calls run in this order.
        /// </summary>
        private void frmAppointmentList_Load(object sender, EventArgs e)
        {
            try
            {
                Text = AppHelper.RightToLeft ? "المواعيد" : "Appointments";
                createGrid();
                refreshGrid();
                AppHelper.RestoreLayoutFromXml(gvAppointment, Name);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void createGrid()
        {
            int i = 0;
            // Code is shown but cannot be edited in the grid.
            gvAppointment.Columns.Add(new GridColumn { Name = "Code", FieldName = "Code", Caption = HelperName.Code, VisibleIndex = i++, OptionsColumn = { AllowEdit = false } });
            gvAppointment.Columns.Add(new GridColumn { Name = "Subject", FieldName = "Subject", Caption = AppHelper.RightToLeft ? "الموضوع" : "Subject", VisibleIndex = i++ });
            gvAppointment.Columns.Add(new GridColumn { Name = "StartTime", FieldName = "StartTime", Caption = AppHelper.RightToLeft ? "البداية" : "Start", VisibleIndex = i++ });
            gvAppointment.Columns.Add(new GridColumn { Name = "EndTime", FieldName = "EndTime", Caption = AppHelper.RightToLeft ? "النهاية" : "End", VisibleIndex = i++ });
            gvAppointment.Columns.Add(new GridColumn { Name = "Location", FieldName = "Location", Caption = AppHelper.RightToLeft ? "المكان" : "Location", VisibleIndex = i++ });
            gvAppointment.Columns.Add(new GridColumn { Name = "Description", FieldName = "Description", Caption = HelperName.Note, VisibleIndex = i++ });
            // An appointment is saved for an employee and a user (AppointmentBE refuses one without them).
            gvAppointment.Columns.Add(new GridColumn { Name = "Employee", FieldName = "Employee", Caption = AppHelper.RightToLeft ? "الموظف" : "Employee", VisibleIndex = i++,
                ColumnEdit = new RepositoryItemLookUpEdit { DataSource = new FDM.HR.EmployeeFDM().GetEmployeeBy("", new List<Guid>(), Data.VO.HR.EmployeeVO.EmployeeStatuses.All), DisplayMember = "Name" } });
            // The Employee and User columns edit through lookups filled once, when the grid is
            // built; users or employees added later appear only after the form is reopened.
            gvAppointment.Columns.Add(new GridColumn { Name = "UserSelected", FieldName = "UserSelected", Caption = AppHelper.RightToLeft ? "المستخدم" : "User", VisibleIndex = i++,
                ColumnEdit = new RepositoryItemLookUpEdit { DataSource = new FDM.FDMBase().GetAllUsersForSearch(), DisplayMember = "Name" } });
            gvAppointment.OptionsBehavior.Editable = true;
            gvAppointment.OptionsView.ShowGroupPanel = false;
            // The auto-filter row narrows only the rows already loaded; the toolbar search works
            // in refreshGrid instead.
            gvAppointment.OptionsView.ShowAutoFilterRow = true;
        }

        private void refreshGrid()
        {
            // When the toolbar has no tbSearch item the key is empty and every appointment is
            // kept.
            string key = tsAppointment.Items["tbSearch"]?.Text ?? string.Empty;
            // Filtering is done in memory on the full list as a case-insensitive substring match,
            // with null fields treated as empty; for example, the key "room" keeps an appointment
            // whose Location is "Meeting Room 2".
            _list = _fdm.GetAppointmentList()
                .Where(o => string.IsNullOrEmpty(key)
                    || (o.Subject ?? "").IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0
                    || (o.Location ?? "").IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0
                    || (o.Description ?? "").IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0)
                .ToList();
            gcAppointment.DataSource = _list;
            gvAppointment.RefreshData();
        }

        private void tsAppointment_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Name)
                {
                    case "btnExit":
                        Close();
                        break;
                    case "btnAdd":
                        // The new appointment is only added to the bound list; it is first saved
                        // when one of its cells is edited.
                        _list.Add(_fdm.GetNewAppoinment());
                        gvAppointment.RefreshData();
                        gvAppointment.FocusedRowHandle = gvAppointment.RowCount - 1;
                        break;
                    case "btnEdit":
                        gvAppointment.ShowEditor();
                        break;
                    case "btnDelete":
                        // A negative handle means no data row is focused, for example when the
                        // filter row has focus.
                        if (gvAppointment.FocusedRowHandle < 0) return;
                        var appointment = (AppointmentVO)gvAppointment.GetRow(gvAppointment.FocusedRowHandle);
                        // A row still holding an empty Id was never saved, so only the store call
                        // is skipped; the reload below drops the row from the list.
                        if (appointment.Id != Guid.Empty)
                            AppHelper.ShowMessage(this, _fdm.Delete(appointment));
                        refreshGrid();
                        break;
                    case "btnRefresh":
                        refreshGrid();
                        break;
                    case "btnPrint":
                        // Hands the rows currently shown to currentObj, the field of AppFormBase.
                        currentObj = _list;
                        break;
                    case "btnPrintDefault":
                        AppHelper.ShowPrintDefault(gcAppointment);
                        break;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// A changed cell saves its appointment at once; a new one gets its Id from the save.
        /// </summary>
        private void gvAppointment_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                // Negative handles belong to rows that are not data rows, such as the auto-filter
                // row, so nothing is saved for them.
                if (e.RowHandle < 0) return;
                var appointment = (AppointmentVO)gvAppointment.GetRow(e.RowHandle);
                // An end earlier than the start is moved up to the start before saving; for
                // example, start 10:00 and end 09:00 saves as 10:00 to 10:00.
                if (appointment.EndTime < appointment.StartTime) appointment.EndTime = appointment.StartTime;
                // Every edited cell persists the whole row and shows the returned message, so
                // editing several cells of a row saves it several times.
                AppHelper.ShowMessage(this, _fdm.Persist(appointment));
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The layout is saved after the base handling of the closing event, on every close.
            base.OnFormClosing(e);
            AppHelper.SaveLayoutToXml(gvAppointment, Name);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tsAppointment = new WinControls.WinToolStripIndex(this.components);
            this.gcAppointment = new DevExpress.XtraGrid.GridControl();
            this.gvAppointment = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcAppointment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAppointment)).BeginInit();
            this.SuspendLayout();
            // 
            // tsAppointment
            // 
            this.tsAppointment.Location = new System.Drawing.Point(0, 0);
            this.tsAppointment.Name = "tsAppointment";
            this.tsAppointment.Size = new System.Drawing.Size(800, 38);
            this.tsAppointment.TabIndex = 0;
            this.tsAppointment.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsAppointment_ItemClicked);
            // 
            // gcAppointment
            // 
            this.gcAppointment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcAppointment.MainView = this.gvAppointment;
            this.gcAppointment.Name = "gcAppointment";
            this.gcAppointment.TabIndex = 1;
            this.gcAppointment.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvAppointment });
            // 
            // gvAppointment
            // 
            this.gvAppointment.GridControl = this.gcAppointment;
            this.gvAppointment.Name = "gvAppointment";
            this.gvAppointment.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvAppointment_CellValueChanged);
            // 
            // frmAppointmentList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.gcAppointment);
            this.Controls.Add(this.tsAppointment);
            this.Name = "frmAppointmentList";
            this.Text = "Appointments";
            this.Load += new System.EventHandler(this.frmAppointmentList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcAppointment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAppointment)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
