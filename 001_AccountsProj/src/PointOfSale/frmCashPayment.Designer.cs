namespace AccountsProj.PointOfSale
{
    partial class frmCashPayment
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblNetTotal;
        private System.Windows.Forms.Label lblNetTotalValue;
        private System.Windows.Forms.Label lblCashTaken;
        private System.Windows.Forms.NumericUpDown numCashTaken;
        private System.Windows.Forms.Label lblChange;
        private System.Windows.Forms.Label lblChangeValue;
        private System.Windows.Forms.Button btnPay;
        private System.Windows.Forms.Button btnCancel;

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
            this.lblNetTotal = new System.Windows.Forms.Label();
            this.lblNetTotalValue = new System.Windows.Forms.Label();
            this.lblCashTaken = new System.Windows.Forms.Label();
            this.numCashTaken = new System.Windows.Forms.NumericUpDown();
            this.lblChange = new System.Windows.Forms.Label();
            this.lblChangeValue = new System.Windows.Forms.Label();
            this.btnPay = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numCashTaken)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNetTotal
            // 
            this.lblNetTotal.AutoSize = true;
            this.lblNetTotal.Location = new System.Drawing.Point(12, 15);
            this.lblNetTotal.Name = "lblNetTotal";
            this.lblNetTotal.Text = "Net Total";
            // 
            // lblNetTotalValue
            // 
            this.lblNetTotalValue.AutoSize = true;
            this.lblNetTotalValue.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblNetTotalValue.Location = new System.Drawing.Point(130, 12);
            this.lblNetTotalValue.Name = "lblNetTotalValue";
            this.lblNetTotalValue.Text = "0";
            // 
            // lblCashTaken
            // 
            this.lblCashTaken.AutoSize = true;
            this.lblCashTaken.Location = new System.Drawing.Point(12, 50);
            this.lblCashTaken.Name = "lblCashTaken";
            this.lblCashTaken.Text = "Cash Taken";
            // 
            // numCashTaken
            // 
            this.numCashTaken.DecimalPlaces = 2;
            this.numCashTaken.Location = new System.Drawing.Point(130, 47);
            this.numCashTaken.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numCashTaken.Name = "numCashTaken";
            this.numCashTaken.Size = new System.Drawing.Size(150, 20);
            this.numCashTaken.TabIndex = 0;
            this.numCashTaken.ValueChanged += new System.EventHandler(this.numCashTaken_ValueChanged);
            // 
            // lblChange
            // 
            this.lblChange.AutoSize = true;
            this.lblChange.Location = new System.Drawing.Point(12, 85);
            this.lblChange.Name = "lblChange";
            this.lblChange.Text = "Change";
            // 
            // lblChangeValue
            // 
            this.lblChangeValue.AutoSize = true;
            this.lblChangeValue.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblChangeValue.Location = new System.Drawing.Point(130, 82);
            this.lblChangeValue.Name = "lblChangeValue";
            this.lblChangeValue.Text = "0";
            // 
            // btnPay
            // 
            this.btnPay.Location = new System.Drawing.Point(40, 120);
            this.btnPay.Name = "btnPay";
            this.btnPay.Size = new System.Drawing.Size(100, 30);
            this.btnPay.TabIndex = 1;
            this.btnPay.Text = "Pay";
            this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(160, 120);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmCashPayment
            // 
            this.AcceptButton = this.btnPay;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 165);
            this.Controls.Add(this.lblNetTotal);
            this.Controls.Add(this.lblNetTotalValue);
            this.Controls.Add(this.lblCashTaken);
            this.Controls.Add(this.numCashTaken);
            this.Controls.Add(this.lblChange);
            this.Controls.Add(this.lblChangeValue);
            this.Controls.Add(this.btnPay);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCashPayment";
            this.Text = "Cash Payment";
            this.Load += new System.EventHandler(this.frmCashPayment_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numCashTaken)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
