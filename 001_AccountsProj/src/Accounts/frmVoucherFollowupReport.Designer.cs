namespace AccountsProj.Accounts
{
    partial class frmVoucherFollowupReport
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
            this.navBarControl = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.dtToDate = new WinControls.DevExpressControls.DevDateEdit();
            this.dtFrom = new WinControls.DevExpressControls.DevDateEdit();
            this.cbStatus = new WinControls.WinComboBox();
            this.cbSent = new WinControls.WinCheckBox();
            this.cbInvoiceKind = new WinControls.WinComboBox();
            this.cbKind = new WinControls.WinComboBox();
            this.tsTrialBalance = new WinControls.WinToolStripReportIndex(this.components);
            this.gcVoucherFollowup = new DevExpress.XtraGrid.GridControl();
            this.gvVoucherFollowup = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.stbFromUser = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcVoucherFollowup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVoucherFollowup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbFromUser.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.navBarGroup1;
            this.navBarControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
            this.navBarControl.Location = new System.Drawing.Point(3, 44);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 231;
            this.navBarControl.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.navBarControl.Size = new System.Drawing.Size(231, 459);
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
            this.navBarGroup1.GroupClientHeight = 384;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer1.Controls.Add(this.stbFromUser);
            this.navBarGroupControlContainer1.Controls.Add(this.dtToDate);
            this.navBarGroupControlContainer1.Controls.Add(this.dtFrom);
            this.navBarGroupControlContainer1.Controls.Add(this.cbStatus);
            this.navBarGroupControlContainer1.Controls.Add(this.cbSent);
            this.navBarGroupControlContainer1.Controls.Add(this.cbInvoiceKind);
            this.navBarGroupControlContainer1.Controls.Add(this.cbKind);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(231, 374);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // dtToDate
            // 
            this.dtToDate.DateTypes = WinControls.DevExpressControls.DateTypes.Gregorian;
            this.dtToDate.EditValue = new System.DateTime(2024, 7, 30, 14, 54, 38, 954);
            this.dtToDate.Label = "To Date";
            this.dtToDate.LabelArabic = "الى تاريخ";
            this.dtToDate.Location = new System.Drawing.Point(79, 33);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.MaskSettings.Set("mask", "d");
            this.dtToDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtToDate.Size = new System.Drawing.Size(119, 20);
            this.dtToDate.TabIndex = 432;
            // 
            // dtFrom
            // 
            this.dtFrom.DateTypes = WinControls.DevExpressControls.DateTypes.Gregorian;
            this.dtFrom.EditValue = new System.DateTime(2024, 7, 30, 14, 54, 38, 961);
            this.dtFrom.Label = "From Date";
            this.dtFrom.LabelArabic = "من تاريخ";
            this.dtFrom.Location = new System.Drawing.Point(79, 3);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.MaskSettings.Set("mask", "d");
            this.dtFrom.Properties.UseMaskAsDisplayFormat = true;
            this.dtFrom.Size = new System.Drawing.Size(119, 20);
            this.dtFrom.TabIndex = 431;
            // 
            // cbStatus
            // 
            this.cbStatus.ChekForItemExists = false;
            this.cbStatus.DisplayMember = "DisplayMember";
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.FormattingEnabled = true;
            this.cbStatus.ItemsDataSource = null;
            this.cbStatus.Label = "Status";
            this.cbStatus.LabelArabic = "الحالة";
            this.cbStatus.Location = new System.Drawing.Point(79, 65);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.ShowUnselectedItem = true;
            this.cbStatus.Size = new System.Drawing.Size(119, 21);
            this.cbStatus.TabIndex = 402;
            this.cbStatus.ValueMember = "ValueMember";
            // 
            // cbSent
            // 
            this.cbSent.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbSent.IsLabelTop = false;
            this.cbSent.Label = "Sent";
            this.cbSent.LabelArabic = "المرسلة";
            this.cbSent.Location = new System.Drawing.Point(79, 154);
            this.cbSent.Name = "cbSent";
            this.cbSent.Size = new System.Drawing.Size(15, 14);
            this.cbSent.TabIndex = 376;
            this.cbSent.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbSent.UseVisualStyleBackColor = true;
            this.cbSent.CheckedChanged += new System.EventHandler(this.cbSent_CheckedChanged);
            // 
            // cbInvoiceKind
            // 
            this.cbInvoiceKind.ChekForItemExists = false;
            this.cbInvoiceKind.DisplayMember = "DisplayMember";
            this.cbInvoiceKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInvoiceKind.FormattingEnabled = true;
            this.cbInvoiceKind.ItemsDataSource = null;
            this.cbInvoiceKind.Label = "Invoice Kind";
            this.cbInvoiceKind.LabelArabic = "نوع الفاتورة";
            this.cbInvoiceKind.Location = new System.Drawing.Point(79, 124);
            this.cbInvoiceKind.Name = "cbInvoiceKind";
            this.cbInvoiceKind.ShowUnselectedItem = true;
            this.cbInvoiceKind.Size = new System.Drawing.Size(119, 21);
            this.cbInvoiceKind.TabIndex = 49;
            this.cbInvoiceKind.ValueMember = "ValueMember";
            // 
            // cbKind
            // 
            this.cbKind.ChekForItemExists = false;
            this.cbKind.DisplayMember = "DisplayMember";
            this.cbKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKind.FormattingEnabled = true;
            this.cbKind.ItemsDataSource = null;
            this.cbKind.Label = "Kind";
            this.cbKind.LabelArabic = "النوع";
            this.cbKind.Location = new System.Drawing.Point(79, 97);
            this.cbKind.Name = "cbKind";
            this.cbKind.ShowUnselectedItem = true;
            this.cbKind.Size = new System.Drawing.Size(119, 21);
            this.cbKind.TabIndex = 49;
            this.cbKind.ValueMember = "ValueMember";
            // 
            // tsTrialBalance
            // 
            this.tsTrialBalance.Location = new System.Drawing.Point(0, 0);
            this.tsTrialBalance.Name = "tsTrialBalance";
            this.tsTrialBalance.Size = new System.Drawing.Size(1119, 38);
            this.tsTrialBalance.TabIndex = 6;
            this.tsTrialBalance.Text = "winToolStripReportIndex1";
            this.tsTrialBalance.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsVoucherFollowuo_ItemClicked);
            // 
            // gcVoucherFollowup
            // 
            this.gcVoucherFollowup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcVoucherFollowup.Location = new System.Drawing.Point(232, 44);
            this.gcVoucherFollowup.MainView = this.gvVoucherFollowup;
            this.gcVoucherFollowup.Name = "gcVoucherFollowup";
            this.gcVoucherFollowup.Size = new System.Drawing.Size(887, 188);
            this.gcVoucherFollowup.TabIndex = 7;
            this.gcVoucherFollowup.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvVoucherFollowup});
            // 
            // gvVoucherFollowup
            // 
            this.gvVoucherFollowup.GridControl = this.gcVoucherFollowup;
            this.gvVoucherFollowup.Name = "gvVoucherFollowup";
            this.gvVoucherFollowup.DoubleClick += new System.EventHandler(this.gvVoucherFollowup_DoubleClick);
            // 
            // stbFromUser
            // 
            this.stbFromUser.Label = "Sender";
            this.stbFromUser.LabelArabic = "المرسل";
            this.stbFromUser.Location = new System.Drawing.Point(79, 179);
            this.stbFromUser.Name = "stbFromUser";
            this.stbFromUser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbFromUser.Size = new System.Drawing.Size(119, 20);
            this.stbFromUser.TabIndex = 441;
            this.stbFromUser.SelectClick += new System.EventHandler(this.stbFromUser_SelectClick);
            // 
            // frmVoucherFollowupReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1119, 574);
            this.Controls.Add(this.navBarControl);
            this.Controls.Add(this.tsTrialBalance);
            this.Controls.Add(this.gcVoucherFollowup);
            this.Name = "frmVoucherFollowupReport";
            this.Text = "Voucher Followup Report";
            this.Load += new System.EventHandler(this.frmVoucherFollowupReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcVoucherFollowup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVoucherFollowup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbFromUser.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraNavBar.NavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private WinControls.WinComboBox cbStatus;
        private WinControls.WinComboBox cbKind;
        private WinControls.WinToolStripReportIndex tsTrialBalance;
        private DevExpress.XtraGrid.GridControl gcVoucherFollowup;
        private DevExpress.XtraGrid.Views.Grid.GridView gvVoucherFollowup;
        private WinControls.WinCheckBox cbSent;
        private WinControls.WinComboBox cbInvoiceKind;
        private WinControls.DevExpressControls.DevDateEdit dtToDate;
        private WinControls.DevExpressControls.DevDateEdit dtFrom;
        private WinControls.WinButtonEdit stbFromUser;
    }
}
