namespace Settings.AttendanceMachine
{
    partial class frmAttendanceMachine
    {
        private System.ComponentModel.IContainer components = null;
        private WinControls.WinTextBox tbDeviceName;
        private WinControls.WinToolStripItm tsAttendanceMachine;
        private WinControls.WinTextBox tbIpAddress;
        private WinControls.WinTextBox tbPort;
        private WinControls.WinTextBox tbDeviceCode;
        private WinControls.WinLookUpEdit cbDeviceType;
        private WinControls.WinLookUpEdit cbLogMode;
        private WinControls.WinTextBox tbIgnoreIntervalTime;
        private WinControls.WinTextBox tbIntervalMinute;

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
            this.cbLogMode = new WinControls.WinLookUpEdit();
            this.cbDeviceType = new WinControls.WinLookUpEdit();
            this.tsAttendanceMachine = new WinControls.WinToolStripItm(this.components);
            this.tbDeviceCode = new WinControls.WinTextBox(this.components);
            this.tbPort = new WinControls.WinTextBox(this.components);
            this.tbIpAddress = new WinControls.WinTextBox(this.components);
            this.tbDeviceName = new WinControls.WinTextBox(this.components);
            this.tbIgnoreIntervalTime = new WinControls.WinTextBox(this.components);
            this.tbIntervalMinute = new WinControls.WinTextBox(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.cbLogMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDeviceType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cbLogMode
            // 
            this.cbLogMode.IsFinancialYear = false;
            this.cbLogMode.IsTaxPeriod = false;
            this.cbLogMode.Label = "Logs Mode";
            this.cbLogMode.LabelArabic = "وضع السجلات";
            this.cbLogMode.Location = new System.Drawing.Point(397, 51);
            this.cbLogMode.Name = "cbLogMode";
            this.cbLogMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.cbLogMode.ShowUnselectedItem = false;
            this.cbLogMode.Size = new System.Drawing.Size(138, 20);
            this.cbLogMode.TabIndex = 6;
            // 
            // cbDeviceType
            // 
            this.cbDeviceType.IsFinancialYear = false;
            this.cbDeviceType.IsTaxPeriod = false;
            this.cbDeviceType.Label = "Device Type";
            this.cbDeviceType.LabelArabic = "نوع الجهاز";
            this.cbDeviceType.Location = new System.Drawing.Point(111, 155);
            this.cbDeviceType.Name = "cbDeviceType";
            this.cbDeviceType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.cbDeviceType.ShowUnselectedItem = false;
            this.cbDeviceType.Size = new System.Drawing.Size(138, 20);
            this.cbDeviceType.TabIndex = 6;
            // 
            // tsAttendanceMachine
            // 
            this.tsAttendanceMachine.Location = new System.Drawing.Point(0, 0);
            this.tsAttendanceMachine.Name = "tsAttendanceMachine";
            this.tsAttendanceMachine.Size = new System.Drawing.Size(653, 38);
            this.tsAttendanceMachine.TabIndex = 2;
            this.tsAttendanceMachine.tb_KeyDown = null;
            this.tsAttendanceMachine.Text = "winToolStripItm1";
            this.tsAttendanceMachine.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsAttendanceMachine_ItemClicked);
            // 
            // tbDeviceCode
            // 
            this.tbDeviceCode.DecmailRound = 2;
            this.tbDeviceCode.Label = "Device Code";
            this.tbDeviceCode.LabelArabic = "رقم الجهاز";
            this.tbDeviceCode.Location = new System.Drawing.Point(111, 51);
            this.tbDeviceCode.Name = "tbDeviceCode";
            this.tbDeviceCode.Size = new System.Drawing.Size(138, 20);
            this.tbDeviceCode.TabIndex = 0;
            // 
            // tbPort
            // 
            this.tbPort.DecmailRound = 2;
            this.tbPort.Label = "Port";
            this.tbPort.LabelArabic = "بوابة";
            this.tbPort.Location = new System.Drawing.Point(111, 129);
            this.tbPort.Name = "tbPort";
            this.tbPort.Size = new System.Drawing.Size(138, 20);
            this.tbPort.TabIndex = 0;
            // 
            // tbIpAddress
            // 
            this.tbIpAddress.DecmailRound = 2;
            this.tbIpAddress.Label = "IP Address";
            this.tbIpAddress.LabelArabic = "عنوان IP";
            this.tbIpAddress.Location = new System.Drawing.Point(111, 103);
            this.tbIpAddress.Name = "tbIpAddress";
            this.tbIpAddress.Size = new System.Drawing.Size(138, 20);
            this.tbIpAddress.TabIndex = 0;
            // 
            // tbDeviceName
            // 
            this.tbDeviceName.DecmailRound = 2;
            this.tbDeviceName.Label = "Device Name";
            this.tbDeviceName.LabelArabic = "اسم الجهاز";
            this.tbDeviceName.Location = new System.Drawing.Point(111, 77);
            this.tbDeviceName.Name = "tbDeviceName";
            this.tbDeviceName.Size = new System.Drawing.Size(138, 20);
            this.tbDeviceName.TabIndex = 0;
            // 
            // tbIgnoreIntervalTime
            // 
            this.tbIgnoreIntervalTime.DecmailRound = 2;
            this.tbIgnoreIntervalTime.Label = "Interval Time";
            this.tbIgnoreIntervalTime.LabelArabic = "تجاهل الفاصل الزمني";
            this.tbIgnoreIntervalTime.Location = new System.Drawing.Point(397, 77);
            this.tbIgnoreIntervalTime.Name = "tbIgnoreIntervalTime";
            this.tbIgnoreIntervalTime.Size = new System.Drawing.Size(138, 20);
            this.tbIgnoreIntervalTime.TabIndex = 0;
            // 
            // tbIntervalMinute
            // 
            this.tbIntervalMinute.DecmailRound = 2;
            this.tbIntervalMinute.Label = "Interval Minute";
            this.tbIntervalMinute.LabelArabic = "الفاصل دقيقة";
            this.tbIntervalMinute.Location = new System.Drawing.Point(397, 103);
            this.tbIntervalMinute.Name = "tbIntervalMinute";
            this.tbIntervalMinute.Size = new System.Drawing.Size(138, 20);
            this.tbIntervalMinute.TabIndex = 0;
            // 
            // frmAttendanceMachine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(653, 227);
            this.Controls.Add(this.cbLogMode);
            this.Controls.Add(this.cbDeviceType);
            this.Controls.Add(this.tsAttendanceMachine);
            this.Controls.Add(this.tbIgnoreIntervalTime);
            this.Controls.Add(this.tbDeviceCode);
            this.Controls.Add(this.tbPort);
            this.Controls.Add(this.tbIntervalMinute);
            this.Controls.Add(this.tbIpAddress);
            this.Controls.Add(this.tbDeviceName);
            this.Name = "frmAttendanceMachine";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Attendance Machine";
            this.Load += new System.EventHandler(this.frmAttendanceMachine_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cbLogMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDeviceType.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
#endregion
    }
}
