namespace AccountsProj.Accounts.taxs.TaxReports
{
    partial class frmTaxReturnTotal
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
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.gcTaxReturnTotal = new DevExpress.XtraGrid.GridControl();
            this.gvTaxReturnTotal = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tsTaxReturnTotal = new WinControls.WinToolStripReportIndex(this.components);
            this.navBarControl = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.stbBranch = new WinControls.WinButtonEdit();
            this.dtToDate = new WinControls.DevExpressControls.DevDateEdit();
            this.dtFrom = new WinControls.DevExpressControls.DevDateEdit();
            this.cbFinancialYear = new WinControls.WinLookUpEdit();
            this.cbCurrency = new WinControls.WinComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.gcTaxReturnTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTaxReturnTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbBranch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFinancialYear.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gcTaxReturnTotal
            // 
            this.gcTaxReturnTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcTaxReturnTotal.Location = new System.Drawing.Point(239, 39);
            this.gcTaxReturnTotal.MainView = this.gvTaxReturnTotal;
            this.gcTaxReturnTotal.Name = "gcTaxReturnTotal";
            this.gcTaxReturnTotal.Size = new System.Drawing.Size(878, 188);
            this.gcTaxReturnTotal.TabIndex = 7;
            this.gcTaxReturnTotal.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTaxReturnTotal});
            // 
            // gvTaxReturnTotal
            // 
            this.gvTaxReturnTotal.Appearance.FocusedRow.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.gvTaxReturnTotal.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gvTaxReturnTotal.GridControl = this.gcTaxReturnTotal;
            this.gvTaxReturnTotal.Name = "gvTaxReturnTotal";
            this.gvTaxReturnTotal.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            // 
            // tsTaxReturnTotal
            // 
            this.tsTaxReturnTotal.Location = new System.Drawing.Point(0, 0);
            this.tsTaxReturnTotal.Name = "tsTaxReturnTotal";
            this.tsTaxReturnTotal.Size = new System.Drawing.Size(1196, 38);
            this.tsTaxReturnTotal.TabIndex = 6;
            this.tsTaxReturnTotal.Text = "winToolStripReportIndex1";
            this.tsTaxReturnTotal.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsTaxReturnTotal_ItemClicked);
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.navBarGroup1;
            this.navBarControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
            this.navBarControl.Location = new System.Drawing.Point(5, 39);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 231;
            this.navBarControl.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.navBarControl.Size = new System.Drawing.Size(231, 459);
            this.navBarControl.TabIndex = 8;
            this.navBarControl.Text = "navBarControl1";
            this.navBarControl.Resize += new System.EventHandler(this.navBarControl_Resize);
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Appearance.BackColor = System.Drawing.Color.White;
            this.navBarGroup1.Appearance.Options.UseBackColor = true;
            this.navBarGroup1.Caption = "Options";
            this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupClientHeight = 374;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer1.Controls.Add(this.stbBranch);
            this.navBarGroupControlContainer1.Controls.Add(this.dtToDate);
            this.navBarGroupControlContainer1.Controls.Add(this.dtFrom);
            this.navBarGroupControlContainer1.Controls.Add(this.cbFinancialYear);
            this.navBarGroupControlContainer1.Controls.Add(this.cbCurrency);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(231, 374);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // stbBranch
            // 
            this.stbBranch.Label = "Branch";
            this.stbBranch.LabelArabic = "الفرع";
            this.stbBranch.Location = new System.Drawing.Point(79, 97);
            this.stbBranch.Name = "stbBranch";
            this.stbBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.stbBranch.Size = new System.Drawing.Size(119, 20);
            this.stbBranch.TabIndex = 442;
            this.stbBranch.SelectClick += new System.EventHandler(this.stbBranch_SelectClick);
            // 
            // dtToDate
            // 
            this.dtToDate.DateTypes = WinControls.DevExpressControls.DateTypes.Date;
            this.dtToDate.EditValue = new System.DateTime(2024, 7, 26, 19, 15, 59, 80);
            this.dtToDate.Label = "To Date";
            this.dtToDate.LabelArabic = "الى تاريخ";
            this.dtToDate.Location = new System.Drawing.Point(79, 36);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.MaskSettings.Set("mask", "d");
            this.dtToDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtToDate.Size = new System.Drawing.Size(119, 20);
            this.dtToDate.TabIndex = 436;
            // 
            // dtFrom
            // 
            this.dtFrom.DateTypes = WinControls.DevExpressControls.DateTypes.Date;
            this.dtFrom.EditValue = new System.DateTime(2024, 7, 26, 19, 15, 59, 87);
            this.dtFrom.Label = "From Date";
            this.dtFrom.LabelArabic = "من تاريخ";
            this.dtFrom.Location = new System.Drawing.Point(79, 6);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.MaskSettings.Set("mask", "d");
            this.dtFrom.Properties.UseMaskAsDisplayFormat = true;
            this.dtFrom.Size = new System.Drawing.Size(119, 20);
            this.dtFrom.TabIndex = 434;
            // 
            // cbFinancialYear
            // 
            this.cbFinancialYear.IsFinancialYear = false;
            this.cbFinancialYear.IsTaxPeriod = true;
            this.cbFinancialYear.Label = "";
            this.cbFinancialYear.LabelArabic = "";
            this.cbFinancialYear.Location = new System.Drawing.Point(79, 127);
            this.cbFinancialYear.Name = "cbFinancialYear";
            this.cbFinancialYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbFinancialYear.ShowUnselectedItem = false;
            this.cbFinancialYear.Size = new System.Drawing.Size(119, 20);
            this.cbFinancialYear.TabIndex = 428;
            this.cbFinancialYear.EditValueChanged += new System.EventHandler(this.cbFinancialYear_EditValueChanged);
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
            this.cbCurrency.Location = new System.Drawing.Point(79, 66);
            this.cbCurrency.Name = "cbCurrency";
            this.cbCurrency.ShowUnselectedItem = false;
            this.cbCurrency.Size = new System.Drawing.Size(119, 21);
            this.cbCurrency.TabIndex = 402;
            this.cbCurrency.ValueMember = "ValueMember";
            // 
            // frmTaxReturnTotal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1196, 544);
            this.Controls.Add(this.navBarControl);
            this.Controls.Add(this.gcTaxReturnTotal);
            this.Controls.Add(this.tsTaxReturnTotal);
            this.Name = "frmTaxReturnTotal";
            this.Text = "Tax Return Total";
            this.Load += new System.EventHandler(this.frmTaxReturnTotal_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcTaxReturnTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTaxReturnTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stbBranch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFinancialYear.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraGrid.GridControl gcTaxReturnTotal;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTaxReturnTotal;
        private WinControls.WinToolStripReportIndex tsTaxReturnTotal;
        private DevExpress.XtraNavBar.NavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private WinControls.WinComboBox cbCurrency;
        private WinControls.WinLookUpEdit cbFinancialYear;
        private WinControls.DevExpressControls.DevDateEdit dtFrom;
        private WinControls.DevExpressControls.DevDateEdit dtToDate;
        private WinControls.WinButtonEdit stbBranch;
    }
}
