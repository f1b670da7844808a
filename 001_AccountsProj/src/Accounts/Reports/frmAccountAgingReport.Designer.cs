namespace AccountsProj.Accounts.Reports
{
	partial class frmAccountAgingReport
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tsInvoiceVoucherReport = new WinControls.WinToolStripReportIndex( this.components );
			this.navBarControl = new DevExpress.XtraNavBar.NavBarControl();
			this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
			this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
			this.dtToDate = new WinControls.DevExpressControls.DevDateEdit();
			this.cbCurrency = new WinControls.WinComboBox();
			this.tbDaysPeriod = new WinControls.WinTextBox( this.components );
			this.tbCountPeriod = new WinControls.WinTextBox( this.components );
			this.cbKind = new WinControls.WinComboBox();
			this.pivotGridControl1 = new DevExpress.XtraPivotGrid.PivotGridControl();
			this.stbCustomer = new WinControls.WinButtonEdit();
			this.stbCostCenter = new WinControls.WinButtonEdit();
			this.stbBranch = new WinControls.WinButtonEdit();
			((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
			this.navBarControl.SuspendLayout();
			this.navBarGroupControlContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stbCustomer.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stbCostCenter.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stbBranch.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// tsInvoiceVoucherReport
			// 
			this.tsInvoiceVoucherReport.Location = new System.Drawing.Point( 0 , 0 );
			this.tsInvoiceVoucherReport.Name = "tsInvoiceVoucherReport";
			this.tsInvoiceVoucherReport.Size = new System.Drawing.Size( 1095 , 38 );
			this.tsInvoiceVoucherReport.TabIndex = 10;
			this.tsInvoiceVoucherReport.Text = "winToolStripReportIndex1";
			this.tsInvoiceVoucherReport.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler( this.tsInvoiceVoucherReport_ItemClicked );
			// 
			// navBarControl
			// 
			this.navBarControl.ActiveGroup = this.navBarGroup1;
			this.navBarControl.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left ) ) );
			this.navBarControl.Controls.Add( this.navBarGroupControlContainer1 );
			this.navBarControl.Groups.AddRange( new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1} );
			this.navBarControl.Location = new System.Drawing.Point( 1 , 36 );
			this.navBarControl.Name = "navBarControl";
			this.navBarControl.OptionsNavPane.ExpandedWidth = 226;
			this.navBarControl.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
			this.navBarControl.Size = new System.Drawing.Size( 226 , 671 );
			this.navBarControl.TabIndex = 14;
			this.navBarControl.Text = "navBarControl1";
			this.navBarControl.SizeChanged += new System.EventHandler( this.navBarControl_SizeChanged );
			// 
			// navBarGroup1
			// 
			this.navBarGroup1.Appearance.BackColor = System.Drawing.Color.White;
			this.navBarGroup1.Appearance.Options.UseBackColor = true;
			this.navBarGroup1.Caption = "Options";
			this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer1;
			this.navBarGroup1.Expanded = true;
			this.navBarGroup1.GroupClientHeight = 586;
			this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
			this.navBarGroup1.Name = "navBarGroup1";
			// 
			// navBarGroupControlContainer1
			// 
			this.navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
			this.navBarGroupControlContainer1.Controls.Add( this.stbBranch );
			this.navBarGroupControlContainer1.Controls.Add( this.stbCostCenter );
			this.navBarGroupControlContainer1.Controls.Add( this.stbCustomer );
			this.navBarGroupControlContainer1.Controls.Add( this.dtToDate );
			this.navBarGroupControlContainer1.Controls.Add( this.cbCurrency );
			this.navBarGroupControlContainer1.Controls.Add( this.tbDaysPeriod );
			this.navBarGroupControlContainer1.Controls.Add( this.tbCountPeriod );
			this.navBarGroupControlContainer1.Controls.Add( this.cbKind );
			this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
			this.navBarGroupControlContainer1.Size = new System.Drawing.Size( 226 , 586 );
			this.navBarGroupControlContainer1.TabIndex = 0;
			// 
			// dtToDate
			// 
			this.dtToDate.DateTypes = WinControls.DevExpressControls.DateTypes.None;
			this.dtToDate.EditValue = new System.DateTime( 2024 , 7 , 25 , 15 , 10 , 38 , 278 );
			this.dtToDate.Label = "To Date";
			this.dtToDate.LabelArabic = "الى تاريخ";
			this.dtToDate.Location = new System.Drawing.Point( 78 , 78 );
			this.dtToDate.Name = "dtToDate";
			this.dtToDate.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo )} );
			this.dtToDate.Properties.CalendarTimeProperties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo )} );
			this.dtToDate.Properties.MaskSettings.Set( "mask" , "d" );
			this.dtToDate.Properties.UseMaskAsDisplayFormat = true;
			this.dtToDate.Size = new System.Drawing.Size( 120 , 20 );
			this.dtToDate.TabIndex = 2198;
			// 
			// cbCurrency
			// 
			this.cbCurrency.ChekForItemExists = false;
			this.cbCurrency.DisplayMember = "DisplayMember";
			this.cbCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCurrency.FormattingEnabled = true;
			this.cbCurrency.ItemsDataSource = null;
			this.cbCurrency.Label = "Currency";
			this.cbCurrency.LabelArabic = "العملة";
			this.cbCurrency.Location = new System.Drawing.Point( 78 , 112 );
			this.cbCurrency.Name = "cbCurrency";
			this.cbCurrency.ShowUnselectedItem = true;
			this.cbCurrency.Size = new System.Drawing.Size( 120 , 21 );
			this.cbCurrency.TabIndex = 2186;
			this.cbCurrency.ValueMember = "ValueMember";
			// 
			// tbDaysPeriod
			// 
			this.tbDaysPeriod.DecmailRound = 2;
			this.tbDaysPeriod.DelayedTextChangedTimeout = 0;
			this.tbDaysPeriod.IsDecmailRound = false;
			this.tbDaysPeriod.Label = "Days Period";
			this.tbDaysPeriod.LabelArabic = "مدة الفترة";
			this.tbDaysPeriod.Location = new System.Drawing.Point( 78 , 46 );
			this.tbDaysPeriod.Name = "tbDaysPeriod";
			this.tbDaysPeriod.Size = new System.Drawing.Size( 120 , 20 );
			this.tbDaysPeriod.TabIndex = 2170;
			// 
			// tbCountPeriod
			// 
			this.tbCountPeriod.DecmailRound = 2;
			this.tbCountPeriod.DelayedTextChangedTimeout = 0;
			this.tbCountPeriod.IsDecmailRound = false;
			this.tbCountPeriod.Label = "Count Period";
			this.tbCountPeriod.LabelArabic = "عدد الفترات";
			this.tbCountPeriod.Location = new System.Drawing.Point( 78 , 13 );
			this.tbCountPeriod.Name = "tbCountPeriod";
			this.tbCountPeriod.Size = new System.Drawing.Size( 120 , 20 );
			this.tbCountPeriod.TabIndex = 2170;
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
			this.cbKind.Location = new System.Drawing.Point( 78 , 146 );
			this.cbKind.Name = "cbKind";
			this.cbKind.ShowUnselectedItem = false;
			this.cbKind.Size = new System.Drawing.Size( 120 , 21 );
			this.cbKind.TabIndex = 49;
			this.cbKind.ValueMember = "ValueMember";
			// 
			// pivotGridControl1
			// 
			this.pivotGridControl1.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.pivotGridControl1.Location = new System.Drawing.Point( 233 , 36 );
			this.pivotGridControl1.Name = "pivotGridControl1";
			this.pivotGridControl1.Size = new System.Drawing.Size( 862 , 582 );
			this.pivotGridControl1.TabIndex = 13;
			this.pivotGridControl1.CustomSummary += new DevExpress.XtraPivotGrid.PivotGridCustomSummaryEventHandler( this.pivotGridControl1_CustomSummary );
			// 
			// stbCustomer
			// 
			this.stbCustomer.Label = "Client";
			this.stbCustomer.LabelArabic = "العميل";
			this.stbCustomer.Location = new System.Drawing.Point( 78 , 180 );
			this.stbCustomer.Name = "stbCustomer";
			this.stbCustomer.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
			this.stbCustomer.Size = new System.Drawing.Size( 120 , 20 );
			this.stbCustomer.TabIndex = 2210;
			this.stbCustomer.SelectClick += new System.EventHandler( this.stbCustomer_SelectClick );
			// 
			// stbCostCenter
			// 
			this.stbCostCenter.Label = "Cost Center";
			this.stbCostCenter.LabelArabic = "مركز الكلفة";
			this.stbCostCenter.Location = new System.Drawing.Point( 78 , 213 );
			this.stbCostCenter.Name = "stbCostCenter";
			this.stbCostCenter.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
			this.stbCostCenter.Size = new System.Drawing.Size( 120 , 20 );
			this.stbCostCenter.TabIndex = 2211;
			this.stbCostCenter.SelectClick += new System.EventHandler( this.stbCostCenter_SelectClick );
			// 
			// stbBranch
			// 
			this.stbBranch.Label = "Branch";
			this.stbBranch.LabelArabic = "الفرع";
			this.stbBranch.Location = new System.Drawing.Point( 78 , 246 );
			this.stbBranch.Name = "stbBranch";
			this.stbBranch.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
			this.stbBranch.Size = new System.Drawing.Size( 120 , 20 );
			this.stbBranch.TabIndex = 2213;
			this.stbBranch.SelectClick += new System.EventHandler( this.stbBranch_SelectClick );
			// 
			// frmAccountAgingReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F , 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 1095 , 624 );
			this.Controls.Add( this.navBarControl );
			this.Controls.Add( this.pivotGridControl1 );
			this.Controls.Add( this.tsInvoiceVoucherReport );
			this.Name = "frmAccountAgingReport";
			this.Text = "Account Aging Report";
			this.Load += new System.EventHandler( this.frmInvoiceVoucherReport_Load );
			( (System.ComponentModel.ISupportInitialize)( this.navBarControl ) ).EndInit();
			this.navBarControl.ResumeLayout( false );
			this.navBarGroupControlContainer1.ResumeLayout( false );
			this.navBarGroupControlContainer1.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.dtToDate.Properties.CalendarTimeProperties ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.dtToDate.Properties ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.pivotGridControl1 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.stbCustomer.Properties ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.stbCostCenter.Properties ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.stbBranch.Properties ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();

		}
		#endregion

		private WinControls.WinToolStripReportIndex tsInvoiceVoucherReport;
		private DevExpress.XtraNavBar.NavBarControl navBarControl;
		private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
		private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
		private WinControls.WinComboBox cbKind;
		private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl1;
		private WinControls.WinComboBox cbCurrency;
		private WinControls.WinTextBox tbCountPeriod;
		private WinControls.WinTextBox tbDaysPeriod;
		private WinControls.DevExpressControls.DevDateEdit dtToDate;
		private WinControls.WinButtonEdit stbCustomer;
		private WinControls.WinButtonEdit stbCostCenter;
		private WinControls.WinButtonEdit stbBranch;
	}
}
