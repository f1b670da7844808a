namespace HRApp.Vacation
{
    partial class frmVacationRequestList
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tsVacationRequestList = new WinControls.WinToolStripIndex(this.components);
            this.gcVacationRequestList = new DevExpress.XtraGrid.GridControl();
            this.gvVacationRequestList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.navBarControl = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.dtToDate = new WinControls.DevExpressControls.DevDateEdit();
            this.dtFrom = new WinControls.DevExpressControls.DevDateEdit();
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.tbToNumber = new WinControls.WinTextBox(this.components);
            this.tbFromNumber = new WinControls.WinTextBox(this.components);
            this.stbEmployee = new WinControls.WinButtonEdit();
            this.stbVacation = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gcVacationRequestList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVacationRequestList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbEmployee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbVacation.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tsVacationRequestList
            // 
            this.tsVacationRequestList.Location = new System.Drawing.Point(0, 0);
            this.tsVacationRequestList.Name = "tsVacationRequestList";
            this.tsVacationRequestList.Size = new System.Drawing.Size(1139, 38);
            this.tsVacationRequestList.TabIndex = 12;
            this.tsVacationRequestList.Text = "winToolStripIndex1";
            this.tsVacationRequestList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsVacationRequestList_ItemClicked);
            // 
            // gcVacationRequestList
            // 
            this.gcVacationRequestList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcVacationRequestList.Location = new System.Drawing.Point(236, 45);
            this.gcVacationRequestList.MainView = this.gvVacationRequestList;
            this.gcVacationRequestList.Name = "gcVacationRequestList";
            this.gcVacationRequestList.Size = new System.Drawing.Size(897, 536);
            this.gcVacationRequestList.TabIndex = 13;
            this.gcVacationRequestList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvVacationRequestList});
            // 
            // gvVacationRequestList
            // 
            this.gvVacationRequestList.GridControl = this.gcVacationRequestList;
            this.gvVacationRequestList.Name = "gvVacationRequestList";
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.navBarGroup1;
            this.navBarControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
            this.navBarControl.Location = new System.Drawing.Point(0, 45);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 230;
            this.navBarControl.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.navBarControl.Size = new System.Drawing.Size(230, 536);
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
            this.navBarGroupControlContainer1.Controls.Add(this.stbVacation);
            this.navBarGroupControlContainer1.Controls.Add(this.stbEmployee);
            this.navBarGroupControlContainer1.Controls.Add(this.dtToDate);
            this.navBarGroupControlContainer1.Controls.Add(this.dtFrom);
            this.navBarGroupControlContainer1.Controls.Add(this.tbNote);
            this.navBarGroupControlContainer1.Controls.Add(this.tbToNumber);
            this.navBarGroupControlContainer1.Controls.Add(this.tbFromNumber);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(230, 451);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // dtToDate
            // 
            this.dtToDate.DateTypes = WinControls.DevExpressControls.DateTypes.Gregorian;
            this.dtToDate.EditValue = new System.DateTime(2024, 6, 25, 12, 4, 1, 859);
            this.dtToDate.Label = "To Date";
            this.dtToDate.LabelArabic = "الى تاريخ";
            this.dtToDate.Location = new System.Drawing.Point(78, 45);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.MaskSettings.Set("mask", "d");
            this.dtToDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtToDate.Size = new System.Drawing.Size(120, 20);
            this.dtToDate.TabIndex = 2217;
            // 
            // dtFrom
            // 
            this.dtFrom.DateTypes = WinControls.DevExpressControls.DateTypes.Gregorian;
            this.dtFrom.EditValue = new System.DateTime(2024, 6, 25, 12, 4, 1, 867);
            this.dtFrom.Label = null;
            this.dtFrom.LabelArabic = null;
            this.dtFrom.Location = new System.Drawing.Point(78, 16);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.MaskSettings.Set("mask", "d");
            this.dtFrom.Properties.UseMaskAsDisplayFormat = true;
            this.dtFrom.Size = new System.Drawing.Size(120, 20);
            this.dtFrom.TabIndex = 2216;
            // 
            // tbNote
            // 
            this.tbNote.DecmailRound = 2;
            this.tbNote.DelayedTextChangedTimeout = 0;
            this.tbNote.IsDecmailRound = false;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "البيان";
            this.tbNote.Location = new System.Drawing.Point(78, 190);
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
            this.tbToNumber.Location = new System.Drawing.Point(78, 103);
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
            this.tbFromNumber.Location = new System.Drawing.Point(78, 74);
            this.tbFromNumber.Name = "tbFromNumber";
            this.tbFromNumber.Size = new System.Drawing.Size(120, 20);
            this.tbFromNumber.TabIndex = 1827;
            // 
            // stbEmployee
            // 
            this.stbEmployee.Label = "Employee";
            this.stbEmployee.LabelArabic = "الموظف";
            this.stbEmployee.Location = new System.Drawing.Point(78, 132);
            this.stbEmployee.Name = "stbEmployee";
            this.stbEmployee.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbEmployee.Size = new System.Drawing.Size(120, 20);
            this.stbEmployee.TabIndex = 2226;
            this.stbEmployee.SelectClick += new System.EventHandler(this.stbEmployee_SelectClick);
            // 
            // stbVacation
            // 
            this.stbVacation.Label = "Vacation";
            this.stbVacation.LabelArabic = "إجازة";
            this.stbVacation.Location = new System.Drawing.Point(78, 161);
            this.stbVacation.Name = "stbVacation";
            this.stbVacation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbVacation.Size = new System.Drawing.Size(120, 20);
            this.stbVacation.TabIndex = 2227;
            this.stbVacation.SelectClick += new System.EventHandler(this.stbVacation_SelectClick);
            // 
            // frmVacationRequestList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1139, 575);
            this.Controls.Add(this.gcVacationRequestList);
            this.Controls.Add(this.navBarControl);
            this.Controls.Add(this.tsVacationRequestList);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "frmVacationRequestList";
            this.Text = "Vacation Request List";
            this.Load += new System.EventHandler(this.frmVacationRequestList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcVacationRequestList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVacationRequestList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.navBarGroupControlContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbEmployee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbVacation.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private WinControls.WinToolStripIndex tsVacationRequestList;
        private DevExpress.XtraGrid.GridControl gcVacationRequestList;
        private DevExpress.XtraGrid.Views.Grid.GridView gvVacationRequestList;
        private DevExpress.XtraNavBar.NavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private WinControls.WinTextBox tbNote;
        private WinControls.WinTextBox tbToNumber;
        private WinControls.WinTextBox tbFromNumber;
        private WinControls.DevExpressControls.DevDateEdit dtFrom;
        private WinControls.DevExpressControls.DevDateEdit dtToDate;
        private WinControls.WinButtonEdit stbEmployee;
        private WinControls.WinButtonEdit stbVacation;
    }
}
