/*
 * Shows attendance years in a read-only grid and runs the toolbar actions on them. On load the
 * form builds four columns and then fills the grid from _fdm through dgSearch. Add, edit and
 * refresh fetch the whole list again after their step. Delete instead removes the row from the
 * bound list and redraws the grid. _attendanceYears is the same list object the grid is bound to,
 * so both the delete path and btnPrint work on what was last fetched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Data.CommonMethods;
using AppServer.AppCode;
using FDM.HR.Attendance;
using Data.VO.HR.Attendance;

namespace HRApp.Attendance
{
    public class frmAttendanceList : AppServer.BaseForm.AppFormBase
    {
        #region Private Variables
        /// <summary>
        /// Replaced on each dgSearch and set as the grid's data source, so removing an item through
        /// the grid's source also removes it here.
        /// </summary>
        private IList<AttendanceYearVO> _attendanceYears = new List<AttendanceYearVO>();
        private AttendanceYearFDM _fdm = new AttendanceYearFDM();
        /// <summary>
        /// Holds the text returned by the most recent delete so it can be shown to the user.
        /// </summary>
        string msg = "";
        #endregion
        #region Constructor
        public frmAttendanceList()
        {
            InitializeComponent();
        }
        #endregion
        #region Events
        /// <summary>
        /// Any failure while building columns or loading data is shown as a message, and the form
        /// stays open. If createGrid throws, dgSearch never runs.
        /// </summary>
        private void frmAttendanceList_Load(object sender, EventArgs e)
        {
            try
            {
                createGrid();
                dgSearch();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
        #endregion
        #region Creational Methods
        private void createGrid()
        {
            // Counts up from 1, so Code, Number, Name and Note get visible indexes 1, 2, 3 and 4
            // in the order they are added.
            byte defaultIndex = 1;
            var clntMtrlCode = new DevExpress.XtraGrid.Columns.GridColumn();
            clntMtrlCode.VisibleIndex = defaultIndex++;
            clntMtrlCode.Name = "Code";
            // FieldName must match a property of the bound objects for the column to show data.
            clntMtrlCode.FieldName = "Code";
            clntMtrlCode.Caption = HelperName.Code;
            gvAttendanceList.Columns.Add(clntMtrlCode);

            var txtCode = new DevExpress.XtraGrid.Columns.GridColumn();
            txtCode.VisibleIndex = defaultIndex++;
            txtCode.Name = "Number";
            txtCode.FieldName = "Number";
            txtCode.Caption = HelperName.Number;
            gvAttendanceList.Columns.Add(txtCode);

            var txtName = new DevExpress.XtraGrid.Columns.GridColumn();
            txtName.VisibleIndex = defaultIndex++;
            txtName.Name = "Name";
            txtName.FieldName = "Name";
            txtName.Caption = HelperName.Name;
            gvAttendanceList.Columns.Add(txtName);

            var txtNote = new DevExpress.XtraGrid.Columns.GridColumn();
            txtNote.VisibleIndex = defaultIndex++;
            txtNote.Name = "Note";
            txtNote.FieldName = "Note";
            txtNote.Caption = HelperName.Note;
            gvAttendanceList.Columns.Add(txtNote);

            // Editing is turned off in the grid, so records change only through the item dialog.
            gvAttendanceList.OptionsBehavior.Editable = false;
        }
        #endregion
        #region ToolStrip Events
        /// <summary>
        /// Picks the action by the clicked item's Name. A name not listed here does nothing.
        /// </summary>
        private void tsAttendanceList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string name = e.ClickedItem.Name;
            switch (name)
            {
                case "btnExit":
                    Close();
                    break;
                case "btnAdd":
                    // Reloads after the dialog closes so a newly added record appears.
                    ShowFormDialog<frmAttendanceItem>();
                    dgSearch();
                    break;
                case "btnEdit":
                    {
                        var focusedRow = this.gvAttendanceList.GetFocusedRow();
                        // With no focused row, such as in an empty grid, no dialog opens.
                        if (focusedRow == null)
                            break;
                        var Id = ((AttendanceYearVO)focusedRow).Id;
                        // Passes the focused record's Id to the item form, then reloads to pick up
                        // changes.
                        ShowFormDialog<frmAttendanceItem>(params1: Id, show: false);
                        dgSearch();
                    }
                    break;
                case "btnDelete":
                    // A negative handle means no data row is focused, so there is nothing to
                    // delete.
                    if (this.gvAttendanceList.FocusedRowHandle < 0)
                        break;
                    try
                    {
                        var delObj = (AttendanceYearVO)this.gvAttendanceList.GetRow(this.gvAttendanceList.FocusedRowHandle);
                        msg = _fdm.Delete(delObj);
                        AppHelper.ShowMessage(this, msg);

                        // Removes the object from the grid's own bound list instead of querying
                        // again. The cast relies on dgSearch having bound an IList of
                        // AttendanceYearVO.
                        var data1 = (IList<AttendanceYearVO>)this.gvAttendanceList.DataSource;
                        data1.Remove(delObj);
                        gvAttendanceList.RefreshData();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                    // Only hands the last fetched list to currentObj. It does not reload first.
                    currentObj = _attendanceYears;
                    break;
                case "btnPrintDefault":
                    try
                    {
                        // Passes one tuple holding the form title in both parts before printing
                        // the grid control.
                        PrintDefaultHelper.tupleList = new List<Tuple<string, string>> { new Tuple<string, string>(this.Text, this.Text) };
                        AppHelper.ShowPrintDefault(gcAttendanceList);
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnRefresh":
                    dgSearch();
                    break;
            }
        }
        #endregion
        #region Methods
        private void dgSearch()
        {
            // Fetches a new list on every call, passing an empty string, and rebinds the grid so
            // earlier local removals are replaced.
            _attendanceYears = _fdm.GetAttendanceYears("");
            gcAttendanceList.DataSource = _attendanceYears;
        }
        #endregion 

        #region Designer

        private System.ComponentModel.IContainer components;
        private WinControls.WinToolStripIndex tsAttendanceList;
        private DevExpress.XtraGrid.GridControl gcAttendanceList;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAttendanceList;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This layout code also attaches the toolbar ItemClicked and form Load handlers. Without
        /// them, no action or initial load would run.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tsAttendanceList = new WinControls.WinToolStripIndex(this.components);
            this.gcAttendanceList = new DevExpress.XtraGrid.GridControl();
            this.gvAttendanceList = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcAttendanceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAttendanceList)).BeginInit();
            this.SuspendLayout();
            // 
            // tsAttendanceList
            // 
            this.tsAttendanceList.Location = new System.Drawing.Point(0, 0);
            this.tsAttendanceList.Name = "tsAttendanceList";
            this.tsAttendanceList.Size = new System.Drawing.Size(619, 38);
            this.tsAttendanceList.TabIndex = 7;
            this.tsAttendanceList.Text = "winToolStripIndex1";
            this.tsAttendanceList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsAttendanceList_ItemClicked);
            // 
            // gcAttendanceList
            // 
            this.gcAttendanceList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.gcAttendanceList.Location = new System.Drawing.Point(0, 34);
            this.gcAttendanceList.MainView = this.gvAttendanceList;
            this.gcAttendanceList.Name = "gcAttendanceList";
            this.gcAttendanceList.Size = new System.Drawing.Size(619, 415);
            this.gcAttendanceList.TabIndex = 6;
            this.gcAttendanceList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAttendanceList});
            // 
            // gvAttendanceList
            // 
            this.gvAttendanceList.GridControl = this.gcAttendanceList;
            this.gvAttendanceList.Name = "gvAttendanceList";
            //Form
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(619, 450);
            this.Controls.Add(this.tsAttendanceList);
            this.Controls.Add(this.gcAttendanceList);
            this.Name = "frmAttendanceList";
            this.Text = "Attendance List";
            this.Load += new System.EventHandler(this.frmAttendanceList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcAttendanceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAttendanceList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
