namespace HRApp.Common
{
	partial class frmDocumentReport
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
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			this.cbStatuses = new WinControls.WinComboBox();
			this.tbToNumber = new WinControls.WinTextBox(this.components);
			this.tbFromNumber = new WinControls.WinTextBox(this.components);
			this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
			this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
			this.stbEmployee = new WinControls.WinButtonEdit();
			this.dtToDate = new WinControls.DevExpressControls.DevDateEdit();
			this.dtFrom = new WinControls.DevExpressControls.DevDateEdit();
			this.cbIssueDate = new WinControls.WinCheckBox();
			this.cbKinds = new WinControls.WinComboBox();
			this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
			this.gvDocumentList = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gcDocumentList = new DevExpress.XtraGrid.GridControl();
			this.tsDocumentReport = new WinControls.WinToolStripReportIndex(this.components);
			this.stbParent = new WinControls.WinButtonEdit();
			this.stbDocumentType = new WinControls.WinButtonEdit();
			this.navBarGroupControlContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.stbEmployee.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
			this.navBarControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gvDocumentList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gcDocumentList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stbParent.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.stbDocumentType.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// cbStatuses
			// 
			this.cbStatuses.ChekForItemExists = false;
			this.cbStatuses.DisplayMember = "DisplayMember";
			this.cbStatuses.FormattingEnabled = true;
			this.cbStatuses.ItemsDataSource = null;
			this.cbStatuses.Label = "Status";
			this.cbStatuses.LabelArabic = "الحالة";
			this.cbStatuses.Location = new System.Drawing.Point(81, 126);
			this.cbStatuses.Name = "cbStatuses";
			this.cbStatuses.ShowUnselectedItem = true;
			this.cbStatuses.Size = new System.Drawing.Size(147, 21);
			this.cbStatuses.TabIndex = 49;
			this.cbStatuses.ValueMember = "ValueMember";
			// 
			// tbToNumber
			// 
			this.tbToNumber.DecmailRound = 2;
			this.tbToNumber.DelayedTextChangedTimeout = 0;
			this.tbToNumber.IsDecmailRound = false;
			this.tbToNumber.Label = "To Number";
			this.tbToNumber.LabelArabic = "الى رقم";
			this.tbToNumber.Location = new System.Drawing.Point(81, 100);
			this.tbToNumber.Name = "tbToNumber";
			this.tbToNumber.Size = new System.Drawing.Size(147, 20);
			this.tbToNumber.TabIndex = 0;
			// 
			// tbFromNumber
			// 
			this.tbFromNumber.DecmailRound = 2;
			this.tbFromNumber.DelayedTextChangedTimeout = 0;
			this.tbFromNumber.IsDecmailRound = false;
			this.tbFromNumber.Label = "From Number";
			this.tbFromNumber.LabelArabic = "من رقم";
			this.tbFromNumber.Location = new System.Drawing.Point(81, 74);
			this.tbFromNumber.Name = "tbFromNumber";
			this.tbFromNumber.Size = new System.Drawing.Size(147, 20);
			this.tbFromNumber.TabIndex = 0;
			// 
			// navBarGroup1
			// 
			this.navBarGroup1.Appearance.BackColor = System.Drawing.Color.White;
			this.navBarGroup1.Appearance.Options.UseBackColor = true;
			this.navBarGroup1.Caption = "";
			this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer1;
			this.navBarGroup1.Expanded = true;
			this.navBarGroup1.GroupClientHeight = 394;
			this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
			this.navBarGroup1.Name = "navBarGroup1";
			// 
			// navBarGroupControlContainer1
			// 
			this.navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
			this.navBarGroupControlContainer1.Controls.Add(this.stbDocumentType);
			this.navBarGroupControlContainer1.Controls.Add(this.stbParent);
			this.navBarGroupControlContainer1.Controls.Add(this.stbEmployee);
			this.navBarGroupControlContainer1.Controls.Add(this.dtToDate);
			this.navBarGroupControlContainer1.Controls.Add(this.dtFrom);
			this.navBarGroupControlContainer1.Controls.Add(this.cbIssueDate);
			this.navBarGroupControlContainer1.Controls.Add(this.cbKinds);
			this.navBarGroupControlContainer1.Controls.Add(this.cbStatuses);
			this.navBarGroupControlContainer1.Controls.Add(this.tbToNumber);
			this.navBarGroupControlContainer1.Controls.Add(this.tbFromNumber);
			this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
			this.navBarGroupControlContainer1.Size = new System.Drawing.Size(272, 394);
			this.navBarGroupControlContainer1.TabIndex = 0;
			// 
			// stbEmployee
			// 
			this.stbEmployee.Label = "Employee";
			this.stbEmployee.LabelArabic = "الموظف";
			this.stbEmployee.Location = new System.Drawing.Point(81, 180);
			this.stbEmployee.Name = "stbEmployee";
			this.stbEmployee.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.stbEmployee.Size = new System.Drawing.Size(147, 20);
			this.stbEmployee.TabIndex = 798;
			this.stbEmployee.SelectClick += new System.EventHandler(this.stbEmployee_SelectClick);
			// 
			// dtToDate
			// 
			this.dtToDate.DateTypes = WinControls.DevExpressControls.DateTypes.Gregorian;
			this.dtToDate.EditValue = new System.DateTime(2024, 6, 20, 14, 41, 21, 161);
			this.dtToDate.Label = "To Date";
			this.dtToDate.LabelArabic = "الى تاريخ";
			this.dtToDate.Location = new System.Drawing.Point(81, 48);
			this.dtToDate.Name = "dtToDate";
			this.dtToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dtToDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dtToDate.Properties.MaskSettings.Set("mask", "d");
			this.dtToDate.Properties.UseMaskAsDisplayFormat = true;
			this.dtToDate.Size = new System.Drawing.Size(147, 20);
			this.dtToDate.TabIndex = 784;
			// 
			// dtFrom
			// 
			this.dtFrom.DateTypes = WinControls.DevExpressControls.DateTypes.Gregorian;
			this.dtFrom.EditValue = new System.DateTime(2024, 6, 20, 14, 41, 21, 169);
			this.dtFrom.Label = "From Date";
			this.dtFrom.LabelArabic = "من تاريخ";
			this.dtFrom.Location = new System.Drawing.Point(81, 22);
			this.dtFrom.Name = "dtFrom";
			this.dtFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dtFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dtFrom.Properties.MaskSettings.Set("mask", "d");
			this.dtFrom.Properties.UseMaskAsDisplayFormat = true;
			this.dtFrom.Size = new System.Drawing.Size(147, 20);
			this.dtFrom.TabIndex = 782;
			// 
			// cbIssueDate
			// 
			this.cbIssueDate.AutoSize = true;
			this.cbIssueDate.FromValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.cbIssueDate.IsLabelTop = false;
			this.cbIssueDate.Label = "Issue Date";
			this.cbIssueDate.LabelArabic = "تاريخ الإصدار";
			this.cbIssueDate.Location = new System.Drawing.Point(81, 4);
			this.cbIssueDate.Name = "cbIssueDate";
			this.cbIssueDate.Size = new System.Drawing.Size(15, 14);
			this.cbIssueDate.TabIndex = 768;
			this.cbIssueDate.ToValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.cbIssueDate.UseVisualStyleBackColor = true;
			// 
			// cbKinds
			// 
			this.cbKinds.ChekForItemExists = false;
			this.cbKinds.DisplayMember = "DisplayMember";
			this.cbKinds.FormattingEnabled = true;
			this.cbKinds.ItemsDataSource = null;
			this.cbKinds.Label = "Kind";
			this.cbKinds.LabelArabic = "النوع";
			this.cbKinds.Location = new System.Drawing.Point(81, 153);
			this.cbKinds.Name = "cbKinds";
			this.cbKinds.ShowUnselectedItem = false;
			this.cbKinds.Size = new System.Drawing.Size(147, 21);
			this.cbKinds.TabIndex = 49;
			this.cbKinds.ValueMember = "ValueMember";
			// 
			// navBarControl1
			// 
			this.navBarControl1.ActiveGroup = this.navBarGroup1;
			this.navBarControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.navBarControl1.Controls.Add(this.navBarGroupControlContainer1);
			this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
			this.navBarGroup1});
			this.navBarControl1.Location = new System.Drawing.Point(-2, 41);
			this.navBarControl1.Name = "navBarControl1";
			this.navBarControl1.OptionsNavPane.ExpandedWidth = 272;
			this.navBarControl1.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
			this.navBarControl1.Size = new System.Drawing.Size(272, 511);
			this.navBarControl1.TabIndex = 6;
			this.navBarControl1.Text = "navBarControl1";
			this.navBarControl1.GroupCollapsed += new DevExpress.XtraNavBar.NavBarGroupEventHandler(this.navBarControl1_GroupCollapsed);
			this.navBarControl1.SizeChanged += new System.EventHandler(this.navBarControl1_SizeChanged);
			// 
			// gvDocumentList
			// 
			this.gvDocumentList.GridControl = this.gcDocumentList;
			this.gvDocumentList.Name = "gvDocumentList";
			this.gvDocumentList.CalcRowHeight += new DevExpress.XtraGrid.Views.Grid.RowHeightEventHandler(this.gvDocumentList_CalcRowHeight);
			this.gvDocumentList.DoubleClick += new System.EventHandler(this.gvDocumentList_DoubleClick);
			// 
			// gcDocumentList
			// 
			this.gcDocumentList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.gcDocumentList.Location = new System.Drawing.Point(268, 41);
			this.gcDocumentList.MainView = this.gvDocumentList;
			this.gcDocumentList.Name = "gcDocumentList";
			this.gcDocumentList.Size = new System.Drawing.Size(776, 511);
			this.gcDocumentList.TabIndex = 5;
			this.gcDocumentList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gvDocumentList});
			// 
			// tsDocumentReport
			// 
			this.tsDocumentReport.Location = new System.Drawing.Point(0, 0);
			this.tsDocumentReport.Name = "tsDocumentReport";
			this.tsDocumentReport.Size = new System.Drawing.Size(1044, 38);
			this.tsDocumentReport.TabIndex = 7;
			this.tsDocumentReport.Text = "winToolStripReportIndex1";
			this.tsDocumentReport.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsDocumentReport_ItemClicked);
			// 
			// stbParent
			// 
			this.stbParent.Label = "Parent";
			this.stbParent.LabelArabic = "الاصل";
			this.stbParent.Location = new System.Drawing.Point(81, 206);
			this.stbParent.Name = "stbParent";
			this.stbParent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.stbParent.Size = new System.Drawing.Size(147, 20);
			this.stbParent.TabIndex = 812;
			this.stbParent.SelectClick += new System.EventHandler(this.stbParent_SelectClick);
			// 
			// stbDocumentType
			// 
			this.stbDocumentType.Label = "Type";
			this.stbDocumentType.LabelArabic = "نوع الوثيقة";
			this.stbDocumentType.Location = new System.Drawing.Point(81, 232);
			this.stbDocumentType.Name = "stbDocumentType";
			this.stbDocumentType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.stbDocumentType.Size = new System.Drawing.Size(147, 20);
			this.stbDocumentType.TabIndex = 813;
			this.stbDocumentType.SelectClick += new System.EventHandler(this.stbDocumentType_SelectClick);
			// 
			// frmDocumentReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1044, 588);
			this.Controls.Add(this.tsDocumentReport);
			this.Controls.Add(this.navBarControl1);
			this.Controls.Add(this.gcDocumentList);
			this.Name = "frmDocumentReport";
			this.Text = "Document Report";
			this.Load += new System.EventHandler(this.frmDocumentReport_Load);
			this.navBarGroupControlContainer1.ResumeLayout(false);
			this.navBarGroupControlContainer1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.stbEmployee.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
			this.navBarControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gvDocumentList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gcDocumentList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.stbParent.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.stbDocumentType.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private WinControls.WinComboBox cbStatuses;
		private WinControls.WinTextBox tbToNumber;
		private WinControls.WinTextBox tbFromNumber;
		private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
		private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
		private DevExpress.XtraNavBar.NavBarControl navBarControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gvDocumentList;
		private DevExpress.XtraGrid.GridControl gcDocumentList;
		private WinControls.WinComboBox cbKinds;
		private WinControls.WinToolStripReportIndex tsDocumentReport;
		private WinControls.WinCheckBox cbIssueDate;
		private WinControls.DevExpressControls.DevDateEdit dtToDate;
		private WinControls.DevExpressControls.DevDateEdit dtFrom;
		private WinControls.WinButtonEdit stbEmployee;
		private WinControls.WinButtonEdit stbParent;
		private WinControls.WinButtonEdit stbDocumentType;
	}
}
