namespace AccountsProj.Store.Manufacturing
{
    partial class frmRawItemReport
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
            this.tsRawItemReport = new WinControls.WinToolStripIndex(this.components);
            this.navBarGroup2 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.stbRawItem = new WinControls.WinSelectionTextbox();
            this.gcRawItemReport = new DevExpress.XtraGrid.GridControl();
            this.gvRawItemReport = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.navBarControl = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.cbStage = new WinControls.WinLookUpEdit();
            this.cbGroup = new WinControls.WinLookUpEdit();
            this.stbMainItem = new WinControls.WinSelectionTextbox();
            ((System.ComponentModel.ISupportInitialize)(this.gcRawItemReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRawItemReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbStage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbGroup.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tsRawItemReport
            // 
            this.tsRawItemReport.Location = new System.Drawing.Point(0, 0);
            this.tsRawItemReport.Name = "tsRawItemReport";
            this.tsRawItemReport.Size = new System.Drawing.Size(800, 38);
            this.tsRawItemReport.TabIndex = 0;
            this.tsRawItemReport.Text = "winToolStripIndex1";
            this.tsRawItemReport.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsRawItemReport_ItemClicked);
            // 
            // navBarGroup2
            // 
            this.navBarGroup2.Caption = "Options 2";
            this.navBarGroup2.ControlContainer = this.navBarGroupControlContainer2;
            this.navBarGroup2.GroupClientHeight = 566;
            this.navBarGroup2.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup2.Name = "navBarGroup2";
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer2.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(231, 350);
            this.navBarGroupControlContainer2.TabIndex = 1;
            // 
            // stbRawItem
            // 
            this.stbRawItem.DecmailRound = 2;
            this.stbRawItem.DelayedTextChangedTimeout = 0;
            this.stbRawItem.IsDecmailRound = false;
            this.stbRawItem.Label = "Raw Item";
            this.stbRawItem.LabelArabic = "مادة الخام";
            this.stbRawItem.Location = new System.Drawing.Point(91, 43);
            this.stbRawItem.Name = "stbRawItem";
            this.stbRawItem.Size = new System.Drawing.Size(120, 20);
            this.stbRawItem.TabIndex = 2309;
            this.stbRawItem.SelectClick += new System.EventHandler(this.stbRawItem_SelectClick);
            // 
            // gcRawItemReport
            // 
            this.gcRawItemReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcRawItemReport.Location = new System.Drawing.Point(233, 41);
            this.gcRawItemReport.MainView = this.gvRawItemReport;
            this.gcRawItemReport.Name = "gcRawItemReport";
            this.gcRawItemReport.Size = new System.Drawing.Size(555, 444);
            this.gcRawItemReport.TabIndex = 8;
            this.gcRawItemReport.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRawItemReport});
            // 
            // gvRawItemReport
            // 
            this.gvRawItemReport.GridControl = this.gcRawItemReport;
            this.gvRawItemReport.Name = "gvRawItemReport";
            this.gvRawItemReport.OptionsDetail.EnableMasterViewMode = false;
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.navBarGroup1;
            this.navBarControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer2);
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1,
            this.navBarGroup2});
            this.navBarControl.Location = new System.Drawing.Point(0, 41);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 231;
            this.navBarControl.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.navBarControl.Size = new System.Drawing.Size(231, 435);
            this.navBarControl.TabIndex = 9;
            this.navBarControl.Text = "navBarControl1";
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Appearance.BackColor = System.Drawing.Color.White;
            this.navBarGroup1.Appearance.Options.UseBackColor = true;
            this.navBarGroup1.Caption = "Options";
            this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupClientHeight = 484;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer1.Controls.Add(this.cbStage);
            this.navBarGroupControlContainer1.Controls.Add(this.cbGroup);
            this.navBarGroupControlContainer1.Controls.Add(this.stbMainItem);
            this.navBarGroupControlContainer1.Controls.Add(this.stbRawItem);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(231, 350);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // cbStage
            // 
            this.cbStage.IsFinancialYear = false;
            this.cbStage.IsTaxPeriod = false;
            this.cbStage.Label = "Stage";
            this.cbStage.LabelArabic = "المرحله";
            this.cbStage.Location = new System.Drawing.Point(91, 95);
            this.cbStage.Name = "cbStage";
            this.cbStage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbStage.ShowUnselectedItem = true;
            this.cbStage.Size = new System.Drawing.Size(119, 20);
            this.cbStage.TabIndex = 2315;
            // 
            // cbGroup
            // 
            this.cbGroup.IsFinancialYear = false;
            this.cbGroup.IsTaxPeriod = false;
            this.cbGroup.Label = "Group";
            this.cbGroup.LabelArabic = "المجموعة";
            this.cbGroup.Location = new System.Drawing.Point(91, 69);
            this.cbGroup.Name = "cbGroup";
            this.cbGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbGroup.ShowUnselectedItem = true;
            this.cbGroup.Size = new System.Drawing.Size(119, 20);
            this.cbGroup.TabIndex = 2315;
            // 
            // stbMainItem
            // 
            this.stbMainItem.DecmailRound = 2;
            this.stbMainItem.DelayedTextChangedTimeout = 0;
            this.stbMainItem.IsDecmailRound = false;
            this.stbMainItem.Label = "Main Item";
            this.stbMainItem.LabelArabic = "مادة الرئيسيه";
            this.stbMainItem.Location = new System.Drawing.Point(91, 17);
            this.stbMainItem.Name = "stbMainItem";
            this.stbMainItem.Size = new System.Drawing.Size(120, 20);
            this.stbMainItem.TabIndex = 2309;
            this.stbMainItem.SelectClick += new System.EventHandler(this.stbMainItem_SelectClick);
            // 
            // frmRawItemReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 505);
            this.Controls.Add(this.gcRawItemReport);
            this.Controls.Add(this.navBarControl);
            this.Controls.Add(this.tsRawItemReport);
            this.Name = "frmRawItemReport";
            this.Text = "Raw Item Report";
            this.Load += new System.EventHandler(this.frmRawItemReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcRawItemReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRawItemReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.navBarGroupControlContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbStage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbGroup.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private WinControls.WinToolStripIndex tsRawItemReport;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup2;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private WinControls.WinSelectionTextbox stbRawItem;
        private DevExpress.XtraGrid.GridControl gcRawItemReport;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRawItemReport;
        private DevExpress.XtraNavBar.NavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private WinControls.WinSelectionTextbox stbMainItem;
        private WinControls.WinLookUpEdit cbGroup;
        private WinControls.WinLookUpEdit cbStage;
    }
}
