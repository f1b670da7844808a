namespace HRApp.Attendance
{
    partial class frmTimeSheetEmployeeItem
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTimeSheetEmployeeItem));
            this.tsTimeSheetEmployeeItem = new WinControls.WinToolStripItm(this.components);
            this.tbNumber = new WinControls.WinTextBox(this.components);
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.gcTimeSheetEmployeeLog = new DevExpress.XtraGrid.GridControl();
            this.gvTimeSheetEmployeeLog = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.dtCapturingDate = new WinControls.WinDateTime(this.components);
            this.dtAttendanceDate = new WinControls.WinDateTime(this.components);
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.btnTimeSheetEmployeeLog = new WinControls.WinSimpleButton();
            this.panelHeader = new DevExpress.XtraEditors.PanelControl();
            this.stbEmployee = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTimeSheetEmployeeLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTimeSheetEmployeeLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelHeader)).BeginInit();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbEmployee.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tsTimeSheetEmployeeItem
            // 
            this.tsTimeSheetEmployeeItem.Location = new System.Drawing.Point(0, 0);
            this.tsTimeSheetEmployeeItem.Name = "tsTimeSheetEmployeeItem";
            this.tsTimeSheetEmployeeItem.Size = new System.Drawing.Size(818, 38);
            this.tsTimeSheetEmployeeItem.TabIndex = 0;
            this.tsTimeSheetEmployeeItem.tb_KeyDown = null;
            this.tsTimeSheetEmployeeItem.Text = "winToolStripItm1";
            this.tsTimeSheetEmployeeItem.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsTimeSheetEmployeeItem_ItemClicked);
            // 
            // tbNumber
            // 
            this.tbNumber.DecmailRound = 2;
            this.tbNumber.DelayedTextChangedTimeout = 0;
            this.tbNumber.IsDecmailRound = false;
            this.tbNumber.Label = "Number";
            this.tbNumber.LabelArabic = "رقم";
            this.tbNumber.Location = new System.Drawing.Point(393, 8);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.ReadOnly = true;
            this.tbNumber.Size = new System.Drawing.Size(160, 21);
            this.tbNumber.TabIndex = 329;
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "الكود";
            this.tbCode.Location = new System.Drawing.Point(113, 8);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(160, 21);
            this.tbCode.TabIndex = 328;
            // 
            // gcTimeSheetEmployeeLog
            // 
            this.gcTimeSheetEmployeeLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcTimeSheetEmployeeLog.Location = new System.Drawing.Point(0, 173);
            this.gcTimeSheetEmployeeLog.MainView = this.gvTimeSheetEmployeeLog;
            this.gcTimeSheetEmployeeLog.Name = "gcTimeSheetEmployeeLog";
            this.gcTimeSheetEmployeeLog.Size = new System.Drawing.Size(818, 280);
            this.gcTimeSheetEmployeeLog.TabIndex = 330;
            this.gcTimeSheetEmployeeLog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTimeSheetEmployeeLog});
            // 
            // gvTimeSheetEmployeeLog
            // 
            this.gvTimeSheetEmployeeLog.GridControl = this.gcTimeSheetEmployeeLog;
            this.gvTimeSheetEmployeeLog.Name = "gvTimeSheetEmployeeLog";
            this.gvTimeSheetEmployeeLog.OptionsView.ShowGroupPanel = false;
            this.gvTimeSheetEmployeeLog.CustomRowCellEditForEditing += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gvTimeSheetEmployeeLog_CustomRowCellEditForEditing);
            this.gvTimeSheetEmployeeLog.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.gvTimeSheetEmployeeLog_CustomSummaryCalculate);
            this.gvTimeSheetEmployeeLog.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvTimeSheetEmployeeLog_ShowingEditor);
            this.gvTimeSheetEmployeeLog.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvTimeSheetEmployeeLog_CellValueChanged);
            this.gvTimeSheetEmployeeLog.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvTimeSheetEmployeeLog_KeyDown);
            // 
            // dtCapturingDate
            // 
            this.dtCapturingDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtCapturingDate.IsNull = false;
            this.dtCapturingDate.Label = "Capturing Date";
            this.dtCapturingDate.LabelArabic = "تاريخ الادخال";
            this.dtCapturingDate.Location = new System.Drawing.Point(113, 35);
            this.dtCapturingDate.Name = "dtCapturingDate";
            this.dtCapturingDate.Size = new System.Drawing.Size(160, 21);
            this.dtCapturingDate.TabIndex = 331;
            // 
            // dtAttendanceDate
            // 
            this.dtAttendanceDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtAttendanceDate.IsNull = false;
            this.dtAttendanceDate.Label = "Attendance Date";
            this.dtAttendanceDate.LabelArabic = "تاريخ الدوام";
            this.dtAttendanceDate.Location = new System.Drawing.Point(393, 35);
            this.dtAttendanceDate.Name = "dtAttendanceDate";
            this.dtAttendanceDate.Size = new System.Drawing.Size(160, 21);
            this.dtAttendanceDate.TabIndex = 331;
            // 
            // tbNote
            // 
            this.tbNote.DecmailRound = 2;
            this.tbNote.DelayedTextChangedTimeout = 0;
            this.tbNote.IsDecmailRound = false;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "البيان";
            this.tbNote.Location = new System.Drawing.Point(393, 65);
            this.tbNote.Multiline = true;
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(160, 34);
            this.tbNote.TabIndex = 328;
            // 
            // btnTimeSheetEmployeeLog
            // 
            this.btnTimeSheetEmployeeLog.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnTimeSheetEmployeeLog.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnTimeSheetEmployeeLog.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnTimeSheetEmployeeLog.ImageOptions.SvgImage")));
            this.btnTimeSheetEmployeeLog.Location = new System.Drawing.Point(21, 80);
            this.btnTimeSheetEmployeeLog.Name = "btnTimeSheetEmployeeLog";
            this.btnTimeSheetEmployeeLog.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Standard;
            this.btnTimeSheetEmployeeLog.Size = new System.Drawing.Size(36, 50);
            this.btnTimeSheetEmployeeLog.TabIndex = 339;
            this.btnTimeSheetEmployeeLog.Text = "Add";
            this.btnTimeSheetEmployeeLog.TextArabic = "اضافة";
            this.btnTimeSheetEmployeeLog.Click += new System.EventHandler(this.btnTimeSheetEmployeeLog_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.stbEmployee);
            this.panelHeader.Controls.Add(this.tbNote);
            this.panelHeader.Controls.Add(this.btnTimeSheetEmployeeLog);
            this.panelHeader.Controls.Add(this.tbCode);
            this.panelHeader.Controls.Add(this.dtAttendanceDate);
            this.panelHeader.Controls.Add(this.tbNumber);
            this.panelHeader.Controls.Add(this.dtCapturingDate);
            this.panelHeader.Location = new System.Drawing.Point(2, 41);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(815, 135);
            this.panelHeader.TabIndex = 347;
            // 
            // stbEmployee
            // 
            this.stbEmployee.Label = "Employee";
            this.stbEmployee.LabelArabic = "الموظف";
            this.stbEmployee.Location = new System.Drawing.Point(113, 65);
            this.stbEmployee.Name = "stbEmployee";
            this.stbEmployee.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbEmployee.Size = new System.Drawing.Size(160, 20);
            this.stbEmployee.TabIndex = 346;
            this.stbEmployee.SelectClick += new System.EventHandler(this.stbEmployee_SelectClick);
            // 
            // frmTimeSheetEmployeeItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(818, 450);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.gcTimeSheetEmployeeLog);
            this.Controls.Add(this.tsTimeSheetEmployeeItem);
            this.Name = "frmTimeSheetEmployeeItem";
            this.Text = "TimeSheet Employee Item";
            this.Load += new System.EventHandler(this.frmTimeSheetEmployeeItem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcTimeSheetEmployeeLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTimeSheetEmployeeLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelHeader)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbEmployee.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private WinControls.WinToolStripItm tsTimeSheetEmployeeItem;
        private WinControls.WinTextBox tbNumber;
        private WinControls.WinTextBox tbCode;
        private DevExpress.XtraGrid.GridControl gcTimeSheetEmployeeLog;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTimeSheetEmployeeLog;
        private WinControls.WinDateTime dtCapturingDate;
        private WinControls.WinDateTime dtAttendanceDate;
        private WinControls.WinTextBox tbNote;
        private WinControls.WinSimpleButton btnTimeSheetEmployeeLog;
        private DevExpress.XtraEditors.PanelControl panelHeader;
        private WinControls.WinButtonEdit stbEmployee;
    }
}
