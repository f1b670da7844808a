namespace AppMain.Admin
{
    partial class frmUserTracker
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUserTracker));
            this.ssSattistics = new System.Windows.Forms.StatusStrip();
            this.tsSattistics = new WinControls.WinToolStripIndex(this.components);
            this.gcSattistics = new DevExpress.XtraGrid.GridControl();
            this.gvSattistics = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.dtToDate = new WinControls.DevExpressControls.DevDateEdit();
            this.dtFrom = new WinControls.DevExpressControls.DevDateEdit();
            this.cbUsers = new WinControls.WinCheckedComboBoxEdit();
            this.tbSearch = new WinControls.WinTextBox(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gcSattistics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSattistics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.navBarControl1.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUsers.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ssSattistics
            // 
            this.ssSattistics.Location = new System.Drawing.Point(0, 502);
            this.ssSattistics.Name = "ssSattistics";
            this.ssSattistics.Size = new System.Drawing.Size(819, 22);
            this.ssSattistics.TabIndex = 4;
            this.ssSattistics.Text = "statusStrip1";
            // 
            // tsSattistics
            // 
            this.tsSattistics.Location = new System.Drawing.Point(0, 0);
            this.tsSattistics.Name = "tsSattistics";
            this.tsSattistics.Size = new System.Drawing.Size(819, 38);
            this.tsSattistics.TabIndex = 3;
            this.tsSattistics.Text = "winToolStripIndex1";
            this.tsSattistics.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsSattistics_ItemClicked);
            // 
            // gcSattistics
            // 
            this.gcSattistics.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcSattistics.Location = new System.Drawing.Point(304, 37);
            this.gcSattistics.MainView = this.gvSattistics;
            this.gcSattistics.Name = "gcSattistics";
            this.gcSattistics.Size = new System.Drawing.Size(478, 375);
            this.gcSattistics.TabIndex = 5;
            this.gcSattistics.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSattistics});
            // 
            // gvSattistics
            // 
            this.gvSattistics.GridControl = this.gcSattistics;
            this.gvSattistics.Name = "gvSattistics";
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navBarGroup1;
            this.navBarControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
            this.navBarControl1.Location = new System.Drawing.Point(0, 37);
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = 272;
            this.navBarControl1.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.navBarControl1.Size = new System.Drawing.Size(272, 491);
            this.navBarControl1.TabIndex = 6;
            this.navBarControl1.Text = "navBarControl1";
            this.navBarControl1.SizeChanged += new System.EventHandler(this.navBarControl1_SizeChanged);
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Appearance.BackColor = System.Drawing.Color.White;
            this.navBarGroup1.Appearance.Options.UseBackColor = true;
            this.navBarGroup1.Caption = "";
            this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupClientHeight = 406;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("navBarGroup1.ImageOptions.SvgImage")));
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer1.Controls.Add(this.dtToDate);
            this.navBarGroupControlContainer1.Controls.Add(this.dtFrom);
            this.navBarGroupControlContainer1.Controls.Add(this.cbUsers);
            this.navBarGroupControlContainer1.Controls.Add(this.tbSearch);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(272, 406);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // dtToDate
            // 
            this.dtToDate.DateTypes = WinControls.DevExpressControls.DateTypes.Date;
            this.dtToDate.EditValue = new System.DateTime(2024, 6, 8, 8, 31, 40, 754);
            this.dtToDate.Label = "To Date";
            this.dtToDate.LabelArabic = "الى تاريخ";
            this.dtToDate.Location = new System.Drawing.Point(81, 29);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.MaskSettings.Set("mask", "d");
            this.dtToDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtToDate.Size = new System.Drawing.Size(147, 20);
            this.dtToDate.TabIndex = 780;
            // 
            // dtFrom
            // 
            this.dtFrom.DateTypes = WinControls.DevExpressControls.DateTypes.Date;
            this.dtFrom.EditValue = new System.DateTime(2024, 6, 8, 8, 31, 40, 765);
            this.dtFrom.Label = "From Date";
            this.dtFrom.LabelArabic = "من تاريخ";
            this.dtFrom.Location = new System.Drawing.Point(81, 3);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.MaskSettings.Set("mask", "d");
            this.dtFrom.Properties.UseMaskAsDisplayFormat = true;
            this.dtFrom.Size = new System.Drawing.Size(147, 20);
            this.dtFrom.TabIndex = 778;
            // 
            // cbUsers
            // 
            this.cbUsers.Label = "Users";
            this.cbUsers.LabelArabic = "المستخدم";
            this.cbUsers.Location = new System.Drawing.Point(81, 81);
            this.cbUsers.Name = "cbUsers";
            this.cbUsers.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbUsers.Size = new System.Drawing.Size(147, 20);
            this.cbUsers.TabIndex = 773;
            // 
            // tbSearch
            // 
            this.tbSearch.DecmailRound = 2;
            this.tbSearch.DelayedTextChangedTimeout = 0;
            this.tbSearch.IsDecmailRound = false;
            this.tbSearch.Label = "Search";
            this.tbSearch.LabelArabic = "إبحث";
            this.tbSearch.Location = new System.Drawing.Point(81, 55);
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(147, 20);
            this.tbSearch.TabIndex = 724;
            // 
            // frmUserTracker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(819, 524);
            this.Controls.Add(this.navBarControl1);
            this.Controls.Add(this.gcSattistics);
            this.Controls.Add(this.ssSattistics);
            this.Controls.Add(this.tsSattistics);
            this.Name = "frmUserTracker";
            this.Text = "Sattistics";
            this.Load += new System.EventHandler(this.frmSattistics_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcSattistics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSattistics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.navBarControl1.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.navBarGroupControlContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUsers.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private WinControls.WinToolStripIndex tsSattistics;
        private System.Windows.Forms.StatusStrip ssSattistics;
        private DevExpress.XtraGrid.GridControl gcSattistics;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSattistics;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private WinControls.WinCheckedComboBoxEdit cbUsers;
        private WinControls.WinTextBox tbSearch;
        private WinControls.DevExpressControls.DevDateEdit dtToDate;
        private WinControls.DevExpressControls.DevDateEdit dtFrom;
    }
}
