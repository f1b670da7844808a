namespace HRApp.Salary
{
    partial class frmSalaryOnceOffDetails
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
            this.tsSalaryOnceOffIndex = new WinControls.WinToolStripIndex(this.components);
            this.gcSalaryOnceOffIndex = new DevExpress.XtraGrid.GridControl();
            this.gvSalaryOnceOffIndex = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.navBarControl = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.cbEffectiveDate = new WinControls.WinCheckBox();
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.tbToCode = new WinControls.WinTextBox(this.components);
            this.tbFromCode = new WinControls.WinTextBox(this.components);
            this.lUsers = new System.Windows.Forms.Label();
            this.cbUsers = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.stbEmployee = new WinControls.WinSelectionTextbox();
            this.stbBranch = new WinControls.WinSelectionTextbox();
            this.cbOnceOffKind = new WinControls.WinComboBox();
            this.dtFrom = new WinControls.DevExpressControls.DevDateEdit();
            this.dtToDate = new WinControls.DevExpressControls.DevDateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSalaryOnceOffIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSalaryOnceOffIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbUsers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // tsSalaryOnceOffIndex
            // 
            this.tsSalaryOnceOffIndex.Location = new System.Drawing.Point(0, 0);
            this.tsSalaryOnceOffIndex.Name = "tsSalaryOnceOffIndex";
            this.tsSalaryOnceOffIndex.Size = new System.Drawing.Size(1124, 38);
            this.tsSalaryOnceOffIndex.TabIndex = 3;
            this.tsSalaryOnceOffIndex.Text = "winToolStripIndex1";
            this.tsSalaryOnceOffIndex.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsOrderIndex_ItemClicked);
            // 
            // gcSalaryOnceOffIndex
            // 
            this.gcSalaryOnceOffIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcSalaryOnceOffIndex.Location = new System.Drawing.Point(240, 40);
            this.gcSalaryOnceOffIndex.MainView = this.gvSalaryOnceOffIndex;
            this.gcSalaryOnceOffIndex.Name = "gcSalaryOnceOffIndex";
            this.gcSalaryOnceOffIndex.Size = new System.Drawing.Size(884, 491);
            this.gcSalaryOnceOffIndex.TabIndex = 2;
            this.gcSalaryOnceOffIndex.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSalaryOnceOffIndex});
            // 
            // gvSalaryOnceOffIndex
            // 
            this.gvSalaryOnceOffIndex.GridControl = this.gcSalaryOnceOffIndex;
            this.gvSalaryOnceOffIndex.Name = "gvSalaryOnceOffIndex";
            this.gvSalaryOnceOffIndex.DoubleClick += new System.EventHandler(this.gvOrderIndex_DoubleClick);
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
            this.navBarControl.TabIndex = 8;
            this.navBarControl.Text = "navBarControl1";
            this.navBarControl.SizeChanged += new System.EventHandler(this.navBarControl_SizeChanged);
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
            this.navBarGroupControlContainer1.Controls.Add(this.dtToDate);
            this.navBarGroupControlContainer1.Controls.Add(this.dtFrom);
            this.navBarGroupControlContainer1.Controls.Add(this.cbEffectiveDate);
            this.navBarGroupControlContainer1.Controls.Add(this.tbNote);
            this.navBarGroupControlContainer1.Controls.Add(this.tbToCode);
            this.navBarGroupControlContainer1.Controls.Add(this.tbFromCode);
            this.navBarGroupControlContainer1.Controls.Add(this.lUsers);
            this.navBarGroupControlContainer1.Controls.Add(this.cbUsers);
            this.navBarGroupControlContainer1.Controls.Add(this.stbEmployee);
            this.navBarGroupControlContainer1.Controls.Add(this.stbBranch);
            this.navBarGroupControlContainer1.Controls.Add(this.cbOnceOffKind);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(231, 451);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // cbEffectiveDate
            // 
            this.cbEffectiveDate.AutoSize = true;
            this.cbEffectiveDate.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbEffectiveDate.IsLabelTop = false;
            this.cbEffectiveDate.Label = "Effective Date";
            this.cbEffectiveDate.LabelArabic = "تاريخ التنفيذ";
            this.cbEffectiveDate.Location = new System.Drawing.Point(78, 16);
            this.cbEffectiveDate.Name = "cbEffectiveDate";
            this.cbEffectiveDate.Size = new System.Drawing.Size(15, 14);
            this.cbEffectiveDate.TabIndex = 2279;
            this.cbEffectiveDate.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbEffectiveDate.UseVisualStyleBackColor = true;
            // 
            // tbNote
            // 
            this.tbNote.DecmailRound = 2;
            this.tbNote.DelayedTextChangedTimeout = 0;
            this.tbNote.IsDecmailRound = false;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "البيان";
            this.tbNote.Location = new System.Drawing.Point(78, 243);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(120, 20);
            this.tbNote.TabIndex = 2170;
            // 
            // tbToCode
            // 
            this.tbToCode.DecmailRound = 2;
            this.tbToCode.DelayedTextChangedTimeout = 0;
            this.tbToCode.IsDecmailRound = false;
            this.tbToCode.Label = "To Code";
            this.tbToCode.LabelArabic = "الى رقم";
            this.tbToCode.Location = new System.Drawing.Point(78, 156);
            this.tbToCode.Name = "tbToCode";
            this.tbToCode.Size = new System.Drawing.Size(120, 20);
            this.tbToCode.TabIndex = 1826;
            // 
            // tbFromCode
            // 
            this.tbFromCode.DecmailRound = 2;
            this.tbFromCode.DelayedTextChangedTimeout = 0;
            this.tbFromCode.IsDecmailRound = false;
            this.tbFromCode.Label = "From Code";
            this.tbFromCode.LabelArabic = "من رقم";
            this.tbFromCode.Location = new System.Drawing.Point(78, 127);
            this.tbFromCode.Name = "tbFromCode";
            this.tbFromCode.Size = new System.Drawing.Size(120, 20);
            this.tbFromCode.TabIndex = 1827;
            // 
            // lUsers
            // 
            this.lUsers.AutoSize = true;
            this.lUsers.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lUsers.Location = new System.Drawing.Point(8, 273);
            this.lUsers.Name = "lUsers";
            this.lUsers.Size = new System.Drawing.Size(41, 16);
            this.lUsers.TabIndex = 902;
            this.lUsers.Text = "Users";
            // 
            // cbUsers
            // 
            this.cbUsers.EditValue = "";
            this.cbUsers.Location = new System.Drawing.Point(78, 272);
            this.cbUsers.Name = "cbUsers";
            this.cbUsers.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbUsers.Size = new System.Drawing.Size(119, 20);
            this.cbUsers.TabIndex = 568;
            // 
            // stbEmployee
            // 
            this.stbEmployee.DecmailRound = 2;
            this.stbEmployee.DelayedTextChangedTimeout = 0;
            this.stbEmployee.IsDecmailRound = false;
            this.stbEmployee.Label = "Employee";
            this.stbEmployee.LabelArabic = "الموظف";
            this.stbEmployee.Location = new System.Drawing.Point(78, 185);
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
            this.stbBranch.Location = new System.Drawing.Point(78, 214);
            this.stbBranch.Name = "stbBranch";
            this.stbBranch.Size = new System.Drawing.Size(119, 20);
            this.stbBranch.TabIndex = 422;
            this.stbBranch.SelectClick += new System.EventHandler(this.stbBranch_SelectClick);
            // 
            // cbOnceOffKind
            // 
            this.cbOnceOffKind.ChekForItemExists = false;
            this.cbOnceOffKind.FormattingEnabled = true;
            this.cbOnceOffKind.Items.AddRange(new object[] {
            "All",
            "Is Posted",
            "Un Posted"});
            this.cbOnceOffKind.ItemsDataSource = null;
            this.cbOnceOffKind.Label = "Kind";
            this.cbOnceOffKind.LabelArabic = "صنف";
            this.cbOnceOffKind.Location = new System.Drawing.Point(78, 97);
            this.cbOnceOffKind.Name = "cbOnceOffKind";
            this.cbOnceOffKind.ShowUnselectedItem = true;
            this.cbOnceOffKind.Size = new System.Drawing.Size(119, 21);
            this.cbOnceOffKind.TabIndex = 49;
            // 
            // dtFrom
            // 
            this.dtFrom.EditValue = null;
            this.dtFrom.Label = "From Date";
            this.dtFrom.LabelArabic = "من تاريخ";
            this.dtFrom.Location = new System.Drawing.Point(78, 39);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Size = new System.Drawing.Size(119, 20);
            this.dtFrom.TabIndex = 2291;
            // 
            // dtToDate
            // 
            this.dtToDate.EditValue = null;
            this.dtToDate.Label = "To Date";
            this.dtToDate.LabelArabic = "الى تاريخ";
            this.dtToDate.Location = new System.Drawing.Point(78, 68);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Size = new System.Drawing.Size(119, 20);
            this.dtToDate.TabIndex = 2293;
            // 
            // frmSalaryOnceOffDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1124, 572);
            this.Controls.Add(this.navBarControl);
            this.Controls.Add(this.tsSalaryOnceOffIndex);
            this.Controls.Add(this.gcSalaryOnceOffIndex);
            this.Name = "frmSalaryOnceOffDetails";
            this.Text = "Salary Once Off List";
            this.Load += new System.EventHandler(this.frmOrderIndex_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcSalaryOnceOffIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSalaryOnceOffIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.navBarGroupControlContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbUsers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WinControls.WinToolStripIndex tsSalaryOnceOffIndex;
        private DevExpress.XtraGrid.GridControl gcSalaryOnceOffIndex;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSalaryOnceOffIndex;
        private DevExpress.XtraNavBar.NavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private WinControls.WinTextBox tbNote;
        private WinControls.WinTextBox tbToCode;
        private WinControls.WinTextBox tbFromCode;
        private System.Windows.Forms.Label lUsers;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cbUsers;
        private WinControls.WinSelectionTextbox stbEmployee;
        private WinControls.WinSelectionTextbox stbBranch;
        private WinControls.WinComboBox cbOnceOffKind;
        private WinControls.WinCheckBox cbEffectiveDate;
        private WinControls.DevExpressControls.DevDateEdit dtFrom;
        private WinControls.DevExpressControls.DevDateEdit dtToDate;
    }
}
