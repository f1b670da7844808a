namespace AppServer.Commons.PaymentMachines
{
    partial class frmPaymentMachine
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
            this.tbPortName = new WinControls.WinTextBox(this.components);
            this.tbTerminalId = new WinControls.WinTextBox(this.components);
            this.tsPaymentMachine = new WinControls.WinToolStripItm(this.components);
            this.tbBaudRate = new WinControls.WinTextBox(this.components);
            this.tbTimeout = new WinControls.WinTextBox(this.components);
            this.tbTxnTimeout = new WinControls.WinTextBox(this.components);
            this.tbUploadTimeout = new WinControls.WinTextBox(this.components);
            this.tbDelayTimeout = new WinControls.WinTextBox(this.components);
            this.cbIsDefault = new WinControls.WinCheckBox();
            this.cbFlgTrace = new WinControls.WinCheckBox();
            this.cbTerminalType = new WinControls.WinComboBox();
            this.cbFlgWaitRes = new WinControls.WinCheckBox();
            this.cbDelay = new WinControls.WinCheckBox();
            this.tbServer = new WinControls.WinTextBox(this.components);
            this.SuspendLayout();
            // 
            // tbPortName
            // 
            this.tbPortName.DecmailRound = 2;
            this.tbPortName.DelayedTextChangedTimeout = 0;
            this.tbPortName.IsDecmailRound = false;
            this.tbPortName.Label = "Port Name";
            this.tbPortName.LabelArabic = "بوابة";
            this.tbPortName.Location = new System.Drawing.Point(79, 82);
            this.tbPortName.Name = "tbPortName";
            this.tbPortName.Size = new System.Drawing.Size(165, 20);
            this.tbPortName.TabIndex = 49;
            // 
            // tbTerminalId
            // 
            this.tbTerminalId.DecmailRound = 2;
            this.tbTerminalId.DelayedTextChangedTimeout = 0;
            this.tbTerminalId.IsDecmailRound = false;
            this.tbTerminalId.Label = "Terminal Id";
            this.tbTerminalId.LabelArabic = "رقم مكينة الدفع";
            this.tbTerminalId.Location = new System.Drawing.Point(362, 82);
            this.tbTerminalId.Name = "tbTerminalId";
            this.tbTerminalId.Size = new System.Drawing.Size(165, 20);
            this.tbTerminalId.TabIndex = 50;
            // 
            // tsPaymentMachine
            // 
            this.tsPaymentMachine.Location = new System.Drawing.Point(0, 0);
            this.tsPaymentMachine.Name = "tsPaymentMachine";
            this.tsPaymentMachine.Size = new System.Drawing.Size(636, 38);
            this.tsPaymentMachine.TabIndex = 54;
            this.tsPaymentMachine.tb_KeyDown = null;
            this.tsPaymentMachine.Text = "winToolStripItm1";
            this.tsPaymentMachine.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsPaymentMachine_ItemClicked);
            // 
            // tbBaudRate
            // 
            this.tbBaudRate.DecmailRound = 2;
            this.tbBaudRate.DelayedTextChangedTimeout = 0;
            this.tbBaudRate.IsDecmailRound = false;
            this.tbBaudRate.Label = "Baud Rate";
            this.tbBaudRate.LabelArabic = "معدل الباود";
            this.tbBaudRate.Location = new System.Drawing.Point(79, 108);
            this.tbBaudRate.Name = "tbBaudRate";
            this.tbBaudRate.Size = new System.Drawing.Size(165, 20);
            this.tbBaudRate.TabIndex = 85;
            // 
            // tbTimeout
            // 
            this.tbTimeout.DecmailRound = 2;
            this.tbTimeout.DelayedTextChangedTimeout = 0;
            this.tbTimeout.IsDecmailRound = false;
            this.tbTimeout.Label = "Time out";
            this.tbTimeout.LabelArabic = "مؤقت العملية";
            this.tbTimeout.Location = new System.Drawing.Point(362, 108);
            this.tbTimeout.Name = "tbTimeout";
            this.tbTimeout.Size = new System.Drawing.Size(165, 20);
            this.tbTimeout.TabIndex = 86;
            // 
            // tbTxnTimeout
            // 
            this.tbTxnTimeout.DecmailRound = 2;
            this.tbTxnTimeout.DelayedTextChangedTimeout = 0;
            this.tbTxnTimeout.IsDecmailRound = false;
            this.tbTxnTimeout.Label = "(Txn) Transaction time out";
            this.tbTxnTimeout.LabelArabic = "مؤقت عملية الدفع";
            this.tbTxnTimeout.Location = new System.Drawing.Point(79, 134);
            this.tbTxnTimeout.Name = "tbTxnTimeout";
            this.tbTxnTimeout.Size = new System.Drawing.Size(165, 20);
            this.tbTxnTimeout.TabIndex = 89;
            this.tbTxnTimeout.Text = "t";
            // 
            // tbUploadTimeout
            // 
            this.tbUploadTimeout.DecmailRound = 2;
            this.tbUploadTimeout.DelayedTextChangedTimeout = 0;
            this.tbUploadTimeout.IsDecmailRound = false;
            this.tbUploadTimeout.Label = "Upload Time out";
            this.tbUploadTimeout.LabelArabic = "مؤقت لرفع الملفات";
            this.tbUploadTimeout.Location = new System.Drawing.Point(362, 134);
            this.tbUploadTimeout.Name = "tbUploadTimeout";
            this.tbUploadTimeout.Size = new System.Drawing.Size(165, 20);
            this.tbUploadTimeout.TabIndex = 90;
            // 
            // tbDelayTimeout
            // 
            this.tbDelayTimeout.DecmailRound = 2;
            this.tbDelayTimeout.DelayedTextChangedTimeout = 0;
            this.tbDelayTimeout.IsDecmailRound = false;
            this.tbDelayTimeout.Label = "Delay Time out";
            this.tbDelayTimeout.LabelArabic = "مؤقت التأخير";
            this.tbDelayTimeout.Location = new System.Drawing.Point(362, 187);
            this.tbDelayTimeout.Name = "tbDelayTimeout";
            this.tbDelayTimeout.Size = new System.Drawing.Size(165, 20);
            this.tbDelayTimeout.TabIndex = 111;
            // 
            // cbIsDefault
            // 
            this.cbIsDefault.AutoSize = true;
            this.cbIsDefault.FromValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbIsDefault.IsLabelTop = false;
            this.cbIsDefault.Label = "Is default";
            this.cbIsDefault.LabelArabic = "إفتراضي";
            this.cbIsDefault.Location = new System.Drawing.Point(79, 59);
            this.cbIsDefault.Name = "cbIsDefault";
            this.cbIsDefault.Size = new System.Drawing.Size(15, 14);
            this.cbIsDefault.TabIndex = 119;
            this.cbIsDefault.ToValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbIsDefault.UseVisualStyleBackColor = true;
            // 
            // cbFlgTrace
            // 
            this.cbFlgTrace.AutoSize = true;
            this.cbFlgTrace.FromValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbFlgTrace.IsLabelTop = false;
            this.cbFlgTrace.Label = "Flag Trace";
            this.cbFlgTrace.LabelArabic = "تتبع العلامة";
            this.cbFlgTrace.Location = new System.Drawing.Point(79, 167);
            this.cbFlgTrace.Name = "cbFlgTrace";
            this.cbFlgTrace.Size = new System.Drawing.Size(15, 14);
            this.cbFlgTrace.TabIndex = 127;
            this.cbFlgTrace.ToValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbFlgTrace.UseVisualStyleBackColor = true;
            // 
            // cbTerminalType
            // 
            this.cbTerminalType.ChekForItemExists = false;
            this.cbTerminalType.DisplayMember = "DisplayMember";
            this.cbTerminalType.FormattingEnabled = true;
            this.cbTerminalType.ItemsDataSource = null;
            this.cbTerminalType.Label = "Terminal type";
            this.cbTerminalType.LabelArabic = "نوع مكينة الدفع";
            this.cbTerminalType.Location = new System.Drawing.Point(79, 213);
            this.cbTerminalType.Name = "cbTerminalType";
            this.cbTerminalType.ShowUnselectedItem = false;
            this.cbTerminalType.Size = new System.Drawing.Size(121, 21);
            this.cbTerminalType.TabIndex = 128;
            this.cbTerminalType.ValueMember = "ValueMember";
            // 
            // cbFlgWaitRes
            // 
            this.cbFlgWaitRes.AutoSize = true;
            this.cbFlgWaitRes.FromValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbFlgWaitRes.IsLabelTop = false;
            this.cbFlgWaitRes.Label = "Flag wait resource";
            this.cbFlgWaitRes.LabelArabic = "انتظار المصدر";
            this.cbFlgWaitRes.Location = new System.Drawing.Point(362, 163);
            this.cbFlgWaitRes.Name = "cbFlgWaitRes";
            this.cbFlgWaitRes.Size = new System.Drawing.Size(15, 14);
            this.cbFlgWaitRes.TabIndex = 138;
            this.cbFlgWaitRes.ToValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbFlgWaitRes.UseVisualStyleBackColor = true;
            // 
            // cbDelay
            // 
            this.cbDelay.AutoSize = true;
            this.cbDelay.FromValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbDelay.IsLabelTop = false;
            this.cbDelay.Label = "Delay";
            this.cbDelay.LabelArabic = "التأخير";
            this.cbDelay.Location = new System.Drawing.Point(79, 189);
            this.cbDelay.Name = "cbDelay";
            this.cbDelay.Size = new System.Drawing.Size(15, 14);
            this.cbDelay.TabIndex = 139;
            this.cbDelay.ToValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbDelay.UseVisualStyleBackColor = true;
            // 
            // tbServer
            // 
            this.tbServer.DecmailRound = 2;
            this.tbServer.DelayedTextChangedTimeout = 0;
            this.tbServer.IsDecmailRound = false;
            this.tbServer.Label = "Server";
            this.tbServer.LabelArabic = "السيرفر";
            this.tbServer.Location = new System.Drawing.Point(362, 56);
            this.tbServer.Name = "tbServer";
            this.tbServer.Size = new System.Drawing.Size(165, 20);
            this.tbServer.TabIndex = 143;
            // 
            // frmPaymentMachine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 289);
            this.Controls.Add(this.tbServer);
            this.Controls.Add(this.cbDelay);
            this.Controls.Add(this.cbFlgWaitRes);
            this.Controls.Add(this.cbTerminalType);
            this.Controls.Add(this.cbFlgTrace);
            this.Controls.Add(this.cbIsDefault);
            this.Controls.Add(this.tbDelayTimeout);
            this.Controls.Add(this.tbTxnTimeout);
            this.Controls.Add(this.tbUploadTimeout);
            this.Controls.Add(this.tbBaudRate);
            this.Controls.Add(this.tbTimeout);
            this.Controls.Add(this.tsPaymentMachine);
            this.Controls.Add(this.tbPortName);
            this.Controls.Add(this.tbTerminalId);
            this.Name = "frmPaymentMachine";
            this.Text = "Payment Machine";
            this.Load += new System.EventHandler(this.frmPaymentMachine_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WinControls.WinTextBox tbPortName;
        private WinControls.WinTextBox tbTerminalId;
        private WinControls.WinToolStripItm tsPaymentMachine;
        private WinControls.WinTextBox tbBaudRate;
        private WinControls.WinTextBox tbTimeout;
        private WinControls.WinTextBox tbTxnTimeout;
        private WinControls.WinTextBox tbUploadTimeout;
        private WinControls.WinTextBox tbDelayTimeout;
        private WinControls.WinCheckBox cbIsDefault;
        private WinControls.WinCheckBox cbFlgTrace;
        private WinControls.WinComboBox cbTerminalType;
        private WinControls.WinCheckBox cbFlgWaitRes;
        private WinControls.WinCheckBox cbDelay;
        private WinControls.WinTextBox tbServer;
    }
}
