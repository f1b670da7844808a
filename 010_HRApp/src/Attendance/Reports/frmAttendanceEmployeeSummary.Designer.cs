namespace HRApp.Attendance.Reports
{
    partial class frmAttendanceEmployeeSummary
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
            this.tsTimeSheetEmployeeList = new WinControls.WinToolStripIndex(this.components);
            this.gcTimeSheetEmployeeList = new DevExpress.XtraGrid.GridControl();
            this.gvTimeSheetEmployeeList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.navBarControl = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.dtToDate = new WinControls.DevExpressControls.DevDateEdit();
            this.dtFrom = new WinControls.DevExpressControls.DevDateEdit();
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.stbEmployee = new WinControls.WinSelectionTextbox();
            this.stbBranch = new WinControls.WinSelectionTextbox();
            this.cbShowDetails = new WinControls.WinCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.gcTimeSheetEmployeeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTimeSheetEmployeeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // tsTimeSheetEmployeeList
            // 
            this.tsTimeSheetEmployeeList.Location = new System.Drawing.Point(0, 0);
            this.tsTimeSheetEmployeeList.Name = "tsTimeSheetEmployeeList";
            this.tsTimeSheetEmployeeList.Size = new System.Drawing.Size(800, 38);
            this.tsTimeSheetEmployeeList.TabIndex = 0;
            this.tsTimeSheetEmployeeList.Text = "winToolStripIndex1";
            this.tsTimeSheetEmployeeList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsTimeSheetEmployeeList_ItemClicked);
            // 
            // gcTimeSheetEmployeeList
            // 
            this.gcTimeSheetEmployeeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcTimeSheetEmployeeList.Location = new System.Drawing.Point(233, 41);
            this.gcTimeSheetEmployeeList.MainView = this.gvTimeSheetEmployeeList;
            this.gcTimeSheetEmployeeList.Name = "gcTimeSheetEmployeeList";
            this.gcTimeSheetEmployeeList.Size = new System.Drawing.Size(567, 409);
            this.gcTimeSheetEmployeeList.TabIndex = 9;
            this.gcTimeSheetEmployeeList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTimeSheetEmployeeList});
            // 
            // gvTimeSheetEmployeeList
            // 
            this.gvTimeSheetEmployeeList.GridControl = this.gcTimeSheetEmployeeList;
            this.gvTimeSheetEmployeeList.Name = "gvTimeSheetEmployeeList";
            this.gvTimeSheetEmployeeList.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvTimeSheetEmployeeList_RowStyle);
            this.gvTimeSheetEmployeeList.DoubleClick += new System.EventHandler(this.gvTimeSheetEmployeeList_DoubleClick);
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.navBarGroup1;
            this.navBarControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
            this.navBarControl.Location = new System.Drawing.Point(0, 41);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 231;
            this.navBarControl.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.navBarControl.Size = new System.Drawing.Size(231, 409);
            this.navBarControl.TabIndex = 10;
            this.navBarControl.Text = "navBarControl1";
            this.navBarControl.GroupCollapsed += new DevExpress.XtraNavBar.NavBarGroupEventHandler(this.navBarControl_GroupCollapsed);
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Appearance.BackColor = System.Drawing.Color.White;
            this.navBarGroup1.Appearance.Options.UseBackColor = true;
            this.navBarGroup1.Caption = "Options";
            this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupClientHeight = 425;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer1.Controls.Add(this.cbShowDetails);
            this.navBarGroupControlContainer1.Controls.Add(this.dtToDate);
            this.navBarGroupControlContainer1.Controls.Add(this.dtFrom);
            this.navBarGroupControlContainer1.Controls.Add(this.tbNote);
            this.navBarGroupControlContainer1.Controls.Add(this.stbEmployee);
            this.navBarGroupControlContainer1.Controls.Add(this.stbBranch);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(231, 324);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // dtToDate
            // 
            this.dtToDate.DateTypes = default(WinControls.DevExpressControls.DateTypes);
            this.dtToDate.EditValue = new System.DateTime(2024, 6, 5, 10, 49, 31, 235);
            this.dtToDate.Label = "To Date";
            this.dtToDate.LabelArabic = "الى تاريخ";
            this.dtToDate.Location = new System.Drawing.Point(78, 49);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.MaskSettings.Set("mask", "d");
            this.dtToDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtToDate.Size = new System.Drawing.Size(119, 20);
            this.dtToDate.TabIndex = 2180;
            // 
            // dtFrom
            // 
            this.dtFrom.DateTypes = default(WinControls.DevExpressControls.DateTypes);
            this.dtFrom.EditValue = new System.DateTime(2024, 6, 5, 10, 49, 31, 240);
            this.dtFrom.Label = "From Date";
            this.dtFrom.LabelArabic = "من تاريخ";
            this.dtFrom.Location = new System.Drawing.Point(78, 19);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.MaskSettings.Set("mask", "d");
            this.dtFrom.Properties.UseMaskAsDisplayFormat = true;
            this.dtFrom.Size = new System.Drawing.Size(119, 20);
            this.dtFrom.TabIndex = 2178;
            // 
            // tbNote
            // 
            this.tbNote.DecmailRound = 2;
            this.tbNote.DelayedTextChangedTimeout = 0;
            this.tbNote.IsDecmailRound = false;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "البيان";
            this.tbNote.Location = new System.Drawing.Point(78, 139);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(120, 20);
            this.tbNote.TabIndex = 2170;
            // 
            // stbEmployee
            // 
            this.stbEmployee.DecmailRound = 2;
            this.stbEmployee.DelayedTextChangedTimeout = 0;
            this.stbEmployee.IsDecmailRound = false;
            this.stbEmployee.Label = "Employee";
            this.stbEmployee.LabelArabic = "الموظف";
            this.stbEmployee.Location = new System.Drawing.Point(78, 79);
            this.stbEmployee.Name = "stbEmployee";
            this.stbEmployee.Size = new System.Drawing.Size(119, 20);
            this.stbEmployee.TabIndex = 422;
            this.stbEmployee.SelectClick += new System.EventHandler(this.stbEmployee_SelectClick);
            // 
            // stbBranch
            // 
            this.stbBranch.DecmailRound = 2;
            this.stbBranch.DelayedTextChangedTimeout = 0;
            this.stbBranch.IsDecmailRound = false;
            this.stbBranch.Label = "Branch";
            this.stbBranch.LabelArabic = "الفرع";
            this.stbBranch.Location = new System.Drawing.Point(78, 109);
            this.stbBranch.Name = "stbBranch";
            this.stbBranch.Size = new System.Drawing.Size(119, 20);
            this.stbBranch.TabIndex = 422;
            this.stbBranch.SelectClick += new System.EventHandler(this.stbBranch_SelectClick);
            // 
            // cbShowDetails
            // 
            this.cbShowDetails.AutoSize = true;
            this.cbShowDetails.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbShowDetails.IsLabelTop = false;
            this.cbShowDetails.Label = "Show Details";
            this.cbShowDetails.LabelArabic = "تفاصيل";
            this.cbShowDetails.Location = new System.Drawing.Point(78, 166);
            this.cbShowDetails.Name = "cbShowDetails";
            this.cbShowDetails.Size = new System.Drawing.Size(15, 14);
            this.cbShowDetails.TabIndex = 2188;
            this.cbShowDetails.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbShowDetails.UseVisualStyleBackColor = true;
            // 
            // frmAttendanceEmployeeSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.navBarControl);
            this.Controls.Add(this.gcTimeSheetEmployeeList);
            this.Controls.Add(this.tsTimeSheetEmployeeList);
            this.Name = "frmAttendanceEmployeeSummary";
            this.Text = "Attendance Employee Summary";
            this.Load += new System.EventHandler(this.frmTimeSheetEmployeeList_Load);
            this.Shown += new System.EventHandler(this.frmTimeSheetEmployeeList_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gcTimeSheetEmployeeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTimeSheetEmployeeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.navBarGroupControlContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WinControls.WinToolStripIndex tsTimeSheetEmployeeList;
        private DevExpress.XtraGrid.GridControl gcTimeSheetEmployeeList;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTimeSheetEmployeeList;
        private DevExpress.XtraNavBar.NavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private WinControls.WinTextBox tbNote;
        private WinControls.WinSelectionTextbox stbEmployee;
        private WinControls.WinSelectionTextbox stbBranch;
        private WinControls.DevExpressControls.DevDateEdit dtFrom;
        private WinControls.DevExpressControls.DevDateEdit dtToDate;
        private WinControls.WinCheckBox cbShowDetails;
    }
}
