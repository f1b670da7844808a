/*
 * Collects a name and an absolute address for a file held online and hands them back through two
 * public members instead of a DialogResult. Add parses the address: a bad one shows a message and
 * keeps the dialog open, while a good one is stored in its normalised string form with the name in
 * btnURL.Tag. Cancel sets both to null, so the caller checks them after the form closes.
 */
using AppServer.AppCode;
using System;
using System.Windows.Forms;

namespace AppServer.Commons.Documents
{
    /// <summary>
    /// Adds a link to a file kept in the cloud (a shared Dropbox or other URL): the caller reads
    /// the link's name from btnURL.Tag (empty when cancelled) and the address from dropBoxURL.
    /// </summary>
    public class frmFileCloud : Form
    {
        public string dropBoxURL;

        public Button btnURL;
        private Button btnCancel;
        private Label lblName;
        private TextBox tbName;
        private Label lblURL;
        private TextBox tbURL;

        public frmFileCloud()
        {
            InitializeComponent();
            if (AppHelper.RightToLeft)
            {
                RightToLeft = RightToLeft.Yes;
                RightToLeftLayout = true;
                lblName.Text = "الاسم";
                lblURL.Text = "الرابط";
                btnURL.Text = "اضافة";
                btnCancel.Text = "الغاء";
            }
        }

        private void btnURL_Click(object sender, EventArgs e)
        {
            Uri uri;
            if (!Uri.TryCreate(tbURL.Text.Trim(), UriKind.Absolute, out uri))
            {
                AppHelper.ShowMessage(this, AppHelper.RightToLeft ? "الرابط غير صحيح" : "The link is not a valid address");
                return;
            }
            dropBoxURL = uri.ToString();
            btnURL.Tag = string.IsNullOrWhiteSpace(tbName.Text) ? uri.Segments[uri.Segments.Length - 1] : tbName.Text.Trim();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            btnURL.Tag = null;
            dropBoxURL = null;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblURL = new System.Windows.Forms.Label();
            this.tbURL = new System.Windows.Forms.TextBox();
            this.btnURL = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(70, 20);
            this.lblName.Text = "Name";
            this.tbName.Location = new System.Drawing.Point(90, 12);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(330, 20);
            this.lblURL.Location = new System.Drawing.Point(12, 45);
            this.lblURL.Name = "lblURL";
            this.lblURL.Size = new System.Drawing.Size(70, 20);
            this.lblURL.Text = "Link";
            this.tbURL.Location = new System.Drawing.Point(90, 42);
            this.tbURL.Name = "tbURL";
            this.tbURL.Size = new System.Drawing.Size(330, 20);
            this.btnURL.Location = new System.Drawing.Point(250, 75);
            this.btnURL.Name = "btnURL";
            this.btnURL.Size = new System.Drawing.Size(80, 26);
            this.btnURL.Text = "Add";
            this.btnURL.Click += new System.EventHandler(this.btnURL_Click);
            this.btnCancel.Location = new System.Drawing.Point(340, 75);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnURL;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(440, 115);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblName, this.tbName, this.lblURL, this.tbURL, this.btnURL, this.btnCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFileCloud";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cloud Link";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
