namespace Settings.Reminder
{
    partial class ucReminderItem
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucReminderItem));
            this.cbTriggerKind = new WinControls.WinComboBox();
            this.cbEmailReminder = new WinControls.WinCheckBox();
            this.cbSMSReminder = new WinControls.WinCheckBox();
            this.cbInternallyReminder = new WinControls.WinCheckBox();
            this.tbRepetition = new WinControls.WinTextBox(this.components);
            this.tsReminderItem = new WinControls.WinToolStripItm(this.components);
            this.gcReminderRecurring = new DevExpress.XtraGrid.GridControl();
            this.gvReminderRecurring = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cbIsActive = new WinControls.WinCheckBox();
            this.cbEntityType = new WinControls.WinComboBox();
            this.cbEntityKind = new WinControls.WinComboBox();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.RecurringTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.ReceiversTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.gcReceivers = new DevExpress.XtraGrid.GridControl();
            this.gvReceivers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnDeleteReceivers = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddReceivers = new DevExpress.XtraEditors.SimpleButton();
            this.cbSendToCustomerSupplier = new WinControls.WinCheckBox();
            this.cbSendToEmployee = new WinControls.WinCheckBox();
            this.cbReoccurringKind = new WinControls.WinComboBox();
            this.stbEntityName = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gcReminderRecurring)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReminderRecurring)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.RecurringTabPage.SuspendLayout();
            this.ReceiversTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcReceivers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReceivers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbEntityName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cbTriggerKind
            // 
            this.cbTriggerKind.ChekForItemExists = false;
            this.cbTriggerKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTriggerKind.FormattingEnabled = true;
            this.cbTriggerKind.ItemsDataSource = null;
            this.cbTriggerKind.Label = "Trigger";
            this.cbTriggerKind.LabelArabic = "الحدث";
            this.cbTriggerKind.Location = new System.Drawing.Point(123, 77);
            this.cbTriggerKind.Name = "cbTriggerKind";
            this.cbTriggerKind.ShowUnselectedItem = false;
            this.cbTriggerKind.Size = new System.Drawing.Size(179, 21);
            this.cbTriggerKind.TabIndex = 9;
            this.cbTriggerKind.SelectedValueChanged += new System.EventHandler(this.cbTriggerKind_SelectedValueChanged);
            // 
            // cbEmailReminder
            // 
            this.cbEmailReminder.AutoSize = true;
            this.cbEmailReminder.FromValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbEmailReminder.IsLabelTop = false;
            this.cbEmailReminder.Label = "Email";
            this.cbEmailReminder.LabelArabic = "بريد إلكتروني";
            this.cbEmailReminder.Location = new System.Drawing.Point(123, 158);
            this.cbEmailReminder.Name = "cbEmailReminder";
            this.cbEmailReminder.Size = new System.Drawing.Size(15, 14);
            this.cbEmailReminder.TabIndex = 5;
            this.cbEmailReminder.ToValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbEmailReminder.UseVisualStyleBackColor = true;
            // 
            // cbSMSReminder
            // 
            this.cbSMSReminder.AutoSize = true;
            this.cbSMSReminder.FromValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbSMSReminder.IsLabelTop = false;
            this.cbSMSReminder.Label = "SMS";
            this.cbSMSReminder.LabelArabic = "رسائل نصية";
            this.cbSMSReminder.Location = new System.Drawing.Point(123, 138);
            this.cbSMSReminder.Name = "cbSMSReminder";
            this.cbSMSReminder.Size = new System.Drawing.Size(15, 14);
            this.cbSMSReminder.TabIndex = 5;
            this.cbSMSReminder.ToValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbSMSReminder.UseVisualStyleBackColor = true;
            // 
            // cbInternallyReminder
            // 
            this.cbInternallyReminder.AutoSize = true;
            this.cbInternallyReminder.FromValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbInternallyReminder.IsLabelTop = false;
            this.cbInternallyReminder.Label = "Internally";
            this.cbInternallyReminder.LabelArabic = "داخليا";
            this.cbInternallyReminder.Location = new System.Drawing.Point(416, 158);
            this.cbInternallyReminder.Name = "cbInternallyReminder";
            this.cbInternallyReminder.Size = new System.Drawing.Size(15, 14);
            this.cbInternallyReminder.TabIndex = 5;
            this.cbInternallyReminder.ToValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbInternallyReminder.UseVisualStyleBackColor = true;
            // 
            // tbRepetition
            // 
            this.tbRepetition.DecmailRound = 2;
            this.tbRepetition.DelayedTextChangedTimeout = 0;
            this.tbRepetition.IsDecmailRound = false;
            this.tbRepetition.Label = "Repetition";
            this.tbRepetition.LabelArabic = "تكرار";
            this.tbRepetition.Location = new System.Drawing.Point(416, 50);
            this.tbRepetition.Name = "tbRepetition";
            this.tbRepetition.Size = new System.Drawing.Size(179, 20);
            this.tbRepetition.TabIndex = 1;
            this.tbRepetition.TextChanged += new System.EventHandler(this.tbRepetition_TextChanged);
            // 
            // tsReminderItem
            // 
            this.tsReminderItem.Location = new System.Drawing.Point(0, 0);
            this.tsReminderItem.Name = "tsReminderItem";
            this.tsReminderItem.Size = new System.Drawing.Size(737, 38);
            this.tsReminderItem.TabIndex = 0;
            this.tsReminderItem.tb_KeyDown = null;
            this.tsReminderItem.Text = "winToolStripItm1";
            this.tsReminderItem.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsReminderItem_ItemClicked);
            // 
            // gcReminderRecurring
            // 
            this.gcReminderRecurring.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcReminderRecurring.Location = new System.Drawing.Point(0, 0);
            this.gcReminderRecurring.MainView = this.gvReminderRecurring;
            this.gcReminderRecurring.Name = "gcReminderRecurring";
            this.gcReminderRecurring.Size = new System.Drawing.Size(731, 255);
            this.gcReminderRecurring.TabIndex = 11;
            this.gcReminderRecurring.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvReminderRecurring});
            // 
            // gvReminderRecurring
            // 
            this.gvReminderRecurring.GridControl = this.gcReminderRecurring;
            this.gvReminderRecurring.Name = "gvReminderRecurring";
            // 
            // cbIsActive
            // 
            this.cbIsActive.AutoSize = true;
            this.cbIsActive.FromValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbIsActive.IsLabelTop = false;
            this.cbIsActive.Label = "Is Active";
            this.cbIsActive.LabelArabic = "فعال";
            this.cbIsActive.Location = new System.Drawing.Point(416, 131);
            this.cbIsActive.Name = "cbIsActive";
            this.cbIsActive.Size = new System.Drawing.Size(15, 14);
            this.cbIsActive.TabIndex = 5;
            this.cbIsActive.ToValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbIsActive.UseVisualStyleBackColor = true;
            // 
            // cbEntityType
            // 
            this.cbEntityType.ChekForItemExists = false;
            this.cbEntityType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEntityType.FormattingEnabled = true;
            this.cbEntityType.ItemsDataSource = null;
            this.cbEntityType.Label = "Type";
            this.cbEntityType.LabelArabic = "صنف";
            this.cbEntityType.Location = new System.Drawing.Point(416, 77);
            this.cbEntityType.Name = "cbEntityType";
            this.cbEntityType.ShowUnselectedItem = false;
            this.cbEntityType.Size = new System.Drawing.Size(179, 21);
            this.cbEntityType.TabIndex = 9;
            // 
            // cbEntityKind
            // 
            this.cbEntityKind.ChekForItemExists = false;
            this.cbEntityKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEntityKind.FormattingEnabled = true;
            this.cbEntityKind.ItemsDataSource = null;
            this.cbEntityKind.Label = "Entity Kind";
            this.cbEntityKind.LabelArabic = "نوع";
            this.cbEntityKind.Location = new System.Drawing.Point(123, 104);
            this.cbEntityKind.Name = "cbEntityKind";
            this.cbEntityKind.ShowUnselectedItem = false;
            this.cbEntityKind.Size = new System.Drawing.Size(179, 21);
            this.cbEntityKind.TabIndex = 9;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Location = new System.Drawing.Point(3, 202);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.RecurringTabPage;
            this.xtraTabControl1.Size = new System.Drawing.Size(733, 283);
            this.xtraTabControl1.TabIndex = 21;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.RecurringTabPage,
            this.ReceiversTabPage});
            // 
            // RecurringTabPage
            // 
            this.RecurringTabPage.Controls.Add(this.gcReminderRecurring);
            this.RecurringTabPage.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RecurringTabPage.ImageOptions.Image")));
            this.RecurringTabPage.Name = "RecurringTabPage";
            this.RecurringTabPage.Size = new System.Drawing.Size(731, 255);
            this.RecurringTabPage.Text = "Recurring";
            // 
            // ReceiversTabPage
            // 
            this.ReceiversTabPage.Controls.Add(this.gcReceivers);
            this.ReceiversTabPage.Controls.Add(this.btnDeleteReceivers);
            this.ReceiversTabPage.Controls.Add(this.btnAddReceivers);
            this.ReceiversTabPage.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ReceiversTabPage.ImageOptions.Image")));
            this.ReceiversTabPage.Name = "ReceiversTabPage";
            this.ReceiversTabPage.Size = new System.Drawing.Size(731, 255);
            this.ReceiversTabPage.Text = "Receivers";
            // 
            // gcReceivers
            // 
            this.gcReceivers.Location = new System.Drawing.Point(9, 42);
            this.gcReceivers.MainView = this.gvReceivers;
            this.gcReceivers.Name = "gcReceivers";
            this.gcReceivers.Size = new System.Drawing.Size(712, 205);
            this.gcReceivers.TabIndex = 1;
            this.gcReceivers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvReceivers});
            // 
            // gvReceivers
            // 
            this.gvReceivers.GridControl = this.gcReceivers;
            this.gvReceivers.Name = "gvReceivers";
            // 
            // btnDeleteReceivers
            // 
            this.btnDeleteReceivers.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDeleteReceivers.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteReceivers.ImageOptions.Image")));
            this.btnDeleteReceivers.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnDeleteReceivers.Location = new System.Drawing.Point(45, 3);
            this.btnDeleteReceivers.Name = "btnDeleteReceivers";
            this.btnDeleteReceivers.Size = new System.Drawing.Size(30, 31);
            this.btnDeleteReceivers.TabIndex = 0;
            this.btnDeleteReceivers.Click += new System.EventHandler(this.btnDeleteReceivers_Click);
            // 
            // btnAddReceivers
            // 
            this.btnAddReceivers.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAddReceivers.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddReceivers.ImageOptions.Image")));
            this.btnAddReceivers.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAddReceivers.Location = new System.Drawing.Point(9, 4);
            this.btnAddReceivers.Name = "btnAddReceivers";
            this.btnAddReceivers.Size = new System.Drawing.Size(30, 31);
            this.btnAddReceivers.TabIndex = 0;
            this.btnAddReceivers.Click += new System.EventHandler(this.btnAddReceivers_Click);
            // 
            // cbSendToCustomerSupplier
            // 
            this.cbSendToCustomerSupplier.AutoSize = true;
            this.cbSendToCustomerSupplier.FromValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbSendToCustomerSupplier.IsLabelTop = false;
            this.cbSendToCustomerSupplier.Label = "Send To Client";
            this.cbSendToCustomerSupplier.LabelArabic = "أرسل لعميل";
            this.cbSendToCustomerSupplier.Location = new System.Drawing.Point(416, 178);
            this.cbSendToCustomerSupplier.Name = "cbSendToCustomerSupplier";
            this.cbSendToCustomerSupplier.Size = new System.Drawing.Size(15, 14);
            this.cbSendToCustomerSupplier.TabIndex = 5;
            this.cbSendToCustomerSupplier.ToValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbSendToCustomerSupplier.UseVisualStyleBackColor = true;
            // 
            // cbSendToEmployee
            // 
            this.cbSendToEmployee.AutoSize = true;
            this.cbSendToEmployee.FromValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbSendToEmployee.IsLabelTop = false;
            this.cbSendToEmployee.Label = "Send To Employee";
            this.cbSendToEmployee.LabelArabic = "ارسل لموظف";
            this.cbSendToEmployee.Location = new System.Drawing.Point(123, 178);
            this.cbSendToEmployee.Name = "cbSendToEmployee";
            this.cbSendToEmployee.Size = new System.Drawing.Size(15, 14);
            this.cbSendToEmployee.TabIndex = 5;
            this.cbSendToEmployee.ToValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbSendToEmployee.UseVisualStyleBackColor = true;
            // 
            // cbReoccurringKind
            // 
            this.cbReoccurringKind.ChekForItemExists = false;
            this.cbReoccurringKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReoccurringKind.FormattingEnabled = true;
            this.cbReoccurringKind.ItemsDataSource = null;
            this.cbReoccurringKind.Label = "Reoccurring";
            this.cbReoccurringKind.LabelArabic = "تكرار";
            this.cbReoccurringKind.Location = new System.Drawing.Point(416, 104);
            this.cbReoccurringKind.Name = "cbReoccurringKind";
            this.cbReoccurringKind.ShowUnselectedItem = false;
            this.cbReoccurringKind.Size = new System.Drawing.Size(179, 21);
            this.cbReoccurringKind.TabIndex = 9;
            // 
            // stbEntityName
            // 
            this.stbEntityName.Label = "Entity";
            this.stbEntityName.LabelArabic = "تذكير على";
            this.stbEntityName.Location = new System.Drawing.Point(123, 50);
            this.stbEntityName.Name = "stbEntityName";
            this.stbEntityName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbEntityName.Size = new System.Drawing.Size(179, 20);
            this.stbEntityName.TabIndex = 35;
            this.stbEntityName.SelectClick += new System.EventHandler(this.stbEntityName_SelectClick);
            // 
            // ucReminderItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(737, 487);
            this.Controls.Add(this.stbEntityName);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.cbEntityKind);
            this.Controls.Add(this.cbReoccurringKind);
            this.Controls.Add(this.cbEntityType);
            this.Controls.Add(this.cbTriggerKind);
            this.Controls.Add(this.cbSendToCustomerSupplier);
            this.Controls.Add(this.cbSendToEmployee);
            this.Controls.Add(this.cbEmailReminder);
            this.Controls.Add(this.cbIsActive);
            this.Controls.Add(this.cbSMSReminder);
            this.Controls.Add(this.cbInternallyReminder);
            this.Controls.Add(this.tbRepetition);
            this.Controls.Add(this.tsReminderItem);
            this.Name = "ucReminderItem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.ucReminderItem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcReminderRecurring)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReminderRecurring)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.RecurringTabPage.ResumeLayout(false);
            this.ReceiversTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcReceivers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReceivers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbEntityName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WinControls.WinToolStripItm tsReminderItem;
        private WinControls.WinTextBox tbRepetition;
        private WinControls.WinCheckBox cbInternallyReminder;
        private WinControls.WinCheckBox cbEmailReminder;
        private WinControls.WinCheckBox cbSMSReminder;
        private WinControls.WinComboBox cbTriggerKind;
        private DevExpress.XtraGrid.GridControl gcReminderRecurring;
        private DevExpress.XtraGrid.Views.Grid.GridView gvReminderRecurring;
        private WinControls.WinCheckBox cbIsActive;
        private WinControls.WinComboBox cbEntityType;
        private WinControls.WinComboBox cbEntityKind;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage RecurringTabPage;
        private DevExpress.XtraTab.XtraTabPage ReceiversTabPage;
        private DevExpress.XtraGrid.GridControl gcReceivers;
        private DevExpress.XtraGrid.Views.Grid.GridView gvReceivers;
        private DevExpress.XtraEditors.SimpleButton btnDeleteReceivers;
        private DevExpress.XtraEditors.SimpleButton btnAddReceivers;
        private WinControls.WinCheckBox cbSendToCustomerSupplier;
        private WinControls.WinCheckBox cbSendToEmployee;
        private WinControls.WinComboBox cbReoccurringKind;
        private WinControls.WinButtonEdit stbEntityName;
    }
}
