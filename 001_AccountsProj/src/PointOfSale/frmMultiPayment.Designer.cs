namespace AccountsProj.PointOfSale
{
    partial class frmMultiPayment
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMultiPayment));
            this.btnPay = new DevExpress.XtraEditors.SimpleButton();
            this.panelMain = new DevExpress.XtraEditors.PanelControl();
            this.btnVisaAccountSwitch = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.tbInvoiceNetTotal = new WinControls.WinTextBox(this.components);
            this.tbCustomerCashPaid = new WinControls.WinTextBox(this.components);
            this.tbApprovalCode = new WinControls.WinTextBox(this.components);
            this.tbCreditAmount = new WinControls.WinTextBox(this.components);
            this.tbCreditCardNumber = new WinControls.WinTextBox(this.components);
            this.tbCardAmount = new WinControls.WinTextBox(this.components);
            this.tbCashPaid = new WinControls.WinTextBox(this.components);
            this.tbChange = new WinControls.WinTextBox(this.components);
            this.panelLoyaltyPoint = new DevExpress.XtraEditors.PanelControl();
            this.cbUseAllPoints = new WinControls.WinCheckBox();
            this.tbRedeemRate = new WinControls.WinTextBox(this.components);
            this.tbUsePointsValue = new WinControls.WinTextBox(this.components);
            this.tbPointsValue = new WinControls.WinTextBox(this.components);
            this.tbPointsBalance = new WinControls.WinTextBox(this.components);
            this.tbUsePoints = new WinControls.WinTextBox(this.components);
            this.panelToucheKeyBoard = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).BeginInit();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelLoyaltyPoint)).BeginInit();
            this.panelLoyaltyPoint.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPay
            // 
            this.btnPay.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPay.Appearance.Options.UseFont = true;
            this.btnPay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPay.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPay.ImageOptions.Image")));
            this.btnPay.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopRight;
            this.btnPay.Location = new System.Drawing.Point(193, 269);
            this.btnPay.Name = "btnPay";
            this.btnPay.Size = new System.Drawing.Size(112, 58);
            this.btnPay.TabIndex = 5;
            this.btnPay.Text = "Pay";
            this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
            // 
            // panelMain
            // 
            this.panelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMain.Controls.Add(this.btnVisaAccountSwitch);
            this.panelMain.Controls.Add(this.btnCancel);
            this.panelMain.Controls.Add(this.tbInvoiceNetTotal);
            this.panelMain.Controls.Add(this.btnPay);
            this.panelMain.Controls.Add(this.tbCustomerCashPaid);
            this.panelMain.Controls.Add(this.tbApprovalCode);
            this.panelMain.Controls.Add(this.tbCreditAmount);
            this.panelMain.Controls.Add(this.tbCreditCardNumber);
            this.panelMain.Controls.Add(this.tbCardAmount);
            this.panelMain.Controls.Add(this.tbCashPaid);
            this.panelMain.Controls.Add(this.tbChange);
            this.panelMain.Location = new System.Drawing.Point(243, -1);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(567, 346);
            this.panelMain.TabIndex = 35;
            // 
            // btnVisaAccountSwitch
            // 
            this.btnVisaAccountSwitch.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnVisaAccountSwitch.ImageOptions.Image")));
            this.btnVisaAccountSwitch.ImageOptions.SvgImageSize = new System.Drawing.Size(48, 48);
            this.btnVisaAccountSwitch.Location = new System.Drawing.Point(5, 269);
            this.btnVisaAccountSwitch.Name = "btnVisaAccountSwitch";
            this.btnVisaAccountSwitch.Size = new System.Drawing.Size(52, 58);
            this.btnVisaAccountSwitch.TabIndex = 25;
            this.btnVisaAccountSwitch.Click += new System.EventHandler(this.btnVisaAccountSwitch_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.ImageOptions.Image")));
            this.btnCancel.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopRight;
            this.btnCancel.Location = new System.Drawing.Point(306, 269);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(112, 58);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tbInvoiceNetTotal
            // 
            this.tbInvoiceNetTotal.DecmailRound = 2;
            this.tbInvoiceNetTotal.DelayedTextChangedTimeout = 0;
            this.tbInvoiceNetTotal.Font = new System.Drawing.Font("Times New Roman", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbInvoiceNetTotal.IsDecmailRound = false;
            this.tbInvoiceNetTotal.Label = "Net Total";
            this.tbInvoiceNetTotal.LabelArabic = "الاجمالي";
            this.tbInvoiceNetTotal.Location = new System.Drawing.Point(230, 11);
            this.tbInvoiceNetTotal.Multiline = true;
            this.tbInvoiceNetTotal.Name = "tbInvoiceNetTotal";
            this.tbInvoiceNetTotal.ReadOnly = true;
            this.tbInvoiceNetTotal.Size = new System.Drawing.Size(150, 52);
            this.tbInvoiceNetTotal.TabIndex = 8;
            // 
            // tbCustomerCashPaid
            // 
            this.tbCustomerCashPaid.DecmailRound = 2;
            this.tbCustomerCashPaid.DelayedTextChangedTimeout = 0;
            this.tbCustomerCashPaid.Font = new System.Drawing.Font("Times New Roman", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCustomerCashPaid.IsDecmailRound = false;
            this.tbCustomerCashPaid.Label = "Cash Due";
            this.tbCustomerCashPaid.LabelArabic = "مستحق نقدا";
            this.tbCustomerCashPaid.Location = new System.Drawing.Point(351, 69);
            this.tbCustomerCashPaid.Multiline = true;
            this.tbCustomerCashPaid.Name = "tbCustomerCashPaid";
            this.tbCustomerCashPaid.Size = new System.Drawing.Size(150, 45);
            this.tbCustomerCashPaid.TabIndex = 3;
            this.tbCustomerCashPaid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tbCustomerCashPaid_MouseClick);
            this.tbCustomerCashPaid.TextChanged += new System.EventHandler(this.tbCustomerCashPaid_TextChanged);
            // 
            // tbApprovalCode
            // 
            this.tbApprovalCode.DecmailRound = 2;
            this.tbApprovalCode.DelayedTextChangedTimeout = 0;
            this.tbApprovalCode.Font = new System.Drawing.Font("Times New Roman", 20.25F, System.Drawing.FontStyle.Bold);
            this.tbApprovalCode.IsDecmailRound = false;
            this.tbApprovalCode.Label = "Approval Code";
            this.tbApprovalCode.LabelArabic = "رقم الموافقة";
            this.tbApprovalCode.Location = new System.Drawing.Point(108, 167);
            this.tbApprovalCode.Multiline = true;
            this.tbApprovalCode.Name = "tbApprovalCode";
            this.tbApprovalCode.Size = new System.Drawing.Size(150, 45);
            this.tbApprovalCode.TabIndex = 2;
            this.tbApprovalCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbApprovalCode_KeyDown);
            this.tbApprovalCode.Leave += new System.EventHandler(this.tbCreditCardNumber_Leave);
            // 
            // tbCreditAmount
            // 
            this.tbCreditAmount.DecmailRound = 2;
            this.tbCreditAmount.DelayedTextChangedTimeout = 0;
            this.tbCreditAmount.Font = new System.Drawing.Font("Times New Roman", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCreditAmount.IsDecmailRound = false;
            this.tbCreditAmount.Label = "Credit Amount";
            this.tbCreditAmount.LabelArabic = "مبلغ الدين";
            this.tbCreditAmount.Location = new System.Drawing.Point(230, 218);
            this.tbCreditAmount.Multiline = true;
            this.tbCreditAmount.Name = "tbCreditAmount";
            this.tbCreditAmount.ReadOnly = true;
            this.tbCreditAmount.Size = new System.Drawing.Size(150, 45);
            this.tbCreditAmount.TabIndex = 3;
            // 
            // tbCreditCardNumber
            // 
            this.tbCreditCardNumber.DecmailRound = 2;
            this.tbCreditCardNumber.DelayedTextChangedTimeout = 0;
            this.tbCreditCardNumber.Font = new System.Drawing.Font("Times New Roman", 20.25F, System.Drawing.FontStyle.Bold);
            this.tbCreditCardNumber.IsDecmailRound = false;
            this.tbCreditCardNumber.Label = "Card Number";
            this.tbCreditCardNumber.LabelArabic = "رقم البطاقة";
            this.tbCreditCardNumber.Location = new System.Drawing.Point(108, 118);
            this.tbCreditCardNumber.Multiline = true;
            this.tbCreditCardNumber.Name = "tbCreditCardNumber";
            this.tbCreditCardNumber.Size = new System.Drawing.Size(150, 45);
            this.tbCreditCardNumber.TabIndex = 1;
            this.tbCreditCardNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbCreditCardNumber_KeyDown);
            this.tbCreditCardNumber.Leave += new System.EventHandler(this.tbCreditCardNumber_Leave);
            // 
            // tbCardAmount
            // 
            this.tbCardAmount.DecmailRound = 2;
            this.tbCardAmount.DelayedTextChangedTimeout = 0;
            this.tbCardAmount.Font = new System.Drawing.Font("Times New Roman", 20.25F, System.Drawing.FontStyle.Bold);
            this.tbCardAmount.IsDecmailRound = false;
            this.tbCardAmount.Label = "Card Amount";
            this.tbCardAmount.LabelArabic = "مبلغ البطاقة";
            this.tbCardAmount.Location = new System.Drawing.Point(108, 69);
            this.tbCardAmount.Multiline = true;
            this.tbCardAmount.Name = "tbCardAmount";
            this.tbCardAmount.Size = new System.Drawing.Size(150, 45);
            this.tbCardAmount.TabIndex = 0;
            this.tbCardAmount.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tbCardAmount_MouseClick);
            this.tbCardAmount.TextChanged += new System.EventHandler(this.tbCardAmount_TextChanged);
            this.tbCardAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbCardAmount_KeyDown);
            this.tbCardAmount.MouseEnter += new System.EventHandler(this.tbCardAmount_MouseEnter);
            this.tbCardAmount.MouseHover += new System.EventHandler(this.tbCardAmount_MouseHover);
            // 
            // tbCashPaid
            // 
            this.tbCashPaid.DecmailRound = 2;
            this.tbCashPaid.DelayedTextChangedTimeout = 0;
            this.tbCashPaid.Font = new System.Drawing.Font("Times New Roman", 20.25F, System.Drawing.FontStyle.Bold);
            this.tbCashPaid.IsDecmailRound = false;
            this.tbCashPaid.Label = "Cash Paid";
            this.tbCashPaid.LabelArabic = "المدفوع نقدا";
            this.tbCashPaid.Location = new System.Drawing.Point(351, 118);
            this.tbCashPaid.Multiline = true;
            this.tbCashPaid.Name = "tbCashPaid";
            this.tbCashPaid.Size = new System.Drawing.Size(150, 45);
            this.tbCashPaid.TabIndex = 4;
            this.tbCashPaid.TextChanged += new System.EventHandler(this.tbCashPaid_TextChanged);
            this.tbCashPaid.Leave += new System.EventHandler(this.tbCreditCardNumber_Leave);
            // 
            // tbChange
            // 
            this.tbChange.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.tbChange.DecmailRound = 2;
            this.tbChange.DelayedTextChangedTimeout = 0;
            this.tbChange.Font = new System.Drawing.Font("Times New Roman", 20.25F, System.Drawing.FontStyle.Bold);
            this.tbChange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbChange.IsDecmailRound = false;
            this.tbChange.Label = "Change";
            this.tbChange.LabelArabic = "الباقي";
            this.tbChange.Location = new System.Drawing.Point(351, 167);
            this.tbChange.Multiline = true;
            this.tbChange.Name = "tbChange";
            this.tbChange.ReadOnly = true;
            this.tbChange.Size = new System.Drawing.Size(150, 45);
            this.tbChange.TabIndex = 5;
            // 
            // panelLoyaltyPoint
            // 
            this.panelLoyaltyPoint.Controls.Add(this.cbUseAllPoints);
            this.panelLoyaltyPoint.Controls.Add(this.tbRedeemRate);
            this.panelLoyaltyPoint.Controls.Add(this.tbUsePointsValue);
            this.panelLoyaltyPoint.Controls.Add(this.tbPointsValue);
            this.panelLoyaltyPoint.Controls.Add(this.tbPointsBalance);
            this.panelLoyaltyPoint.Controls.Add(this.tbUsePoints);
            this.panelLoyaltyPoint.Location = new System.Drawing.Point(0, -1);
            this.panelLoyaltyPoint.Name = "panelLoyaltyPoint";
            this.panelLoyaltyPoint.Size = new System.Drawing.Size(240, 346);
            this.panelLoyaltyPoint.TabIndex = 34;
            // 
            // cbUseAllPoints
            // 
            this.cbUseAllPoints.AutoSize = true;
            this.cbUseAllPoints.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbUseAllPoints.IsLabelTop = false;
            this.cbUseAllPoints.Label = "Use All";
            this.cbUseAllPoints.LabelArabic = "إستخدم الكل";
            this.cbUseAllPoints.Location = new System.Drawing.Point(87, 14);
            this.cbUseAllPoints.Name = "cbUseAllPoints";
            this.cbUseAllPoints.Size = new System.Drawing.Size(15, 14);
            this.cbUseAllPoints.TabIndex = 14;
            this.cbUseAllPoints.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbUseAllPoints.UseVisualStyleBackColor = true;
            this.cbUseAllPoints.CheckedChanged += new System.EventHandler(this.cbUseAllPoints_CheckedChanged);
            // 
            // tbRedeemRate
            // 
            this.tbRedeemRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbRedeemRate.DecmailRound = 2;
            this.tbRedeemRate.DelayedTextChangedTimeout = 0;
            this.tbRedeemRate.Font = new System.Drawing.Font("Times New Roman", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRedeemRate.IsDecmailRound = false;
            this.tbRedeemRate.Label = "Redeem Rate";
            this.tbRedeemRate.LabelArabic = "معدل الاسترداد";
            this.tbRedeemRate.Location = new System.Drawing.Point(87, 169);
            this.tbRedeemRate.Multiline = true;
            this.tbRedeemRate.Name = "tbRedeemRate";
            this.tbRedeemRate.ReadOnly = true;
            this.tbRedeemRate.Size = new System.Drawing.Size(150, 40);
            this.tbRedeemRate.TabIndex = 8;
            // 
            // tbUsePointsValue
            // 
            this.tbUsePointsValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbUsePointsValue.DecmailRound = 2;
            this.tbUsePointsValue.DelayedTextChangedTimeout = 0;
            this.tbUsePointsValue.Font = new System.Drawing.Font("Times New Roman", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbUsePointsValue.IsDecmailRound = false;
            this.tbUsePointsValue.Label = "use points value";
            this.tbUsePointsValue.LabelArabic = "القيمة المستخدمه";
            this.tbUsePointsValue.Location = new System.Drawing.Point(87, 212);
            this.tbUsePointsValue.Multiline = true;
            this.tbUsePointsValue.Name = "tbUsePointsValue";
            this.tbUsePointsValue.Size = new System.Drawing.Size(150, 40);
            this.tbUsePointsValue.TabIndex = 8;
            this.tbUsePointsValue.TextChanged += new System.EventHandler(this.tbUsePointsValue_TextChanged);
            // 
            // tbPointsValue
            // 
            this.tbPointsValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPointsValue.DecmailRound = 2;
            this.tbPointsValue.DelayedTextChangedTimeout = 0;
            this.tbPointsValue.Font = new System.Drawing.Font("Times New Roman", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPointsValue.IsDecmailRound = false;
            this.tbPointsValue.Label = "points value";
            this.tbPointsValue.LabelArabic = "قيمة النقاط";
            this.tbPointsValue.Location = new System.Drawing.Point(87, 81);
            this.tbPointsValue.Multiline = true;
            this.tbPointsValue.Name = "tbPointsValue";
            this.tbPointsValue.ReadOnly = true;
            this.tbPointsValue.Size = new System.Drawing.Size(150, 40);
            this.tbPointsValue.TabIndex = 8;
            // 
            // tbPointsBalance
            // 
            this.tbPointsBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPointsBalance.DecmailRound = 2;
            this.tbPointsBalance.DelayedTextChangedTimeout = 0;
            this.tbPointsBalance.Font = new System.Drawing.Font("Times New Roman", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPointsBalance.IsDecmailRound = false;
            this.tbPointsBalance.Label = "Points Balance";
            this.tbPointsBalance.LabelArabic = "إجمالي النقاط";
            this.tbPointsBalance.Location = new System.Drawing.Point(87, 36);
            this.tbPointsBalance.Multiline = true;
            this.tbPointsBalance.Name = "tbPointsBalance";
            this.tbPointsBalance.ReadOnly = true;
            this.tbPointsBalance.Size = new System.Drawing.Size(150, 40);
            this.tbPointsBalance.TabIndex = 8;
            // 
            // tbUsePoints
            // 
            this.tbUsePoints.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbUsePoints.DecmailRound = 2;
            this.tbUsePoints.DelayedTextChangedTimeout = 0;
            this.tbUsePoints.Font = new System.Drawing.Font("Times New Roman", 20.25F, System.Drawing.FontStyle.Bold);
            this.tbUsePoints.IsDecmailRound = false;
            this.tbUsePoints.Label = "use points";
            this.tbUsePoints.LabelArabic = "إستخدم نقاط";
            this.tbUsePoints.Location = new System.Drawing.Point(87, 126);
            this.tbUsePoints.Multiline = true;
            this.tbUsePoints.Name = "tbUsePoints";
            this.tbUsePoints.Size = new System.Drawing.Size(150, 40);
            this.tbUsePoints.TabIndex = 2;
            this.tbUsePoints.TextChanged += new System.EventHandler(this.tbUsePoints_TextChanged);
            // 
            // panelToucheKeyBoard
            // 
            this.panelToucheKeyBoard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelToucheKeyBoard.Location = new System.Drawing.Point(816, 24);
            this.panelToucheKeyBoard.Name = "panelToucheKeyBoard";
            this.panelToucheKeyBoard.Size = new System.Drawing.Size(215, 304);
            this.panelToucheKeyBoard.TabIndex = 25;
            // 
            // frmMultiPayment
            // 
            this.AcceptButton = this.btnPay;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1021, 343);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelLoyaltyPoint);
            this.Controls.Add(this.panelToucheKeyBoard);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMultiPayment";
            this.Text = "Multi Payment";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMultiPayment_FormClosing);
            this.Load += new System.EventHandler(this.frmMultiPayment_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelLoyaltyPoint)).EndInit();
            this.panelLoyaltyPoint.ResumeLayout(false);
            this.panelLoyaltyPoint.PerformLayout();
            this.ResumeLayout(false);

        }

        private WinControls.WinTextBox tbChange;
        private WinControls.WinTextBox tbInvoiceNetTotal;
        private WinControls.WinTextBox tbApprovalCode;
        private WinControls.WinTextBox tbCreditCardNumber;
        private WinControls.WinTextBox tbCardAmount;
        private WinControls.WinTextBox tbCustomerCashPaid;
        private WinControls.WinTextBox tbCashPaid;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnPay;
        private System.Windows.Forms.Panel panelToucheKeyBoard;
        private WinControls.WinTextBox tbCreditAmount;
        private DevExpress.XtraEditors.PanelControl panelLoyaltyPoint;
        private WinControls.WinTextBox tbUsePointsValue;
        private WinControls.WinTextBox tbPointsValue;
        private WinControls.WinTextBox tbPointsBalance;
        private WinControls.WinTextBox tbUsePoints;
        private DevExpress.XtraEditors.PanelControl panelMain;
        private WinControls.WinTextBox tbRedeemRate;
        private WinControls.WinCheckBox cbUseAllPoints;
        private DevExpress.XtraEditors.SimpleButton btnVisaAccountSwitch;
    }
}
