namespace AccountsProj.Accounts.cheques
{
    partial class frmChequesIndex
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
            this.tsChequesIndex = new WinControls.WinToolStripIndex(this.components);
            this.gcChequesIndex = new DevExpress.XtraGrid.GridControl();
            this.gvChequesIndex = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cbVoucherKind = new WinControls.WinComboBox();
            this.tbToNumber = new WinControls.WinTextBox(this.components);
            this.tbFromNumber = new WinControls.WinTextBox(this.components);
            this.cbChequeStatuses = new WinControls.WinComboBox();
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.navBarControl = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.dtToDate = new WinControls.DevExpressControls.DevDateEdit();
            this.dtFrom = new WinControls.DevExpressControls.DevDateEdit();
            this.cbDateSearch = new WinControls.WinComboBox();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.navBarGroup2 = new DevExpress.XtraNavBar.NavBarGroup();
            ((System.ComponentModel.ISupportInitialize)(this.gcChequesIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvChequesIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // tsChequesIndex
            // 
            this.tsChequesIndex.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsChequesIndex.Location = new System.Drawing.Point(0, 0);
            this.tsChequesIndex.Name = "tsChequesIndex";
            this.tsChequesIndex.Size = new System.Drawing.Size(1647, 47);
            this.tsChequesIndex.TabIndex = 3;
            this.tsChequesIndex.Text = "winToolStripIndex1";
            this.tsChequesIndex.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsChequesIndex_ItemClicked);
            // 
            // gcChequesIndex
            // 
            this.gcChequesIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcChequesIndex.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gcChequesIndex.Location = new System.Drawing.Point(321, 49);
            this.gcChequesIndex.MainView = this.gvChequesIndex;
            this.gcChequesIndex.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gcChequesIndex.Name = "gcChequesIndex";
            this.gcChequesIndex.Size = new System.Drawing.Size(1325, 750);
            this.gcChequesIndex.TabIndex = 2;
            this.gcChequesIndex.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvChequesIndex});
            // 
            // gvChequesIndex
            // 
            this.gvChequesIndex.DetailHeight = 431;
            this.gvChequesIndex.GridControl = this.gcChequesIndex;
            this.gvChequesIndex.Name = "gvChequesIndex";
            this.gvChequesIndex.OptionsEditForm.PopupEditFormWidth = 1067;
            this.gvChequesIndex.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvChequesIndex_CustomDrawCell);
            this.gvChequesIndex.CustomDrawFooterCell += new DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventHandler(this.gvChequesIndex_CustomDrawFooterCell);
            this.gvChequesIndex.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvChequesIndex_RowCellStyle);
            this.gvChequesIndex.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvChequesIndex_RowStyle);
            this.gvChequesIndex.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.gvChequesIndex_CustomSummaryCalculate);
            this.gvChequesIndex.DoubleClick += new System.EventHandler(this.gvChequesIndex_DoubleClick);
            // 
            // cbVoucherKind
            // 
            this.cbVoucherKind.ChekForItemExists = false;
            this.cbVoucherKind.DisplayMember = "DisplayMember";
            this.cbVoucherKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVoucherKind.FormattingEnabled = true;
            this.cbVoucherKind.ItemsDataSource = null;
            this.cbVoucherKind.Label = "Voucher Kind";
            this.cbVoucherKind.LabelArabic = "نوع السند";
            this.cbVoucherKind.Location = new System.Drawing.Point(104, 226);
            this.cbVoucherKind.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbVoucherKind.Name = "cbVoucherKind";
            this.cbVoucherKind.ShowUnselectedItem = true;
            this.cbVoucherKind.Size = new System.Drawing.Size(171, 24);
            this.cbVoucherKind.TabIndex = 59;
            this.cbVoucherKind.ValueMember = "ValueMember";
            // 
            // tbToNumber
            // 
            this.tbToNumber.DecmailRound = 2;
            this.tbToNumber.DelayedTextChangedTimeout = 0;
            this.tbToNumber.IsDecmailRound = false;
            this.tbToNumber.Label = "To Number";
            this.tbToNumber.LabelArabic = "الى رقم";
            this.tbToNumber.Location = new System.Drawing.Point(104, 158);
            this.tbToNumber.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbToNumber.Name = "tbToNumber";
            this.tbToNumber.Size = new System.Drawing.Size(171, 22);
            this.tbToNumber.TabIndex = 55;
            // 
            // tbFromNumber
            // 
            this.tbFromNumber.DecmailRound = 2;
            this.tbFromNumber.DelayedTextChangedTimeout = 0;
            this.tbFromNumber.IsDecmailRound = false;
            this.tbFromNumber.Label = "From Number";
            this.tbFromNumber.LabelArabic = "من رقم";
            this.tbFromNumber.Location = new System.Drawing.Point(104, 123);
            this.tbFromNumber.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbFromNumber.Name = "tbFromNumber";
            this.tbFromNumber.Size = new System.Drawing.Size(171, 22);
            this.tbFromNumber.TabIndex = 56;
            // 
            // cbChequeStatuses
            // 
            this.cbChequeStatuses.ChekForItemExists = false;
            this.cbChequeStatuses.DisplayMember = "DisplayMember";
            this.cbChequeStatuses.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChequeStatuses.FormattingEnabled = true;
            this.cbChequeStatuses.ItemsDataSource = null;
            this.cbChequeStatuses.Label = "Status";
            this.cbChequeStatuses.LabelArabic = "حالة الشيك";
            this.cbChequeStatuses.Location = new System.Drawing.Point(104, 262);
            this.cbChequeStatuses.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbChequeStatuses.Name = "cbChequeStatuses";
            this.cbChequeStatuses.ShowUnselectedItem = true;
            this.cbChequeStatuses.Size = new System.Drawing.Size(171, 24);
            this.cbChequeStatuses.TabIndex = 59;
            this.cbChequeStatuses.ValueMember = "ValueMember";
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Search";
            this.tbCode.LabelArabic = "بحث في";
            this.tbCode.Location = new System.Drawing.Point(104, 192);
            this.tbCode.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(171, 22);
            this.tbCode.TabIndex = 55;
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
            this.navBarControl.Location = new System.Drawing.Point(5, 49);
            this.navBarControl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 308;
            this.navBarControl.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.navBarControl.Size = new System.Drawing.Size(308, 750);
            this.navBarControl.TabIndex = 396;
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
            this.navBarGroup1.GroupClientHeight = 645;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer1.Controls.Add(this.dtToDate);
            this.navBarGroupControlContainer1.Controls.Add(this.dtFrom);
            this.navBarGroupControlContainer1.Controls.Add(this.cbDateSearch);
            this.navBarGroupControlContainer1.Controls.Add(this.tbFromNumber);
            this.navBarGroupControlContainer1.Controls.Add(this.cbVoucherKind);
            this.navBarGroupControlContainer1.Controls.Add(this.tbToNumber);
            this.navBarGroupControlContainer1.Controls.Add(this.cbChequeStatuses);
            this.navBarGroupControlContainer1.Controls.Add(this.tbCode);
            this.navBarGroupControlContainer1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(308, 645);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // dtToDate
            // 
            this.dtToDate.DateTypes = WinControls.DevExpressControls.DateTypes.Gregorian;
            this.dtToDate.EditValue = new System.DateTime(2024, 4, 27, 15, 25, 31, 61);
            this.dtToDate.Label = "To Date";
            this.dtToDate.LabelArabic = "الى تاريخ";
            this.dtToDate.Location = new System.Drawing.Point(104, 91);
            this.dtToDate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.MaskSettings.Set("mask", "d");
            this.dtToDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtToDate.Size = new System.Drawing.Size(172, 22);
            this.dtToDate.TabIndex = 288;
            // 
            // dtFrom
            // 
            this.dtFrom.DateTypes = WinControls.DevExpressControls.DateTypes.Gregorian;
            this.dtFrom.EditValue = new System.DateTime(2024, 4, 27, 15, 25, 31, 74);
            this.dtFrom.Label = "From Date";
            this.dtFrom.LabelArabic = "من تاريخ";
            this.dtFrom.Location = new System.Drawing.Point(104, 57);
            this.dtFrom.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.MaskSettings.Set("mask", "d");
            this.dtFrom.Properties.UseMaskAsDisplayFormat = true;
            this.dtFrom.Size = new System.Drawing.Size(172, 22);
            this.dtFrom.TabIndex = 288;
            // 
            // cbDateSearch
            // 
            this.cbDateSearch.ChekForItemExists = false;
            this.cbDateSearch.DisplayMember = "DisplayMember";
            this.cbDateSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDateSearch.FormattingEnabled = true;
            this.cbDateSearch.ItemsDataSource = null;
            this.cbDateSearch.Label = "Filter By";
            this.cbDateSearch.LabelArabic = "بحث في";
            this.cbDateSearch.Location = new System.Drawing.Point(104, 17);
            this.cbDateSearch.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbDateSearch.Name = "cbDateSearch";
            this.cbDateSearch.ShowUnselectedItem = false;
            this.cbDateSearch.Size = new System.Drawing.Size(171, 24);
            this.cbDateSearch.TabIndex = 279;
            this.cbDateSearch.ValueMember = "ValueMember";
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer2.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(308, 612);
            this.navBarGroupControlContainer2.TabIndex = 1;
            // 
            // navBarGroup2
            // 
            this.navBarGroup2.Caption = "Options 2";
            this.navBarGroup2.ControlContainer = this.navBarGroupControlContainer2;
            this.navBarGroup2.GroupClientHeight = 612;
            this.navBarGroup2.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup2.Name = "navBarGroup2";
            // 
            // frmChequesIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1647, 844);
            this.Controls.Add(this.navBarControl);
            this.Controls.Add(this.tsChequesIndex);
            this.Controls.Add(this.gcChequesIndex);
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "frmChequesIndex";
            this.Text = "Cheques Index";
            this.Load += new System.EventHandler(this.frmChequesIndex_Load);
            this.Shown += new System.EventHandler(this.frmChequesIndex_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gcChequesIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvChequesIndex)).EndInit();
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

        private WinControls.WinToolStripIndex tsChequesIndex;
        private DevExpress.XtraGrid.GridControl gcChequesIndex;
        private DevExpress.XtraGrid.Views.Grid.GridView gvChequesIndex;
        private WinControls.WinComboBox cbVoucherKind;
        private WinControls.WinTextBox tbToNumber;
        private WinControls.WinTextBox tbFromNumber;
        private WinControls.WinComboBox cbChequeStatuses;
        private WinControls.WinTextBox tbCode;
        private DevExpress.XtraNavBar.NavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup2;
        private WinControls.WinComboBox cbDateSearch;
        private WinControls.DevExpressControls.DevDateEdit dtFrom;
        private WinControls.DevExpressControls.DevDateEdit dtToDate;
    }
}
