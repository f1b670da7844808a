namespace AccountsProj.PointOfSale
{
    partial class frmPOSDiscount
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPOSDiscount));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDiscount = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tbInvoiceTotal = new WinControls.WinTextBox(this.components);
            this.tbInvoiceDiscount = new WinControls.WinTextBox(this.components);
            this.tbInvoiceTotalNet = new WinControls.WinTextBox(this.components);
            this.btnDiscountList = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(233, 142);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(94, 61);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDiscount
            // 
            this.btnDiscount.Location = new System.Drawing.Point(138, 142);
            this.btnDiscount.Name = "btnDiscount";
            this.btnDiscount.Size = new System.Drawing.Size(89, 61);
            this.btnDiscount.TabIndex = 1;
            this.btnDiscount.Text = "Discount";
            this.btnDiscount.UseVisualStyleBackColor = true;
            this.btnDiscount.Click += new System.EventHandler(this.btnDiscount_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // tbInvoiceTotal
            // 
            this.tbInvoiceTotal.DecmailRound = 2;
            this.tbInvoiceTotal.DelayedTextChangedTimeout = 0;
            this.tbInvoiceTotal.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbInvoiceTotal.IsDecmailRound = false;
            this.tbInvoiceTotal.Label = "Total";
            this.tbInvoiceTotal.LabelArabic = "الاجمالي";
            this.tbInvoiceTotal.Location = new System.Drawing.Point(137, 4);
            this.tbInvoiceTotal.Multiline = true;
            this.tbInvoiceTotal.Name = "tbInvoiceTotal";
            this.tbInvoiceTotal.ReadOnly = true;
            this.tbInvoiceTotal.Size = new System.Drawing.Size(190, 40);
            this.tbInvoiceTotal.TabIndex = 16;
            this.tbInvoiceTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbInvoiceDiscount
            // 
            this.tbInvoiceDiscount.DecmailRound = 2;
            this.tbInvoiceDiscount.DelayedTextChangedTimeout = 0;
            this.tbInvoiceDiscount.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Bold);
            this.tbInvoiceDiscount.IsDecmailRound = false;
            this.tbInvoiceDiscount.Label = "Discount";
            this.tbInvoiceDiscount.LabelArabic = "الخصم";
            this.tbInvoiceDiscount.Location = new System.Drawing.Point(137, 50);
            this.tbInvoiceDiscount.Multiline = true;
            this.tbInvoiceDiscount.Name = "tbInvoiceDiscount";
            this.tbInvoiceDiscount.Size = new System.Drawing.Size(190, 40);
            this.tbInvoiceDiscount.TabIndex = 0;
            this.tbInvoiceDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbInvoiceDiscount.TextChanged += new System.EventHandler(this.tbDiscount_TextChanged);
            // 
            // tbInvoiceTotalNet
            // 
            this.tbInvoiceTotalNet.DecmailRound = 2;
            this.tbInvoiceTotalNet.DelayedTextChangedTimeout = 0;
            this.tbInvoiceTotalNet.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Bold);
            this.tbInvoiceTotalNet.IsDecmailRound = false;
            this.tbInvoiceTotalNet.Label = "Total Net";
            this.tbInvoiceTotalNet.LabelArabic = "الصافي";
            this.tbInvoiceTotalNet.Location = new System.Drawing.Point(137, 96);
            this.tbInvoiceTotalNet.Multiline = true;
            this.tbInvoiceTotalNet.Name = "tbInvoiceTotalNet";
            this.tbInvoiceTotalNet.ReadOnly = true;
            this.tbInvoiceTotalNet.Size = new System.Drawing.Size(190, 40);
            this.tbInvoiceTotalNet.TabIndex = 21;
            this.tbInvoiceTotalNet.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnDiscountList
            // 
            this.btnDiscountList.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDiscountList.ImageOptions.SvgImage")));
            this.btnDiscountList.ImageOptions.SvgImageSize = new System.Drawing.Size(48, 48);
            this.btnDiscountList.Location = new System.Drawing.Point(333, 50);
            this.btnDiscountList.Name = "btnDiscountList";
            this.btnDiscountList.Size = new System.Drawing.Size(89, 40);
            this.btnDiscountList.TabIndex = 25;
            this.btnDiscountList.Text = "Dis.List";
            this.btnDiscountList.Click += new System.EventHandler(this.btnDiscountList_Click);
            // 
            // frmPOSDiscount
            // 
            this.AcceptButton = this.btnDiscount;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 209);
            this.Controls.Add(this.btnDiscountList);
            this.Controls.Add(this.tbInvoiceTotalNet);
            this.Controls.Add(this.tbInvoiceDiscount);
            this.Controls.Add(this.tbInvoiceTotal);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDiscount);
            this.MinimizeBox = false;
            this.Name = "frmPOSDiscount";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "POS Discount";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPOSDiscount_FormClosing);
            this.Load += new System.EventHandler(this.frmPOSDiscount_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        #endregion
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDiscount;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private WinControls.WinTextBox tbInvoiceTotal;
        private WinControls.WinTextBox tbInvoiceDiscount;
        private WinControls.WinTextBox tbInvoiceTotalNet;
        private DevExpress.XtraEditors.SimpleButton btnDiscountList;

    }
}
