/*
 * Lists attendance-year and employee records in a read-only grid and routes toolbar clicks to add,
 * edit, delete, print and refresh actions. On load the form builds three columns, then dgSearch
 * fetches the records through the FDM and binds them to the grid. Add and edit open the item form
 * and reload the list once that call returns. Delete removes the focused record through the FDM
 * and then drops it from the bound list in place rather than reloading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data;
using Data.CommonMethods;
using Data.VO.HR.Attendance;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using FDM.HR.Attendance;
using WinControls;

namespace HRApp.Attendance;

public class frmAttendanceEmployeeList : AppFormBase
{
    private IContainer components;
    private WinToolStripIndex tsAttendanceEmployeeList;
    private DevExpress.XtraGrid.GridControl gcAttendanceEmployeeList;
    private DevExpress.XtraGrid.Views.Grid.GridView gvAttendanceEmployeeList;
    /// <summary>
    /// Holds the list from the last dgSearch; print hands this list on.
    /// </summary>
    private IList<AttendanceEmployeeYearVO> _attendanceEmployeeYear = new List<AttendanceEmployeeYearVO>();
    private AttendanceEmployeeFDM _fdm = new AttendanceEmployeeFDM();
    /// <summary>
    /// Holds the message returned by the most recent delete.
    /// </summary>
    private string msg = "";
    public frmAttendanceEmployeeList()
    {
        InitializeComponent();
    }
    private void frmAttendanceEmployeeList_Load(object sender, EventArgs e)
    {
        // A failure while building columns or loading data is shown to the user instead of
        // escaping the Load event.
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
    private void createGrid()
    {
        // The counter gives the three columns visible positions 1, 2 and 3, in the order they are
        // added.
        byte b = 1;
        // The dotted field name binds to the Code of each row's nested AttendanceYear object.
        gvAttendanceEmployeeList.Columns.Add(new GridColumn
        {
            Name = "AttendanceYear.Code",
            FieldName = "AttendanceYear.Code",
            Caption = HelperName.Code,
            VisibleIndex = b++
        });
        gvAttendanceEmployeeList.Columns.Add(new GridColumn
        {
            Name = "AttendanceYear.Name",
            FieldName = "AttendanceYear.Name",
            Caption = HelperName.Name,
            VisibleIndex = b++
        });
        gvAttendanceEmployeeList.Columns.Add(new GridColumn
        {
            Name = "EmployeesName",
            FieldName = "EmployeesName",
            Caption = HelperName.EmployeeName,
            VisibleIndex = b++
        });
        // The grid stays read-only, so records are changed only through the item form.
        gvAttendanceEmployeeList.OptionsBehavior.Editable = false;
    }
    private void dgSearch()
    {
        // Each call replaces both this field and the grid's data source with a freshly fetched
        // list.
        _attendanceEmployeeYear = _fdm.GetAttendanceEmployeeYears("");
        gcAttendanceEmployeeList.DataSource = _attendanceEmployeeYear;
    }

    private void tsAttendanceEmployeeList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
        string name = e.ClickedItem.Name;
        switch (name)
        {
            case "btnExit":
                Close();
                break;
            case "btnAdd":
                ShowFormDialog<frmAttendanceEmployeeItem>();
                dgSearch();
                break;
            case "btnEdit":
                {
                    // A negative handle means no data row has focus, for example when the grid is
                    // empty, so edit does nothing.
                    if (gvAttendanceEmployeeList.FocusedRowHandle < 0)
                    {
                        break;
                    }
                    Guid id = ((AttendanceEmployeeYearVO)gvAttendanceEmployeeList.GetRow(gvAttendanceEmployeeList.FocusedRowHandle)).Id;
                    ShowFormDialog<frmAttendanceEmployeeItem>(id, false);
                    dgSearch();
                    break;
                }
            // If Delete throws, the row is not removed and the exception is shown.
            case "btnDelete":
                try
                {
                    if (gvAttendanceEmployeeList.FocusedRowHandle >= 0)
                    {
                        var value = (AttendanceEmployeeYearVO)gvAttendanceEmployeeList.GetRow(gvAttendanceEmployeeList.FocusedRowHandle);
                        msg = _fdm.Delete(value);
                        AppHelper.ShowMessage(this, msg);
                        ((IList<AttendanceEmployeeYearVO>)gvAttendanceEmployeeList.DataSource).Remove(value);
                        gvAttendanceEmployeeList.RefreshData();
                    }
                }
                catch (Exception ex)
                {
                    AppHelper.ShowException(this, ex);
                }
                break;
            case "btnPrint":
                // Print only assigns the last fetched list to currentObj; nothing else happens
                // here.
                currentObj = _attendanceEmployeeYear;
                break;
            case "btnPrintDefault":
                try
                {
                    // The form's title fills both parts of the tuple that is set before the grid
                    // is printed.
                    PrintDefaultHelper.tupleList = new List<Tuple<string, string>>
                    {
                        new Tuple<string, string>(Text, Text)
                    };
                    AppHelper.ShowPrintDefault(gcAttendanceEmployeeList);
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

    protected override void Dispose(bool disposing)
    {
        // Designer components are disposed only on explicit disposal, not during finalization.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Designer layout that also wires the toolbar's ItemClicked handler and the form's Load
    /// handler.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            this.tsAttendanceEmployeeList = new WinControls.WinToolStripIndex(this.components);
            this.gcAttendanceEmployeeList = new DevExpress.XtraGrid.GridControl();
            this.gvAttendanceEmployeeList = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcAttendanceEmployeeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAttendanceEmployeeList)).BeginInit();
            this.SuspendLayout();
            // 
            // tsAttendanceEmployeeList
            // 
            this.tsAttendanceEmployeeList.Location = new System.Drawing.Point(0, 0);
            this.tsAttendanceEmployeeList.Name = "tsAttendanceEmployeeList";
            this.tsAttendanceEmployeeList.Size = new System.Drawing.Size(512, 38);
            this.tsAttendanceEmployeeList.TabIndex = 9;
            this.tsAttendanceEmployeeList.Text = "winToolStripIndex1";
            this.tsAttendanceEmployeeList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsAttendanceEmployeeList_ItemClicked);
            // 
            // gcAttendanceEmployeeList
            // 
            this.gcAttendanceEmployeeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcAttendanceEmployeeList.Location = new System.Drawing.Point(0, 35);
            this.gcAttendanceEmployeeList.MainView = this.gvAttendanceEmployeeList;
            this.gcAttendanceEmployeeList.Name = "gcAttendanceEmployeeList";
            this.gcAttendanceEmployeeList.Size = new System.Drawing.Size(512, 415);
            this.gcAttendanceEmployeeList.TabIndex = 8;
            this.gcAttendanceEmployeeList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAttendanceEmployeeList});
            // 
            // gvAttendanceEmployeeList
            // 
            this.gvAttendanceEmployeeList.GridControl = this.gcAttendanceEmployeeList;
            this.gvAttendanceEmployeeList.Name = "gvAttendanceEmployeeList";
            // 
            // frmAttendanceEmployeeList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(512, 450);
            this.Controls.Add(this.tsAttendanceEmployeeList);
            this.Controls.Add(this.gcAttendanceEmployeeList);
            this.Name = "frmAttendanceEmployeeList";
            this.Text = "Attendance Employee List";
            this.Load += new System.EventHandler(this.frmAttendanceEmployeeList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcAttendanceEmployeeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAttendanceEmployeeList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

    }
}
