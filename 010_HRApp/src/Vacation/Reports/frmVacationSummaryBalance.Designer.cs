namespace HRApp.Vacation.Reports
{
    partial class frmVacationSummaryBalance
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tsVacationSummaryList = new WinControls.WinToolStripIndex(this.components);
            this.gcVacationSummaryList = new DevExpress.XtraGrid.GridControl();
            this.gvVacationSummaryList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.navBarControl = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.dtToDate = new WinControls.DevExpressControls.DevDateEdit();
            this.cbUsers = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.tbToNumber = new WinControls.WinTextBox(this.components);
            this.tbFromNumber = new WinControls.WinTextBox(this.components);
            this.lUsers = new System.Windows.Forms.Label();
            this.stbEmployee = new WinControls.WinButtonEdit();
            this.stbVacation = new WinControls.WinButtonEdit();
            this.stbBranch = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gcVacationSummaryList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVacationSummaryList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUsers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbEmployee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbVacation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbBranch.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tsVacationSummaryList
            // 
            this.tsVacationSummaryList.Location = new System.Drawing.Point(0, 0);
            this.tsVacationSummaryList.Name = "tsVacationSummaryList";
            this.tsVacationSummaryList.Size = new System.Drawing.Size(1137, 38);
            this.tsVacationSummaryList.TabIndex = 13;
            this.tsVacationSummaryList.Text = "winToolStripIndex1";
            this.tsVacationSummaryList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsVacationSummaryList_ItemClicked);
            // 
            // gcVacationSummaryList
            // 
            this.gcVacationSummaryList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcVacationSummaryList.Location = new System.Drawing.Point(240, 40);
            this.gcVacationSummaryList.MainView = this.gvVacationSummaryList;
            this.gcVacationSummaryList.Name = "gcVacationSummaryList";
            this.gcVacationSummaryList.Size = new System.Drawing.Size(898, 536);
            this.gcVacationSummaryList.TabIndex = 12;
            this.gcVacationSummaryList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvVacationSummaryList});
            // 
            // gvVacationSummaryList
            // 
            this.gvVacationSummaryList.GridControl = this.gcVacationSummaryList;
            this.gvVacationSummaryList.Name = "gvVacationSummaryList";
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.navBarGroup1;
            this.navBarControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
            this.navBarControl.Location = new System.Drawing.Point(4, 40);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 231;
            this.navBarControl.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.navBarControl.Size = new System.Drawing.Size(231, 536);
            this.navBarControl.TabIndex = 14;
            this.navBarControl.Text = "navBarControl1";
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Appearance.BackColor = System.Drawing.Color.White;
            this.navBarGroup1.Appearance.Options.UseBackColor = true;
            this.navBarGroup1.Caption = "Options";
            this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupClientHeight = 451;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer1.Controls.Add(this.stbBranch);
            this.navBarGroupControlContainer1.Controls.Add(this.stbVacation);
            this.navBarGroupControlContainer1.Controls.Add(this.stbEmployee);
            this.navBarGroupControlContainer1.Controls.Add(this.dtToDate);
            this.navBarGroupControlContainer1.Controls.Add(this.cbUsers);
            this.navBarGroupControlContainer1.Controls.Add(this.tbNote);
            this.navBarGroupControlContainer1.Controls.Add(this.tbToNumber);
            this.navBarGroupControlContainer1.Controls.Add(this.tbFromNumber);
            this.navBarGroupControlContainer1.Controls.Add(this.lUsers);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(231, 451);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // dtToDate
            // 
            this.dtToDate.DateTypes = WinControls.DevExpressControls.DateTypes.Date;
            this.dtToDate.EditValue = new System.DateTime(2024, 6, 24, 8, 15, 29, 123);
            this.dtToDate.Label = "To Date";
            this.dtToDate.LabelArabic = "الى تاريخ";
            this.dtToDate.Location = new System.Drawing.Point(78, 14);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.MaskSettings.Set("mask", "d");
            this.dtToDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtToDate.Size = new System.Drawing.Size(121, 20);
            this.dtToDate.TabIndex = 2217;
            // 
            // cbUsers
            // 
            this.cbUsers.EditValue = "";
            this.cbUsers.Location = new System.Drawing.Point(79, 176);
            this.cbUsers.Name = "cbUsers";
            this.cbUsers.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbUsers.Size = new System.Drawing.Size(119, 20);
            this.cbUsers.TabIndex = 2195;
            // 
            // tbNote
            // 
            this.tbNote.DecmailRound = 2;
            this.tbNote.DelayedTextChangedTimeout = 0;
            this.tbNote.IsDecmailRound = false;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "البيان";
            this.tbNote.Location = new System.Drawing.Point(78, 149);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(120, 20);
            this.tbNote.TabIndex = 2170;
            // 
            // tbToNumber
            // 
            this.tbToNumber.DecmailRound = 2;
            this.tbToNumber.DelayedTextChangedTimeout = 0;
            this.tbToNumber.IsDecmailRound = false;
            this.tbToNumber.Label = "To No";
            this.tbToNumber.LabelArabic = "الى رقم";
            this.tbToNumber.Location = new System.Drawing.Point(78, 68);
            this.tbToNumber.Name = "tbToNumber";
            this.tbToNumber.Size = new System.Drawing.Size(120, 20);
            this.tbToNumber.TabIndex = 1826;
            // 
            // tbFromNumber
            // 
            this.tbFromNumber.DecmailRound = 2;
            this.tbFromNumber.DelayedTextChangedTimeout = 0;
            this.tbFromNumber.IsDecmailRound = false;
            this.tbFromNumber.Label = "From No";
            this.tbFromNumber.LabelArabic = "من رقم";
            this.tbFromNumber.Location = new System.Drawing.Point(78, 41);
            this.tbFromNumber.Name = "tbFromNumber";
            this.tbFromNumber.Size = new System.Drawing.Size(120, 20);
            this.tbFromNumber.TabIndex = 1827;
            // 
            // lUsers
            // 
            this.lUsers.AutoSize = true;
            this.lUsers.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lUsers.Location = new System.Drawing.Point(8, 177);
            this.lUsers.Name = "lUsers";
            this.lUsers.Size = new System.Drawing.Size(41, 16);
            this.lUsers.TabIndex = 902;
            this.lUsers.Text = "Users";
            // 
            // stbEmployee
            // 
            this.stbEmployee.Label = "Employee";
            this.stbEmployee.LabelArabic = "الموظف";
            this.stbEmployee.Location = new System.Drawing.Point(78, 95);
            this.stbEmployee.Name = "stbEmployee";
            this.stbEmployee.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbEmployee.Size = new System.Drawing.Size(119, 20);
            this.stbEmployee.TabIndex = 2228;
            this.stbEmployee.SelectClick += new System.EventHandler(this.stbEmployee_SelectClick);
            // 
            // stbVacation
            // 
            this.stbVacation.Label = "Vacation";
            this.stbVacation.LabelArabic = "إجازة";
            this.stbVacation.Location = new System.Drawing.Point(79, 203);
            this.stbVacation.Name = "stbVacation";
            this.stbVacation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbVacation.Size = new System.Drawing.Size(118, 20);
            this.stbVacation.TabIndex = 2229;
            this.stbVacation.SelectClick += new System.EventHandler(this.stbVacation_SelectClick);
            // 
            // stbBranch
            // 
            this.stbBranch.Label = "Branch";
            this.stbBranch.LabelArabic = "الفرع";
            this.stbBranch.Location = new System.Drawing.Point(79, 122);
            this.stbBranch.Name = "stbBranch";
            this.stbBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbBranch.Size = new System.Drawing.Size(118, 20);
            this.stbBranch.TabIndex = 2230;
            this.stbBranch.SelectClick += new System.EventHandler(this.stbBranch_SelectClick);
            // 
            // frmVacationSummaryBalance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1137, 576);
            this.Controls.Add(this.tsVacationSummaryList);
            this.Controls.Add(this.gcVacationSummaryList);
            this.Controls.Add(this.navBarControl);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "frmVacationSummaryBalance";
            this.Text = "Vacation Summary Balance";
            this.Load += new System.EventHandler(this.frmVacationSummaryBalance_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcVacationSummaryList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVacationSummaryList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.navBarGroupControlContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUsers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbEmployee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbVacation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbBranch.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WinControls.WinToolStripIndex tsVacationSummaryList;
        private DevExpress.XtraGrid.GridControl gcVacationSummaryList;
        private DevExpress.XtraGrid.Views.Grid.GridView gvVacationSummaryList;
        private DevExpress.XtraNavBar.NavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cbUsers;
        private WinControls.WinTextBox tbNote;
        private WinControls.WinTextBox tbToNumber;
        private WinControls.WinTextBox tbFromNumber;
        private System.Windows.Forms.Label lUsers;
        private WinControls.DevExpressControls.DevDateEdit dtToDate;
        private WinControls.WinButtonEdit stbEmployee;
        private WinControls.WinButtonEdit stbVacation;
        private WinControls.WinButtonEdit stbBranch;
    }
}
