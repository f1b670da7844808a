using System.Drawing;
using System.Windows.Forms;

namespace AppServer.BaseForm
{
    /// <summary>
    /// A small borderless window with the busy animation, shown while a long job runs and closed
    /// by the caller when the job ends.
    /// </summary>
    public class frmAnimated : Form
    {
        private PictureBox pbAnimation;

        public frmAnimated()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the animation centred and on top, and returns this form so the caller can close
        /// it.
        /// </summary>
        public frmAnimated ShowAnimation()
        {
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            Show();
            BringToFront();
            Application.DoEvents();
            return this;
        }

        private void InitializeComponent()
        {
            this.pbAnimation = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbAnimation)).BeginInit();
            this.SuspendLayout();
            // 
            // pbAnimation
            // 
            this.pbAnimation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbAnimation.Image = global::AppServer.Properties.Resources.animatedEllipse;
            this.pbAnimation.Name = "pbAnimation";
            this.pbAnimation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbAnimation.TabStop = false;
            // 
            // frmAnimated
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(120, 120);
            this.Controls.Add(this.pbAnimation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmAnimated";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmAnimated";
            ((System.ComponentModel.ISupportInitialize)(this.pbAnimation)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
