namespace Settings.Accounting
{
    partial class ucCustomerSupplier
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
            this.cbAccountForeachCustomer = new WinControls.WinCheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.cbAccountForeachSupplier = new WinControls.WinCheckBox();
            this.cbCustomerAutoCreditLimit = new WinControls.WinCheckBox();
            this.cbCreditLimitStopTransaction = new WinControls.WinCheckBox();
            this.cbShowParent = new WinControls.WinCheckBox();
            this.cbIsCellPhoneMandatory = new WinControls.WinCheckBox();
            this.cbIsCellPhoneUnique = new WinControls.WinCheckBox();
            this.tbnCustomerShowLimit = new WinControls.WinNumeric(this.components);
            this.tbnSupplierShowLimit = new WinControls.WinNumeric(this.components);
            this.groupAutoCredit = new DevExpress.XtraEditors.GroupControl();
            this.cbSupplierAutoCreditLimit = new WinControls.WinCheckBox();
            this.tbSupplierAutoCreditLimitAmount = new WinControls.WinNumeric(this.components);
            this.tbCustomerAutoCreditLimitAmount = new WinControls.WinNumeric(this.components);
            this.cbCreditLimitShowMessage = new WinControls.WinCheckBox();
            this.gTeacher = new DevExpress.XtraEditors.GroupControl();
            this.cbAggregationEntryVouchers = new WinControls.WinCheckBox();
            this.cbAggregationAccounts = new WinControls.WinCheckBox();
            this.CbGroupByDate = new WinControls.WinCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.tbnCustomerShowLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnSupplierShowLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupAutoCredit)).BeginInit();
            this.groupAutoCredit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSupplierAutoCreditLimitAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCustomerAutoCreditLimitAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gTeacher)).BeginInit();
            this.gTeacher.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbAccountForeachCustomer
            // 
            this.cbAccountForeachCustomer.AutoSize = true;
            this.cbAccountForeachCustomer.FromValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbAccountForeachCustomer.IsLabelTop = false;
            this.cbAccountForeachCustomer.Label = "Account Foreach Customer";
            this.cbAccountForeachCustomer.LabelArabic = "حساب لكل زبون";
            this.cbAccountForeachCustomer.Location = new System.Drawing.Point(165, 50);
            this.cbAccountForeachCustomer.Name = "cbAccountForeachCustomer";
            this.cbAccountForeachCustomer.Size = new System.Drawing.Size(15, 14);
            this.cbAccountForeachCustomer.TabIndex = 19;
            this.cbAccountForeachCustomer.ToValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbAccountForeachCustomer.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackgroundImage = global::Settings.Properties.Resources.Save_32x32;
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSave.Location = new System.Drawing.Point(489, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(38, 34);
            this.btnSave.TabIndex = 20;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cbAccountForeachSupplier
            // 
            this.cbAccountForeachSupplier.AutoSize = true;
            this.cbAccountForeachSupplier.FromValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbAccountForeachSupplier.IsLabelTop = false;
            this.cbAccountForeachSupplier.Label = "Account Foreach Supplier";
            this.cbAccountForeachSupplier.LabelArabic = "حساب لكل مورد";
            this.cbAccountForeachSupplier.Location = new System.Drawing.Point(165, 70);
            this.cbAccountForeachSupplier.Name = "cbAccountForeachSupplier";
            this.cbAccountForeachSupplier.Size = new System.Drawing.Size(15, 14);
            this.cbAccountForeachSupplier.TabIndex = 19;
            this.cbAccountForeachSupplier.ToValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbAccountForeachSupplier.UseVisualStyleBackColor = true;
            // 
            // cbCustomerAutoCreditLimit
            // 
            this.cbCustomerAutoCreditLimit.AutoSize = true;
            this.cbCustomerAutoCreditLimit.FromValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbCustomerAutoCreditLimit.IsLabelTop = false;
            this.cbCustomerAutoCreditLimit.Label = "Customer Auto Credit";
            this.cbCustomerAutoCreditLimit.LabelArabic = "ائتمان العميل تلقائيًا";
            this.cbCustomerAutoCreditLimit.Location = new System.Drawing.Point(162, 26);
            this.cbCustomerAutoCreditLimit.Name = "cbCustomerAutoCreditLimit";
            this.cbCustomerAutoCreditLimit.Size = new System.Drawing.Size(15, 14);
            this.cbCustomerAutoCreditLimit.TabIndex = 19;
            this.cbCustomerAutoCreditLimit.ToValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbCustomerAutoCreditLimit.UseVisualStyleBackColor = true;
            // 
            // cbCreditLimitStopTransaction
            // 
            this.cbCreditLimitStopTransaction.AutoSize = true;
            this.cbCreditLimitStopTransaction.FromValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbCreditLimitStopTransaction.IsLabelTop = false;
            this.cbCreditLimitStopTransaction.Label = "Credit Limit No Transaction";
            this.cbCreditLimitStopTransaction.LabelArabic = "إيقاف الحركات";
            this.cbCreditLimitStopTransaction.Location = new System.Drawing.Point(165, 110);
            this.cbCreditLimitStopTransaction.Name = "cbCreditLimitStopTransaction";
            this.cbCreditLimitStopTransaction.Size = new System.Drawing.Size(15, 14);
            this.cbCreditLimitStopTransaction.TabIndex = 19;
            this.cbCreditLimitStopTransaction.ToValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbCreditLimitStopTransaction.UseVisualStyleBackColor = true;
            this.cbCreditLimitStopTransaction.CheckedChanged += new System.EventHandler(this.cbCreditLimitStopTransaction_CheckedChanged);
            // 
            // cbShowParent
            // 
            this.cbShowParent.AutoSize = true;
            this.cbShowParent.FromValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbShowParent.IsLabelTop = false;
            this.cbShowParent.Label = "Show Parents";
            this.cbShowParent.LabelArabic = "إظهار الاصل";
            this.cbShowParent.Location = new System.Drawing.Point(317, 50);
            this.cbShowParent.Name = "cbShowParent";
            this.cbShowParent.Size = new System.Drawing.Size(15, 14);
            this.cbShowParent.TabIndex = 19;
            this.cbShowParent.ToValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbShowParent.UseVisualStyleBackColor = true;
            // 
            // cbIsCellPhoneMandatory
            // 
            this.cbIsCellPhoneMandatory.AutoSize = true;
            this.cbIsCellPhoneMandatory.FromValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbIsCellPhoneMandatory.IsLabelTop = false;
            this.cbIsCellPhoneMandatory.Label = "Cell Ph.Mandatory";
            this.cbIsCellPhoneMandatory.LabelArabic = "المحمول إلزامي";
            this.cbIsCellPhoneMandatory.Location = new System.Drawing.Point(317, 70);
            this.cbIsCellPhoneMandatory.Name = "cbIsCellPhoneMandatory";
            this.cbIsCellPhoneMandatory.Size = new System.Drawing.Size(15, 14);
            this.cbIsCellPhoneMandatory.TabIndex = 19;
            this.cbIsCellPhoneMandatory.ToValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbIsCellPhoneMandatory.UseVisualStyleBackColor = true;
            // 
            // cbIsCellPhoneUnique
            // 
            this.cbIsCellPhoneUnique.AutoSize = true;
            this.cbIsCellPhoneUnique.FromValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbIsCellPhoneUnique.IsLabelTop = false;
            this.cbIsCellPhoneUnique.Label = "Cell Ph.Unique";
            this.cbIsCellPhoneUnique.LabelArabic = "عدم تكرار المحمول";
            this.cbIsCellPhoneUnique.Location = new System.Drawing.Point(317, 90);
            this.cbIsCellPhoneUnique.Name = "cbIsCellPhoneUnique";
            this.cbIsCellPhoneUnique.Size = new System.Drawing.Size(15, 14);
            this.cbIsCellPhoneUnique.TabIndex = 19;
            this.cbIsCellPhoneUnique.ToValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbIsCellPhoneUnique.UseVisualStyleBackColor = true;
            // 
            // tbnCustomerShowLimit
            // 
            this.tbnCustomerShowLimit.Label = "Customer ShowLimit";
            this.tbnCustomerShowLimit.LabelArabic = "حد عرض العملاء";
            this.tbnCustomerShowLimit.Location = new System.Drawing.Point(165, 130);
            this.tbnCustomerShowLimit.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.tbnCustomerShowLimit.Name = "tbnCustomerShowLimit";
            this.tbnCustomerShowLimit.Size = new System.Drawing.Size(52, 20);
            this.tbnCustomerShowLimit.TabIndex = 28;
            // 
            // tbnSupplierShowLimit
            // 
            this.tbnSupplierShowLimit.Label = "Supplier ShowLimit";
            this.tbnSupplierShowLimit.LabelArabic = "حد عرض الموردين";
            this.tbnSupplierShowLimit.Location = new System.Drawing.Point(317, 130);
            this.tbnSupplierShowLimit.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.tbnSupplierShowLimit.Name = "tbnSupplierShowLimit";
            this.tbnSupplierShowLimit.Size = new System.Drawing.Size(61, 20);
            this.tbnSupplierShowLimit.TabIndex = 28;
            // 
            // groupAutoCredit
            // 
            this.groupAutoCredit.Controls.Add(this.cbSupplierAutoCreditLimit);
            this.groupAutoCredit.Controls.Add(this.cbCustomerAutoCreditLimit);
            this.groupAutoCredit.Controls.Add(this.tbSupplierAutoCreditLimitAmount);
            this.groupAutoCredit.Controls.Add(this.tbCustomerAutoCreditLimitAmount);
            this.groupAutoCredit.Location = new System.Drawing.Point(3, 155);
            this.groupAutoCredit.Name = "groupAutoCredit";
            this.groupAutoCredit.Size = new System.Drawing.Size(524, 100);
            this.groupAutoCredit.TabIndex = 38;
            this.groupAutoCredit.Text = "Auto Credit";
            // 
            // cbSupplierAutoCreditLimit
            // 
            this.cbSupplierAutoCreditLimit.AutoSize = true;
            this.cbSupplierAutoCreditLimit.FromValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbSupplierAutoCreditLimit.IsLabelTop = false;
            this.cbSupplierAutoCreditLimit.Label = "Supplier Auto Credit";
            this.cbSupplierAutoCreditLimit.LabelArabic = "ائتمان المورد تلقائيًا";
            this.cbSupplierAutoCreditLimit.Location = new System.Drawing.Point(162, 53);
            this.cbSupplierAutoCreditLimit.Name = "cbSupplierAutoCreditLimit";
            this.cbSupplierAutoCreditLimit.Size = new System.Drawing.Size(15, 14);
            this.cbSupplierAutoCreditLimit.TabIndex = 19;
            this.cbSupplierAutoCreditLimit.ToValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbSupplierAutoCreditLimit.UseVisualStyleBackColor = true;
            // 
            // tbSupplierAutoCreditLimitAmount
            // 
            this.tbSupplierAutoCreditLimitAmount.Label = "Supplier credit Limit";
            this.tbSupplierAutoCreditLimitAmount.LabelArabic = "حد ائتمان المورد";
            this.tbSupplierAutoCreditLimitAmount.Location = new System.Drawing.Point(314, 53);
            this.tbSupplierAutoCreditLimitAmount.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.tbSupplierAutoCreditLimitAmount.Name = "tbSupplierAutoCreditLimitAmount";
            this.tbSupplierAutoCreditLimitAmount.Size = new System.Drawing.Size(52, 21);
            this.tbSupplierAutoCreditLimitAmount.TabIndex = 28;
            // 
            // tbCustomerAutoCreditLimitAmount
            // 
            this.tbCustomerAutoCreditLimitAmount.Label = "Customer credit Limit";
            this.tbCustomerAutoCreditLimitAmount.LabelArabic = "حد ائتمان العميل";
            this.tbCustomerAutoCreditLimitAmount.Location = new System.Drawing.Point(314, 26);
            this.tbCustomerAutoCreditLimitAmount.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.tbCustomerAutoCreditLimitAmount.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.tbCustomerAutoCreditLimitAmount.Name = "tbCustomerAutoCreditLimitAmount";
            this.tbCustomerAutoCreditLimitAmount.Size = new System.Drawing.Size(52, 21);
            this.tbCustomerAutoCreditLimitAmount.TabIndex = 28;
            this.tbCustomerAutoCreditLimitAmount.Value = new decimal(new int[] { 1, 0, 0, -2147483648 });
            // 
            // cbCreditLimitShowMessage
            // 
            this.cbCreditLimitShowMessage.AutoSize = true;
            this.cbCreditLimitShowMessage.FromValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbCreditLimitShowMessage.IsLabelTop = false;
            this.cbCreditLimitShowMessage.Label = "Credit Limit Message";
            this.cbCreditLimitShowMessage.LabelArabic = "رسالة حد الأتمان";
            this.cbCreditLimitShowMessage.Location = new System.Drawing.Point(165, 90);
            this.cbCreditLimitShowMessage.Name = "cbCreditLimitShowMessage";
            this.cbCreditLimitShowMessage.Size = new System.Drawing.Size(15, 14);
            this.cbCreditLimitShowMessage.TabIndex = 19;
            this.cbCreditLimitShowMessage.ToValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbCreditLimitShowMessage.UseVisualStyleBackColor = true;
            this.cbCreditLimitShowMessage.CheckedChanged += new System.EventHandler(this.cbCreditLimitShowMessage_CheckedChanged);
            // 
            // gTeacher
            // 
            this.gTeacher.Controls.Add(this.cbAggregationEntryVouchers);
            this.gTeacher.Controls.Add(this.cbAggregationAccounts);
            this.gTeacher.Controls.Add(this.CbGroupByDate);
            this.gTeacher.Location = new System.Drawing.Point(3, 261);
            this.gTeacher.Name = "gTeacher";
            this.gTeacher.Size = new System.Drawing.Size(524, 100);
            this.gTeacher.TabIndex = 38;
            this.gTeacher.Text = "Ledger";
            // 
            // cbAggregationEntryVouchers
            // 
            this.cbAggregationEntryVouchers.AutoSize = true;
            this.cbAggregationEntryVouchers.FromValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbAggregationEntryVouchers.IsLabelTop = false;
            this.cbAggregationEntryVouchers.Label = "Aggreg. JV";
            this.cbAggregationEntryVouchers.LabelArabic = "تجميع سندات القيد";
            this.cbAggregationEntryVouchers.Location = new System.Drawing.Point(323, 63);
            this.cbAggregationEntryVouchers.Name = "cbAggregationEntryVouchers";
            this.cbAggregationEntryVouchers.Size = new System.Drawing.Size(15, 14);
            this.cbAggregationEntryVouchers.TabIndex = 34;
            this.cbAggregationEntryVouchers.ToValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbAggregationEntryVouchers.UseVisualStyleBackColor = true;
            // 
            // cbAggregationAccounts
            // 
            this.cbAggregationAccounts.AutoSize = true;
            this.cbAggregationAccounts.FromValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbAggregationAccounts.IsLabelTop = false;
            this.cbAggregationAccounts.Label = "Aggreg. Acc";
            this.cbAggregationAccounts.LabelArabic = "تجميع الحسابات";
            this.cbAggregationAccounts.Location = new System.Drawing.Point(323, 43);
            this.cbAggregationAccounts.Name = "cbAggregationAccounts";
            this.cbAggregationAccounts.Size = new System.Drawing.Size(15, 14);
            this.cbAggregationAccounts.TabIndex = 35;
            this.cbAggregationAccounts.ToValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbAggregationAccounts.UseVisualStyleBackColor = true;
            // 
            // CbGroupByDate
            // 
            this.CbGroupByDate.AutoSize = true;
            this.CbGroupByDate.FromValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.CbGroupByDate.IsLabelTop = false;
            this.CbGroupByDate.Label = "Monthly Total";
            this.CbGroupByDate.LabelArabic = "مجاميع الاشهر";
            this.CbGroupByDate.Location = new System.Drawing.Point(162, 43);
            this.CbGroupByDate.Name = "CbGroupByDate";
            this.CbGroupByDate.Size = new System.Drawing.Size(15, 14);
            this.CbGroupByDate.TabIndex = 36;
            this.CbGroupByDate.ToValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.CbGroupByDate.UseVisualStyleBackColor = true;
            // 
            // ucCustomerSupplier
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbCreditLimitShowMessage);
            this.Controls.Add(this.gTeacher);
            this.Controls.Add(this.groupAutoCredit);
            this.Controls.Add(this.tbnSupplierShowLimit);
            this.Controls.Add(this.tbnCustomerShowLimit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cbIsCellPhoneUnique);
            this.Controls.Add(this.cbIsCellPhoneMandatory);
            this.Controls.Add(this.cbShowParent);
            this.Controls.Add(this.cbCreditLimitStopTransaction);
            this.Controls.Add(this.cbAccountForeachSupplier);
            this.Controls.Add(this.cbAccountForeachCustomer);
            this.Name = "ucCustomerSupplier";
            this.Size = new System.Drawing.Size(530, 366);
            this.Load += new System.EventHandler(this.ucCustomerSupplier_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tbnCustomerShowLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnSupplierShowLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupAutoCredit)).EndInit();
            this.groupAutoCredit.ResumeLayout(false);
            this.groupAutoCredit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSupplierAutoCreditLimitAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCustomerAutoCreditLimitAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gTeacher)).EndInit();
            this.gTeacher.ResumeLayout(false);
            this.gTeacher.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnSave;
        private WinControls.WinCheckBox cbAccountForeachCustomer;
        private WinControls.WinCheckBox cbAccountForeachSupplier;
        private WinControls.WinCheckBox cbCustomerAutoCreditLimit;
        private WinControls.WinCheckBox cbCreditLimitStopTransaction;
        private WinControls.WinCheckBox cbShowParent;
        private WinControls.WinCheckBox cbIsCellPhoneMandatory;
        private WinControls.WinCheckBox cbIsCellPhoneUnique;
        private WinControls.WinNumeric tbnCustomerShowLimit;
        private WinControls.WinNumeric tbnSupplierShowLimit;
        private DevExpress.XtraEditors.GroupControl groupAutoCredit;
        private WinControls.WinNumeric tbCustomerAutoCreditLimitAmount;
        private WinControls.WinCheckBox cbCreditLimitShowMessage;
        private WinControls.WinCheckBox cbSupplierAutoCreditLimit;
        private WinControls.WinNumeric tbSupplierAutoCreditLimitAmount;
        private DevExpress.XtraEditors.GroupControl gTeacher;
        private WinControls.WinCheckBox cbAggregationEntryVouchers;
        private WinControls.WinCheckBox cbAggregationAccounts;
        private WinControls.WinCheckBox CbGroupByDate;
    }
}
