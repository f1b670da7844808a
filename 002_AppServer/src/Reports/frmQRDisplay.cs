/*
 * Passes whatever text the user types straight to the barcode control, redrawing it on every
 * change. The code area is anchored on all four sides, so it grows with the window. Only the title
 * and label are translated for right-to-left, and that happens in Load.
 */
using AppServer.AppCode;
using AppServer.BaseForm;
using System;
using System.Windows.Forms;

namespace AppServer.Reports
{
    /// <summary>
    /// Shows the QR code of a text the user types (a link, a phone number, an invoice code) large
    /// enough to be scanned from the screen.
    /// </summary>
    public class frmQRDisplay : AppFormBase
    {
        private Label lblText;
        private TextBox tbText;
        private DevExpress.XtraEditors.BarCodeControl bcQR;

        public frmQRDisplay()
        {
            InitializeComponent();
        }

        private void frmQRDisplay_Load(object sender, EventArgs e)
        {
            if (AppHelper.RightToLeft)
            {
                Text = "عرض رمز QR";
                lblText.Text = "النص";
            }
        }

        private void tbText_TextChanged(object sender, EventArgs e)
        {
            bcQR.Text = tbText.Text;
        }

        private void InitializeComponent()
        {
            this.lblText = new System.Windows.Forms.Label();
            this.tbText = new System.Windows.Forms.TextBox();
            this.bcQR = new DevExpress.XtraEditors.BarCodeControl();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.Location = new System.Drawing.Point(12, 15);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(60, 20);
            this.lblText.Text = "Text";
            // 
            // tbText
            // 
            this.tbText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbText.Location = new System.Drawing.Point(80, 12);
            this.tbText.Name = "tbText";
            this.tbText.Size = new System.Drawing.Size(380, 20);
            this.tbText.TextChanged += new System.EventHandler(this.tbText_TextChanged);
            // 
            // bcQR
            // 
            this.bcQR.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.bcQR.Location = new System.Drawing.Point(12, 45);
            this.bcQR.Name = "bcQR";
            this.bcQR.Size = new System.Drawing.Size(448, 380);
            this.bcQR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmQRDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 437);
            this.Controls.Add(this.bcQR);
            this.Controls.Add(this.tbText);
            this.Controls.Add(this.lblText);
            this.Name = "frmQRDisplay";
            this.Text = "QR Display";
            this.Load += new System.EventHandler(this.frmQRDisplay_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
