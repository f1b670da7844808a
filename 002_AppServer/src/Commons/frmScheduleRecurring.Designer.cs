namespace AppServer.Commons
{
    partial class frmScheduleRecurring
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScheduleRecurring));
            this.cbKinds = new WinControls.WinComboBox();
            this.tbEvery = new WinControls.WinTextBox(this.components);
            this.panelWeekly = new System.Windows.Forms.Panel();
            this.cbSaturday = new WinControls.WinCheckBox();
            this.cbFriday = new WinControls.WinCheckBox();
            this.cbWednesday = new WinControls.WinCheckBox();
            this.cbSunday = new WinControls.WinCheckBox();
            this.cbThursday = new WinControls.WinCheckBox();
            this.cbTuesday = new WinControls.WinCheckBox();
            this.cbMonday = new WinControls.WinCheckBox();
            this.panelMonthly = new System.Windows.Forms.Panel();
            this.cbMonthlyStartType = new WinControls.WinComboBox();
            this.tbMonthlyOnDay = new WinControls.WinTextBox(this.components);
            this.panelYearly = new System.Windows.Forms.Panel();
            this.tbOccurrenceNumber = new WinControls.WinTextBox(this.components);
            this.panelGrid = new System.Windows.Forms.Panel();
            this.gcRecurringTasks = new DevExpress.XtraGrid.GridControl();
            this.gvRecurringTasks = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnDeleteRecurringTask = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddRecurringTask = new DevExpress.XtraEditors.SimpleButton();
            this.btnCalc = new DevExpress.XtraEditors.SimpleButton();
            this.tbAmount = new WinControls.WinTextBox(this.components);
            this.tbFromNo = new WinControls.WinTextBox(this.components);
            this.stbBank = new WinControls.WinSelectionTextbox();
            this.dtStartDate = new WinControls.DevExpressControls.DevDateEdit();
            this.dtYearlyOnMonth = new WinControls.DevExpressControls.DevDateEdit();
            this.panelWeekly.SuspendLayout();
            this.panelMonthly.SuspendLayout();
            this.panelYearly.SuspendLayout();
            this.panelGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcRecurringTasks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRecurringTasks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtYearlyOnMonth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtYearlyOnMonth.Properties.CalendarTimeProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // cbKinds
            // 
            this.cbKinds.ChekForItemExists = false;
            this.cbKinds.DisplayMember = "DisplayMember";
            this.cbKinds.FormattingEnabled = true;
            this.cbKinds.ItemsDataSource = null;
            this.cbKinds.Label = "Kind";
            this.cbKinds.LabelArabic = "النوع";
            this.cbKinds.Location = new System.Drawing.Point(60, 60);
            this.cbKinds.Name = "cbKinds";
            this.cbKinds.ShowUnselectedItem = false;
            this.cbKinds.Size = new System.Drawing.Size(130, 21);
            this.cbKinds.TabIndex = 2;
            this.cbKinds.ValueMember = "ValueMember";
            this.cbKinds.SelectedIndexChanged += new System.EventHandler(this.cbKinds_SelectedIndexChanged);
            // 
            // tbEvery
            // 
            this.tbEvery.DecmailRound = 2;
            this.tbEvery.DelayedTextChangedTimeout = 0;
            this.tbEvery.IsDecmailRound = false;
            this.tbEvery.Label = "Every";
            this.tbEvery.LabelArabic = "كرر كل";
            this.tbEvery.Location = new System.Drawing.Point(60, 88);
            this.tbEvery.Name = "tbEvery";
            this.tbEvery.Size = new System.Drawing.Size(130, 20);
            this.tbEvery.TabIndex = 3;
            this.tbEvery.TextChanged += new System.EventHandler(this.tbOccurrenceNumber_TextChanged);
            // 
            // panelWeekly
            // 
            this.panelWeekly.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelWeekly.Controls.Add(this.cbSaturday);
            this.panelWeekly.Controls.Add(this.cbFriday);
            this.panelWeekly.Controls.Add(this.cbWednesday);
            this.panelWeekly.Controls.Add(this.cbSunday);
            this.panelWeekly.Controls.Add(this.cbThursday);
            this.panelWeekly.Controls.Add(this.cbTuesday);
            this.panelWeekly.Controls.Add(this.cbMonday);
            this.panelWeekly.Location = new System.Drawing.Point(0, 114);
            this.panelWeekly.Name = "panelWeekly";
            this.panelWeekly.Size = new System.Drawing.Size(783, 74);
            this.panelWeekly.TabIndex = 5;
            // 
            // cbSaturday
            // 
            this.cbSaturday.AutoSize = true;
            this.cbSaturday.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbSaturday.IsLabelTop = false;
            this.cbSaturday.Label = "Saturday";
            this.cbSaturday.LabelArabic = "السبت";
            this.cbSaturday.Location = new System.Drawing.Point(514, 27);
            this.cbSaturday.Name = "cbSaturday";
            this.cbSaturday.Size = new System.Drawing.Size(15, 14);
            this.cbSaturday.TabIndex = 0;
            this.cbSaturday.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbSaturday.UseVisualStyleBackColor = true;
            // 
            // cbFriday
            // 
            this.cbFriday.AutoSize = true;
            this.cbFriday.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbFriday.IsLabelTop = false;
            this.cbFriday.Label = "Friday";
            this.cbFriday.LabelArabic = "الجمعة";
            this.cbFriday.Location = new System.Drawing.Point(317, 27);
            this.cbFriday.Name = "cbFriday";
            this.cbFriday.Size = new System.Drawing.Size(15, 14);
            this.cbFriday.TabIndex = 0;
            this.cbFriday.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbFriday.UseVisualStyleBackColor = true;
            // 
            // cbWednesday
            // 
            this.cbWednesday.AutoSize = true;
            this.cbWednesday.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbWednesday.IsLabelTop = false;
            this.cbWednesday.Label = "Wednesday";
            this.cbWednesday.LabelArabic = "الاربعاء";
            this.cbWednesday.Location = new System.Drawing.Point(514, 4);
            this.cbWednesday.Name = "cbWednesday";
            this.cbWednesday.Size = new System.Drawing.Size(15, 14);
            this.cbWednesday.TabIndex = 0;
            this.cbWednesday.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbWednesday.UseVisualStyleBackColor = true;
            // 
            // cbSunday
            // 
            this.cbSunday.AutoSize = true;
            this.cbSunday.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbSunday.IsLabelTop = false;
            this.cbSunday.Label = "Sunday";
            this.cbSunday.LabelArabic = "الاحد";
            this.cbSunday.Location = new System.Drawing.Point(82, 50);
            this.cbSunday.Name = "cbSunday";
            this.cbSunday.Size = new System.Drawing.Size(15, 14);
            this.cbSunday.TabIndex = 0;
            this.cbSunday.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbSunday.UseVisualStyleBackColor = true;
            // 
            // cbThursday
            // 
            this.cbThursday.AutoSize = true;
            this.cbThursday.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbThursday.IsLabelTop = false;
            this.cbThursday.Label = "Thursday";
            this.cbThursday.LabelArabic = "الخميس";
            this.cbThursday.Location = new System.Drawing.Point(82, 27);
            this.cbThursday.Name = "cbThursday";
            this.cbThursday.Size = new System.Drawing.Size(15, 14);
            this.cbThursday.TabIndex = 0;
            this.cbThursday.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbThursday.UseVisualStyleBackColor = true;
            // 
            // cbTuesday
            // 
            this.cbTuesday.AutoSize = true;
            this.cbTuesday.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbTuesday.IsLabelTop = false;
            this.cbTuesday.Label = "Tuesday";
            this.cbTuesday.LabelArabic = "الثلاثاء";
            this.cbTuesday.Location = new System.Drawing.Point(317, 4);
            this.cbTuesday.Name = "cbTuesday";
            this.cbTuesday.Size = new System.Drawing.Size(15, 14);
            this.cbTuesday.TabIndex = 0;
            this.cbTuesday.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbTuesday.UseVisualStyleBackColor = true;
            // 
            // cbMonday
            // 
            this.cbMonday.AutoSize = true;
            this.cbMonday.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbMonday.IsLabelTop = false;
            this.cbMonday.Label = "Monday";
            this.cbMonday.LabelArabic = "ألآثنين";
            this.cbMonday.Location = new System.Drawing.Point(82, 4);
            this.cbMonday.Name = "cbMonday";
            this.cbMonday.Size = new System.Drawing.Size(15, 14);
            this.cbMonday.TabIndex = 0;
            this.cbMonday.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbMonday.UseVisualStyleBackColor = true;
            this.cbMonday.CheckedChanged += new System.EventHandler(this.cbMonday_CheckedChanged);
            // 
            // panelMonthly
            // 
            this.panelMonthly.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMonthly.Controls.Add(this.cbMonthlyStartType);
            this.panelMonthly.Controls.Add(this.tbMonthlyOnDay);
            this.panelMonthly.Location = new System.Drawing.Point(0, 194);
            this.panelMonthly.Name = "panelMonthly";
            this.panelMonthly.Size = new System.Drawing.Size(783, 24);
            this.panelMonthly.TabIndex = 5;
            // 
            // cbMonthlyStartType
            // 
            this.cbMonthlyStartType.ChekForItemExists = false;
            this.cbMonthlyStartType.DisplayMember = "DisplayMember";
            this.cbMonthlyStartType.FormattingEnabled = true;
            this.cbMonthlyStartType.ItemsDataSource = null;
            this.cbMonthlyStartType.Label = "Start";
            this.cbMonthlyStartType.LabelArabic = "يبدأ";
            this.cbMonthlyStartType.Location = new System.Drawing.Point(388, 2);
            this.cbMonthlyStartType.Name = "cbMonthlyStartType";
            this.cbMonthlyStartType.ShowUnselectedItem = false;
            this.cbMonthlyStartType.Size = new System.Drawing.Size(121, 21);
            this.cbMonthlyStartType.TabIndex = 2;
            this.cbMonthlyStartType.ValueMember = "ValueMember";
            // 
            // tbMonthlyOnDay
            // 
            this.tbMonthlyOnDay.DecmailRound = 2;
            this.tbMonthlyOnDay.DelayedTextChangedTimeout = 0;
            this.tbMonthlyOnDay.IsDecmailRound = false;
            this.tbMonthlyOnDay.Label = "On Day";
            this.tbMonthlyOnDay.LabelArabic = "يوم";
            this.tbMonthlyOnDay.Location = new System.Drawing.Point(82, 2);
            this.tbMonthlyOnDay.Name = "tbMonthlyOnDay";
            this.tbMonthlyOnDay.Size = new System.Drawing.Size(121, 20);
            this.tbMonthlyOnDay.TabIndex = 0;
            // 
            // panelYearly
            // 
            this.panelYearly.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelYearly.Controls.Add(this.dtYearlyOnMonth);
            this.panelYearly.Location = new System.Drawing.Point(1, 237);
            this.panelYearly.Name = "panelYearly";
            this.panelYearly.Size = new System.Drawing.Size(783, 24);
            this.panelYearly.TabIndex = 5;
            // 
            // tbOccurrenceNumber
            // 
            this.tbOccurrenceNumber.DecmailRound = 2;
            this.tbOccurrenceNumber.DelayedTextChangedTimeout = 0;
            this.tbOccurrenceNumber.IsDecmailRound = false;
            this.tbOccurrenceNumber.Label = "Occurrence No";
            this.tbOccurrenceNumber.LabelArabic = "تكرار";
            this.tbOccurrenceNumber.Location = new System.Drawing.Point(319, 87);
            this.tbOccurrenceNumber.Name = "tbOccurrenceNumber";
            this.tbOccurrenceNumber.Size = new System.Drawing.Size(130, 20);
            this.tbOccurrenceNumber.TabIndex = 3;
            this.tbOccurrenceNumber.TextChanged += new System.EventHandler(this.tbOccurrenceNumber_TextChanged);
            // 
            // panelGrid
            // 
            this.panelGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelGrid.Controls.Add(this.gcRecurringTasks);
            this.panelGrid.Location = new System.Drawing.Point(0, 267);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(783, 335);
            this.panelGrid.TabIndex = 337;
            // 
            // gcRecurringTasks
            // 
            this.gcRecurringTasks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcRecurringTasks.Location = new System.Drawing.Point(0, 0);
            this.gcRecurringTasks.MainView = this.gvRecurringTasks;
            this.gcRecurringTasks.Name = "gcRecurringTasks";
            this.gcRecurringTasks.Size = new System.Drawing.Size(783, 335);
            this.gcRecurringTasks.TabIndex = 0;
            this.gcRecurringTasks.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRecurringTasks});
            // 
            // gvRecurringTasks
            // 
            this.gvRecurringTasks.GridControl = this.gcRecurringTasks;
            this.gvRecurringTasks.Name = "gvRecurringTasks";
            // 
            // btnDeleteRecurringTask
            // 
            this.btnDeleteRecurringTask.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteRecurringTask.ImageOptions.Image")));
            this.btnDeleteRecurringTask.Location = new System.Drawing.Point(2, 1);
            this.btnDeleteRecurringTask.Name = "btnDeleteRecurringTask";
            this.btnDeleteRecurringTask.Size = new System.Drawing.Size(38, 35);
            this.btnDeleteRecurringTask.TabIndex = 354;
            this.btnDeleteRecurringTask.Click += new System.EventHandler(this.btnDeleteRecurringTask_Click);
            // 
            // btnAddRecurringTask
            // 
            this.btnAddRecurringTask.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddRecurringTask.ImageOptions.Image")));
            this.btnAddRecurringTask.Location = new System.Drawing.Point(41, 1);
            this.btnAddRecurringTask.Name = "btnAddRecurringTask";
            this.btnAddRecurringTask.Size = new System.Drawing.Size(38, 35);
            this.btnAddRecurringTask.TabIndex = 355;
            this.btnAddRecurringTask.Click += new System.EventHandler(this.btnAddRecurringTask_Click);
            // 
            // btnCalc
            // 
            this.btnCalc.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCalc.ImageOptions.Image")));
            this.btnCalc.Location = new System.Drawing.Point(82, 1);
            this.btnCalc.Name = "btnCalc";
            this.btnCalc.Size = new System.Drawing.Size(38, 35);
            this.btnCalc.TabIndex = 355;
            this.btnCalc.Click += new System.EventHandler(this.tbOccurrenceNumber_TextChanged);
            // 
            // tbAmount
            // 
            this.tbAmount.DecmailRound = 2;
            this.tbAmount.DelayedTextChangedTimeout = 0;
            this.tbAmount.IsDecmailRound = false;
            this.tbAmount.Label = "Amount";
            this.tbAmount.LabelArabic = "المبلغ";
            this.tbAmount.Location = new System.Drawing.Point(573, 58);
            this.tbAmount.Name = "tbAmount";
            this.tbAmount.Size = new System.Drawing.Size(121, 20);
            this.tbAmount.TabIndex = 3;
            this.tbAmount.TextChanged += new System.EventHandler(this.tbOccurrenceNumber_TextChanged);
            // 
            // tbFromNo
            // 
            this.tbFromNo.DecmailRound = 2;
            this.tbFromNo.DelayedTextChangedTimeout = 0;
            this.tbFromNo.IsDecmailRound = false;
            this.tbFromNo.Label = "From No";
            this.tbFromNo.LabelArabic = "من رقم";
            this.tbFromNo.Location = new System.Drawing.Point(573, 85);
            this.tbFromNo.Name = "tbFromNo";
            this.tbFromNo.Size = new System.Drawing.Size(121, 20);
            this.tbFromNo.TabIndex = 3;
            this.tbFromNo.TextChanged += new System.EventHandler(this.tbOccurrenceNumber_TextChanged);
            // 
            // stbBank
            // 
            this.stbBank.DecmailRound = 2;
            this.stbBank.DelayedTextChangedTimeout = 1321730048;
            this.stbBank.IsDecmailRound = false;
            this.stbBank.Label = "Bank";
            this.stbBank.LabelArabic = "البنك";
            this.stbBank.Location = new System.Drawing.Point(573, 32);
            this.stbBank.Name = "stbBank";
            this.stbBank.Size = new System.Drawing.Size(121, 20);
            this.stbBank.TabIndex = 363;
            this.stbBank.SelectClick += new System.EventHandler(this.stbBank_SelectClick);
            // 
            // dtStartDate
            // 
            this.dtStartDate.DateTypes = WinControls.DevExpressControls.DateTypes.Date;
            this.dtStartDate.EditValue = null;
            this.dtStartDate.Label = "Start on";
            this.dtStartDate.LabelArabic = "إبدأ من";
            this.dtStartDate.Location = new System.Drawing.Point(319, 60);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtStartDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtStartDate.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.dtStartDate.Size = new System.Drawing.Size(130, 20);
            this.dtStartDate.TabIndex = 372;
            // 
            // dtYearlyOnMonth
            // 
            this.dtYearlyOnMonth.DateTypes = WinControls.DevExpressControls.DateTypes.Date;
            this.dtYearlyOnMonth.EditValue = null;
            this.dtYearlyOnMonth.Label = "On Date";
            this.dtYearlyOnMonth.LabelArabic = "بتاريخ";
            this.dtYearlyOnMonth.Location = new System.Drawing.Point(81, 3);
            this.dtYearlyOnMonth.Name = "dtYearlyOnMonth";
            this.dtYearlyOnMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtYearlyOnMonth.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtYearlyOnMonth.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.dtYearlyOnMonth.Size = new System.Drawing.Size(121, 20);
            this.dtYearlyOnMonth.TabIndex = 4;
            // 
            // frmScheduleRecurring
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(783, 605);
            this.Controls.Add(this.dtStartDate);
            this.Controls.Add(this.stbBank);
            this.Controls.Add(this.btnDeleteRecurringTask);
            this.Controls.Add(this.btnCalc);
            this.Controls.Add(this.btnAddRecurringTask);
            this.Controls.Add(this.panelGrid);
            this.Controls.Add(this.panelYearly);
            this.Controls.Add(this.panelMonthly);
            this.Controls.Add(this.panelWeekly);
            this.Controls.Add(this.tbFromNo);
            this.Controls.Add(this.tbOccurrenceNumber);
            this.Controls.Add(this.tbAmount);
            this.Controls.Add(this.tbEvery);
            this.Controls.Add(this.cbKinds);
            this.Name = "frmScheduleRecurring";
            this.Text = "Schedule Recurring";
            this.Load += new System.EventHandler(this.frmScheduleRecurring_Load);
            this.panelWeekly.ResumeLayout(false);
            this.panelWeekly.PerformLayout();
            this.panelMonthly.ResumeLayout(false);
            this.panelMonthly.PerformLayout();
            this.panelYearly.ResumeLayout(false);
            this.panelGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcRecurringTasks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRecurringTasks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtYearlyOnMonth.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtYearlyOnMonth.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private WinControls.WinComboBox cbKinds;
        private WinControls.WinTextBox tbEvery;
        private System.Windows.Forms.Panel panelWeekly;
        private System.Windows.Forms.Panel panelMonthly;
        private System.Windows.Forms.Panel panelYearly;
        private WinControls.WinTextBox tbOccurrenceNumber;
        private WinControls.WinCheckBox cbMonday;
        private WinControls.WinCheckBox cbSaturday;
        private WinControls.WinCheckBox cbFriday;
        private WinControls.WinCheckBox cbWednesday;
        private WinControls.WinCheckBox cbSunday;
        private WinControls.WinCheckBox cbThursday;
        private WinControls.WinCheckBox cbTuesday;
        private WinControls.WinTextBox tbMonthlyOnDay;
        private WinControls.WinComboBox cbMonthlyStartType;
        private System.Windows.Forms.Panel panelGrid;
        private DevExpress.XtraGrid.GridControl gcRecurringTasks;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRecurringTasks;
        private DevExpress.XtraEditors.SimpleButton btnDeleteRecurringTask;
        private DevExpress.XtraEditors.SimpleButton btnAddRecurringTask;
        private DevExpress.XtraEditors.SimpleButton btnCalc;
        private WinControls.WinTextBox tbAmount;
        private WinControls.WinTextBox tbFromNo;
        private WinControls.WinSelectionTextbox stbBank;
        private WinControls.DevExpressControls.DevDateEdit dtStartDate;
        private WinControls.DevExpressControls.DevDateEdit dtYearlyOnMonth;
    }
}
