namespace HRApp.Common
{
    partial class frmEmployeeServiceEnd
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmployeeServiceEnd));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.tbNumber = new WinControls.WinTextBox(this.components);
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.tabConditions = new DevExpress.XtraTab.XtraTabPage();
            this.ucServiceEndCondition = new AppServer.Commons.Controls.ucCondition();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.TabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageLinks = new DevExpress.XtraTab.XtraTabPage();
            this.tabDeductedVacations = new DevExpress.XtraTab.XtraTabPage();
            this.gcVacationsDeducted = new DevExpress.XtraGrid.GridControl();
            this.gvVacationsDeducted = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tsServiceEnd = new WinControls.WinToolStripItm(this.components);
            this.tbJoiningDate = new WinControls.WinTextBox(this.components);
            this.tbWorkingDays_Words = new WinControls.WinTextBox(this.components);
            this.tbWorkingDays = new WinControls.WinTextBox(this.components);
            this.tbDeductedVacationDays = new WinControls.WinTextBox(this.components);
            this.tbWorkingDaysBalance = new WinControls.WinTextBox(this.components);
            this.dtServiceEndDate = new WinControls.DevExpressControls.DevDateEdit();
            this.dtTransactionDate = new WinControls.DevExpressControls.DevDateEdit();
            this.dtSubmissionDate = new WinControls.DevExpressControls.DevDateEdit();
            this.stbEmployee = new WinControls.WinButtonEdit();
            this.stbStatus = new WinControls.WinButtonEdit();
            this.tbAmount = new WinControls.WinTextBox(this.components);
            this.tabConditions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            this.tabDeductedVacations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcVacationsDeducted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVacationsDeducted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtServiceEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtServiceEndDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTransactionDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTransactionDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtSubmissionDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtSubmissionDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbEmployee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbStatus.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "كود";
            this.tbCode.Location = new System.Drawing.Point(87, 66);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(165, 20);
            this.tbCode.TabIndex = 10;
            // 
            // tbNumber
            // 
            this.tbNumber.DecmailRound = 2;
            this.tbNumber.DelayedTextChangedTimeout = 0;
            this.tbNumber.IsDecmailRound = false;
            this.tbNumber.Label = "Number";
            this.tbNumber.LabelArabic = "الرقم";
            this.tbNumber.Location = new System.Drawing.Point(87, 92);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(165, 20);
            this.tbNumber.TabIndex = 9;
            // 
            // tbNote
            // 
            this.tbNote.DecmailRound = 2;
            this.tbNote.DelayedTextChangedTimeout = 0;
            this.tbNote.IsDecmailRound = false;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "البيان";
            this.tbNote.Location = new System.Drawing.Point(87, 248);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(471, 20);
            this.tbNote.TabIndex = 11;
            // 
            // tabConditions
            // 
            this.tabConditions.Controls.Add(this.ucServiceEndCondition);
            this.tabConditions.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("tabConditions.ImageOptions.SvgImage")));
            this.tabConditions.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.tabConditions.Name = "tabConditions";
            this.tabConditions.Size = new System.Drawing.Size(732, 244);
            this.tabConditions.Text = "Conditions";
            // 
            // ucServiceEndCondition
            // 
            this.ucServiceEndCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucServiceEndCondition.Location = new System.Drawing.Point(0, 0);
            this.ucServiceEndCondition.Margin = new System.Windows.Forms.Padding(4);
            this.ucServiceEndCondition.Name = "ucServiceEndCondition";
            this.ucServiceEndCondition.Size = new System.Drawing.Size(732, 244);
            this.ucServiceEndCondition.TabIndex = 0;
            // 
            // gridView1
            // 
            this.gridView1.Name = "gridView1";
            // 
            // gridView2
            // 
            this.gridView2.Name = "gridView2";
            // 
            // gridView3
            // 
            this.gridView3.Name = "gridView3";
            // 
            // gridView4
            // 
            this.gridView4.Name = "gridView4";
            // 
            // TabControl
            // 
            this.TabControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TabControl.Location = new System.Drawing.Point(0, 280);
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedTabPage = this.tabConditions;
            this.TabControl.Size = new System.Drawing.Size(734, 272);
            this.TabControl.TabIndex = 163;
            this.TabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabConditions,
            this.tabPageLinks,
            this.tabDeductedVacations});
            this.TabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.TabControl_SelectedPageChanged);
            // 
            // tabPageLinks
            // 
            this.tabPageLinks.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("tabPageLinks.ImageOptions.SvgImage")));
            this.tabPageLinks.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.tabPageLinks.Name = "tabPageLinks";
            this.tabPageLinks.Size = new System.Drawing.Size(732, 244);
            this.tabPageLinks.Text = "Attachments";
            // 
            // tabDeductedVacations
            // 
            this.tabDeductedVacations.Controls.Add(this.gcVacationsDeducted);
            this.tabDeductedVacations.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("tabDeductedVacations.ImageOptions.SvgImage")));
            this.tabDeductedVacations.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.tabDeductedVacations.Name = "tabDeductedVacations";
            this.tabDeductedVacations.Size = new System.Drawing.Size(732, 244);
            this.tabDeductedVacations.Text = "Deducted Vacations";
            // 
            // gcVacationsDeducted
            // 
            this.gcVacationsDeducted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcVacationsDeducted.Location = new System.Drawing.Point(0, 0);
            this.gcVacationsDeducted.MainView = this.gvVacationsDeducted;
            this.gcVacationsDeducted.Name = "gcVacationsDeducted";
            this.gcVacationsDeducted.Size = new System.Drawing.Size(732, 244);
            this.gcVacationsDeducted.TabIndex = 14;
            this.gcVacationsDeducted.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvVacationsDeducted});
            // 
            // gvVacationsDeducted
            // 
            this.gvVacationsDeducted.GridControl = this.gcVacationsDeducted;
            this.gvVacationsDeducted.Name = "gvVacationsDeducted";
            // 
            // tsServiceEnd
            // 
            this.tsServiceEnd.Location = new System.Drawing.Point(0, 0);
            this.tsServiceEnd.Name = "tsServiceEnd";
            this.tsServiceEnd.Size = new System.Drawing.Size(734, 38);
            this.tsServiceEnd.TabIndex = 172;
            this.tsServiceEnd.tb_KeyDown = null;
            this.tsServiceEnd.Text = "winToolStripItm1";
            this.tsServiceEnd.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsServiceEnd_ItemClicked);
            // 
            // tbJoiningDate
            // 
            this.tbJoiningDate.DecmailRound = 2;
            this.tbJoiningDate.DelayedTextChangedTimeout = 0;
            this.tbJoiningDate.IsDecmailRound = false;
            this.tbJoiningDate.Label = "Joining Date";
            this.tbJoiningDate.LabelArabic = "تاريخ الانضمام";
            this.tbJoiningDate.Location = new System.Drawing.Point(87, 144);
            this.tbJoiningDate.Name = "tbJoiningDate";
            this.tbJoiningDate.ReadOnly = true;
            this.tbJoiningDate.Size = new System.Drawing.Size(165, 20);
            this.tbJoiningDate.TabIndex = 181;
            // 
            // tbWorkingDays_Words
            // 
            this.tbWorkingDays_Words.DecmailRound = 2;
            this.tbWorkingDays_Words.DelayedTextChangedTimeout = 0;
            this.tbWorkingDays_Words.IsDecmailRound = false;
            this.tbWorkingDays_Words.Label = "Working Days";
            this.tbWorkingDays_Words.LabelArabic = "أيام العمل";
            this.tbWorkingDays_Words.Location = new System.Drawing.Point(393, 144);
            this.tbWorkingDays_Words.Name = "tbWorkingDays_Words";
            this.tbWorkingDays_Words.ReadOnly = true;
            this.tbWorkingDays_Words.Size = new System.Drawing.Size(165, 20);
            this.tbWorkingDays_Words.TabIndex = 181;
            // 
            // tbWorkingDays
            // 
            this.tbWorkingDays.DecmailRound = 2;
            this.tbWorkingDays.DelayedTextChangedTimeout = 0;
            this.tbWorkingDays.IsDecmailRound = false;
            this.tbWorkingDays.Label = "Working Days";
            this.tbWorkingDays.LabelArabic = "أيام العمل";
            this.tbWorkingDays.Location = new System.Drawing.Point(87, 170);
            this.tbWorkingDays.Name = "tbWorkingDays";
            this.tbWorkingDays.ReadOnly = true;
            this.tbWorkingDays.Size = new System.Drawing.Size(165, 20);
            this.tbWorkingDays.TabIndex = 181;
            // 
            // tbDeductedVacationDays
            // 
            this.tbDeductedVacationDays.DecmailRound = 2;
            this.tbDeductedVacationDays.DelayedTextChangedTimeout = 0;
            this.tbDeductedVacationDays.IsDecmailRound = false;
            this.tbDeductedVacationDays.Label = "Deducted Days";
            this.tbDeductedVacationDays.LabelArabic = "الأيام المقتطعة";
            this.tbDeductedVacationDays.Location = new System.Drawing.Point(87, 196);
            this.tbDeductedVacationDays.Name = "tbDeductedVacationDays";
            this.tbDeductedVacationDays.ReadOnly = true;
            this.tbDeductedVacationDays.Size = new System.Drawing.Size(165, 20);
            this.tbDeductedVacationDays.TabIndex = 181;
            // 
            // tbWorkingDaysBalance
            // 
            this.tbWorkingDaysBalance.DecmailRound = 2;
            this.tbWorkingDaysBalance.DelayedTextChangedTimeout = 0;
            this.tbWorkingDaysBalance.IsDecmailRound = false;
            this.tbWorkingDaysBalance.Label = "Days Balance";
            this.tbWorkingDaysBalance.LabelArabic = "رصيد الأيام";
            this.tbWorkingDaysBalance.Location = new System.Drawing.Point(393, 196);
            this.tbWorkingDaysBalance.Name = "tbWorkingDaysBalance";
            this.tbWorkingDaysBalance.ReadOnly = true;
            this.tbWorkingDaysBalance.Size = new System.Drawing.Size(165, 20);
            this.tbWorkingDaysBalance.TabIndex = 181;
            // 
            // dtServiceEndDate
            // 
            this.dtServiceEndDate.DateTypes = WinControls.DevExpressControls.DateTypes.Gregorian;
            this.dtServiceEndDate.EditValue = new System.DateTime(2024, 6, 28, 16, 52, 55, 113);
            this.dtServiceEndDate.Label = "Service End";
            this.dtServiceEndDate.LabelArabic = "انتهاء الخدمة";
            this.dtServiceEndDate.Location = new System.Drawing.Point(393, 118);
            this.dtServiceEndDate.Name = "dtServiceEndDate";
            this.dtServiceEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtServiceEndDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtServiceEndDate.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.dtServiceEndDate.Properties.MaskSettings.Set("mask", "d");
            this.dtServiceEndDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtServiceEndDate.Size = new System.Drawing.Size(165, 20);
            this.dtServiceEndDate.TabIndex = 197;
            this.dtServiceEndDate.EditValueChanged += new System.EventHandler(this.dtServiceEndDate_ValueChanged);
            // 
            // dtTransactionDate
            // 
            this.dtTransactionDate.DateTypes = WinControls.DevExpressControls.DateTypes.Gregorian;
            this.dtTransactionDate.EditValue = new System.DateTime(2024, 6, 28, 16, 52, 55, 122);
            this.dtTransactionDate.Label = "Transaction Date";
            this.dtTransactionDate.LabelArabic = "تاريخ الحركة";
            this.dtTransactionDate.Location = new System.Drawing.Point(393, 66);
            this.dtTransactionDate.Name = "dtTransactionDate";
            this.dtTransactionDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtTransactionDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtTransactionDate.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.dtTransactionDate.Properties.MaskSettings.Set("mask", "d");
            this.dtTransactionDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtTransactionDate.Size = new System.Drawing.Size(165, 20);
            this.dtTransactionDate.TabIndex = 199;
            // 
            // dtSubmissionDate
            // 
            this.dtSubmissionDate.DateTypes = WinControls.DevExpressControls.DateTypes.Gregorian;
            this.dtSubmissionDate.EditValue = new System.DateTime(2024, 6, 28, 16, 52, 55, 129);
            this.dtSubmissionDate.Label = "Submission Date";
            this.dtSubmissionDate.LabelArabic = "تاريخ التقديم";
            this.dtSubmissionDate.Location = new System.Drawing.Point(393, 92);
            this.dtSubmissionDate.Name = "dtSubmissionDate";
            this.dtSubmissionDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtSubmissionDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtSubmissionDate.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.dtSubmissionDate.Properties.MaskSettings.Set("mask", "d");
            this.dtSubmissionDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtSubmissionDate.Size = new System.Drawing.Size(165, 20);
            this.dtSubmissionDate.TabIndex = 201;
            // 
            // stbEmployee
            // 
            this.stbEmployee.Label = "Employee";
            this.stbEmployee.LabelArabic = "الموظف";
            this.stbEmployee.Location = new System.Drawing.Point(87, 118);
            this.stbEmployee.Name = "stbEmployee";
            this.stbEmployee.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.stbEmployee.Size = new System.Drawing.Size(165, 20);
            this.stbEmployee.TabIndex = 217;
            this.stbEmployee.SelectClick += new System.EventHandler(this.stbEmployee_SelectClick);
            // 
            // stbStatus
            // 
            this.stbStatus.Label = "Status";
            this.stbStatus.LabelArabic = "الحالة";
            this.stbStatus.Location = new System.Drawing.Point(393, 170);
            this.stbStatus.Name = "stbStatus";
            this.stbStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.stbStatus.Size = new System.Drawing.Size(165, 20);
            this.stbStatus.TabIndex = 218;
            this.stbStatus.SelectClick += new System.EventHandler(this.stbStatus_SelectClick);
            // 
            // tbAmount
            // 
            this.tbAmount.DecmailRound = 0;
            this.tbAmount.DelayedTextChangedTimeout = 0;
            this.tbAmount.IsDecmailRound = false;
            this.tbAmount.Label = "Amount";
            this.tbAmount.LabelArabic = "المبلغ";
            this.tbAmount.Location = new System.Drawing.Point(87, 222);
            this.tbAmount.Name = "tbAmount";
            this.tbAmount.ReadOnly = true;
            this.tbAmount.Size = new System.Drawing.Size(165, 20);
            this.tbAmount.TabIndex = 232;
            // 
            // frmEmployeeServiceEnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 552);
            this.Controls.Add(this.tbAmount);
            this.Controls.Add(this.stbStatus);
            this.Controls.Add(this.stbEmployee);
            this.Controls.Add(this.dtSubmissionDate);
            this.Controls.Add(this.dtTransactionDate);
            this.Controls.Add(this.dtServiceEndDate);
            this.Controls.Add(this.tbWorkingDaysBalance);
            this.Controls.Add(this.tbDeductedVacationDays);
            this.Controls.Add(this.tbWorkingDays);
            this.Controls.Add(this.tbWorkingDays_Words);
            this.Controls.Add(this.tbJoiningDate);
            this.Controls.Add(this.tsServiceEnd);
            this.Controls.Add(this.TabControl);
            this.Controls.Add(this.tbCode);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.tbNote);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "frmEmployeeServiceEnd";
            this.Text = "Employee End of Service";
            this.Load += new System.EventHandler(this.frmEmployeeServiceEnd_Load);
            this.tabConditions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.tabDeductedVacations.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcVacationsDeducted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVacationsDeducted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtServiceEndDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtServiceEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTransactionDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTransactionDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtSubmissionDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtSubmissionDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbEmployee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbStatus.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private WinControls.WinTextBox tbCode;
        private WinControls.WinTextBox tbNumber;
        private WinControls.WinTextBox tbNote;
        private DevExpress.XtraTab.XtraTabPage tabConditions;
        private AppServer.Commons.Controls.ucCondition ucServiceEndCondition;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraTab.XtraTabControl TabControl;
        private WinControls.WinToolStripItm tsServiceEnd;
        private DevExpress.XtraTab.XtraTabPage tabPageLinks;
        private WinControls.WinTextBox tbJoiningDate;
        private WinControls.WinTextBox tbWorkingDays_Words;
        private WinControls.WinTextBox tbWorkingDays;
        private DevExpress.XtraTab.XtraTabPage tabDeductedVacations;
        private DevExpress.XtraGrid.GridControl gcVacationsDeducted;
        private DevExpress.XtraGrid.Views.Grid.GridView gvVacationsDeducted;
        private WinControls.WinTextBox tbDeductedVacationDays;
        private WinControls.WinTextBox tbWorkingDaysBalance;
        private WinControls.DevExpressControls.DevDateEdit dtServiceEndDate;
        private WinControls.DevExpressControls.DevDateEdit dtTransactionDate;
        private WinControls.DevExpressControls.DevDateEdit dtSubmissionDate;
        private WinControls.WinButtonEdit stbEmployee;
        private WinControls.WinButtonEdit stbStatus;
        private WinControls.WinTextBox tbAmount;
    }
}
