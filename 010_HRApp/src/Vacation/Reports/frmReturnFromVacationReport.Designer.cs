namespace HRApp.Vacation.Reports
{
    partial class frmReturnFromVacationReport
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tsReturnVacationList = new WinControls.WinToolStripIndex(this.components);
            this.gcReturnVacationList = new DevExpress.XtraGrid.GridControl();
            this.gvReturnVacationList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.dtToDate = new WinControls.DevExpressControls.DevDateEdit();
            this.dtFrom = new WinControls.DevExpressControls.DevDateEdit();
            this.tbToNumber = new WinControls.WinTextBox(this.components);
            this.tbFromNumber = new WinControls.WinTextBox(this.components);
            this.navBarControl = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.stbEmployee = new WinControls.WinButtonEdit();
            this.stbVacation = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)this.gcReturnVacationList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gvReturnVacationList).BeginInit();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbEmployee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbVacation.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tsReturnVacationList
            // 
            this.tsReturnVacationList.Location = new System.Drawing.Point(0, 0);
            this.tsReturnVacationList.Name = "tsReturnVacationList";
            this.tsReturnVacationList.Size = new System.Drawing.Size(1137, 38);
            this.tsReturnVacationList.TabIndex = 11;
            this.tsReturnVacationList.Text = "winToolStripIndex1";
            this.tsReturnVacationList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsReturnVacationList_ItemClicked);
            // 
            // gcReturnVacationList
            // 
            this.gcReturnVacationList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcReturnVacationList.Location = new System.Drawing.Point(239, 41);
            this.gcReturnVacationList.MainView = this.gvReturnVacationList;
            this.gcReturnVacationList.Name = "gcReturnVacationList";
            this.gcReturnVacationList.Size = new System.Drawing.Size(898, 536);
            this.gcReturnVacationList.TabIndex = 12;
            this.gcReturnVacationList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvReturnVacationList});
            // 
            // gvReturnVacationList
            // 
            this.gvReturnVacationList.GridControl = this.gcReturnVacationList;
            this.gvReturnVacationList.Name = "gvReturnVacationList";
            this.gvReturnVacationList.OptionsEditForm.PopupEditFormWidth = 600;
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer1.Controls.Add(this.stbVacation);
            this.navBarGroupControlContainer1.Controls.Add(this.stbEmployee);
            this.navBarGroupControlContainer1.Controls.Add(this.dtToDate);
            this.navBarGroupControlContainer1.Controls.Add(this.dtFrom);
            this.navBarGroupControlContainer1.Controls.Add(this.tbToNumber);
            this.navBarGroupControlContainer1.Controls.Add(this.tbFromNumber);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(231, 451);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // dtToDate
            // 
            this.dtToDate.DateTypes = WinControls.DevExpressControls.DateTypes.Default;
            this.dtToDate.EditValue = new System.DateTime(2024, 6, 22, 14, 53, 57, 188);
            this.dtToDate.Label = "To Date";
            this.dtToDate.LabelArabic = "الى تاريخ";
            this.dtToDate.Location = new System.Drawing.Point(78, 47);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.MaskSettings.Set("mask", "d");
            this.dtToDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtToDate.Size = new System.Drawing.Size(119, 20);
            this.dtToDate.TabIndex = 2217;
            // 
            // dtFrom
            // 
            this.dtFrom.DateTypes = WinControls.DevExpressControls.DateTypes.Default;
            this.dtFrom.EditValue = new System.DateTime(2024, 6, 22, 14, 53, 57, 195);
            this.dtFrom.Label = "From Date";
            this.dtFrom.LabelArabic = "من تاريخ";
            this.dtFrom.Location = new System.Drawing.Point(78, 18);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.MaskSettings.Set("mask", "d");
            this.dtFrom.Properties.UseMaskAsDisplayFormat = true;
            this.dtFrom.Size = new System.Drawing.Size(119, 20);
            this.dtFrom.TabIndex = 2215;
            // 
            // tbToNumber
            // 
            this.tbToNumber.DecmailRound = 2;
            this.tbToNumber.DelayedTextChangedTimeout = 0;
            this.tbToNumber.IsDecmailRound = false;
            this.tbToNumber.Label = "To No";
            this.tbToNumber.LabelArabic = "الى رقم";
            this.tbToNumber.Location = new System.Drawing.Point(78, 105);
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
            this.tbFromNumber.Location = new System.Drawing.Point(78, 76);
            this.tbFromNumber.Name = "tbFromNumber";
            this.tbFromNumber.Size = new System.Drawing.Size(120, 20);
            this.tbFromNumber.TabIndex = 1827;
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.navBarGroup1;
            this.navBarControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
            this.navBarControl.Location = new System.Drawing.Point(3, 41);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 231;
            this.navBarControl.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.navBarControl.Size = new System.Drawing.Size(231, 536);
            this.navBarControl.TabIndex = 13;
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
            // stbEmployee
            // 
            this.stbEmployee.Label = "Employee";
            this.stbEmployee.LabelArabic = "الموظف";
            this.stbEmployee.Location = new System.Drawing.Point(78, 134);
            this.stbEmployee.Name = "stbEmployee";
            this.stbEmployee.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbEmployee.Size = new System.Drawing.Size(119, 20);
            this.stbEmployee.TabIndex = 2226;
            this.stbEmployee.SelectClick += new System.EventHandler(this.stbEmployee_SelectClick);
            // 
            // stbVacation
            // 
            this.stbVacation.Label = "Vacation";
            this.stbVacation.LabelArabic = "إجازة";
            this.stbVacation.Location = new System.Drawing.Point(78, 163);
            this.stbVacation.Name = "stbVacation";
            this.stbVacation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbVacation.Size = new System.Drawing.Size(120, 20);
            this.stbVacation.TabIndex = 2227;
            this.stbVacation.SelectClick += new System.EventHandler(this.stbVacation_SelectClick);
            // 
            // frmReturnFromVacationReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1137, 578);
            this.Controls.Add(this.gcReturnVacationList);
            this.Controls.Add(this.navBarControl);
            this.Controls.Add(this.tsReturnVacationList);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmReturnFromVacationReport";
            this.Text = "Return From Vacation Report";
            this.Load += new System.EventHandler(this.frmReturnFromVacationReport_Load);
            ((System.ComponentModel.ISupportInitialize)this.gcReturnVacationList).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.gvReturnVacationList).EndInit();
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.navBarGroupControlContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stbEmployee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbVacation.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private WinControls.WinToolStripIndex tsReturnVacationList;
        private DevExpress.XtraGrid.GridControl gcReturnVacationList;
        private DevExpress.XtraGrid.Views.Grid.GridView gvReturnVacationList;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private WinControls.WinTextBox tbToNumber;
        private WinControls.WinTextBox tbFromNumber;
        private DevExpress.XtraNavBar.NavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private WinControls.DevExpressControls.DevDateEdit dtFrom;
        private WinControls.DevExpressControls.DevDateEdit dtToDate;
        private WinControls.WinButtonEdit stbEmployee;
        private WinControls.WinButtonEdit stbVacation;
    }
}
