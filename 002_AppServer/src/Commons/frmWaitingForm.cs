/*
 * A borderless, topmost window centred on screen, showing a wait picture with a caption in the
 * app's language; it has no behaviour of its own.
 */
using System.Windows.Forms;
using AppServer.AppCode;

namespace AppServer.Commons
{
    /// <summary>
    /// The "please wait" window that TaskMonitor shows while its task runs.
    /// </summary>
    public class frmWaitingForm : Form
    {
        private PictureBox pbWait;
        private Label lblWait;

        public frmWaitingForm()
        {
            InitializeComponent();
            lblWait.Text = AppHelper.RightToLeft ? "يرجى الانتظار..." : "Please wait...";
        }

        private void InitializeComponent()
        {
            this.pbWait = new System.Windows.Forms.PictureBox();
            this.lblWait = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbWait)).BeginInit();
            this.SuspendLayout();
            // 
            // pbWait
            // 
            this.pbWait.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbWait.Image = global::AppServer.Properties.Resources.please_wait;
            this.pbWait.Name = "pbWait";
            this.pbWait.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbWait.TabStop = false;
            // 
            // lblWait
            // 
            this.lblWait.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblWait.Name = "lblWait";
            this.lblWait.Size = new System.Drawing.Size(220, 24);
            this.lblWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmWaitingForm
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(220, 140);
            this.Controls.Add(this.pbWait);
            this.Controls.Add(this.lblWait);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmWaitingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Text = "frmWaitingForm";
            ((System.ComponentModel.ISupportInitialize)(this.pbWait)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
