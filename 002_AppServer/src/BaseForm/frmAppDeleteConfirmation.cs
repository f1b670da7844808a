/*
 * Asks for a deletion reason. The caller calls FormShow, optionally with a label, and after the
 * form closes reads deletedReason, which is filled only when Yes is pressed with text typed.
 */
using AppServer.AppCode;
using Data;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WinControls;

namespace AppServer.BaseForm
{
    public class frmAppDeleteConfirmation : AppFormBase
    {
        /// <summary>
        /// This field is set only in btnYes_Click, so null means No was pressed or the window was
        /// closed some other way; it is never reset, so a reused instance keeps an earlier reason.
        /// </summary>
        public string deletedReason;

        private IContainer components;
        private WinTextBox tbDeletedReason;
        private SimpleButton btnNo;
        private SimpleButton btnYes;

        public frmAppDeleteConfirmation()
        {
            InitializeComponent();
        }
        private void frmDeleteConfirmation_Load(object sender, EventArgs e)
        {
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            // Only empty text is rejected, so a reason made only of spaces is accepted; on
            // rejection the dialog stays open.
            if (string.IsNullOrEmpty(tbDeletedReason.Text))
            {

                AppHelper.ShowMessage(this, "Please type a reason");
                return;
            }
            deletedReason = tbDeletedReason.Text;
            this.Close();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            currentObj = null;
            this.Close();
        }

        public void FormShow(string label = "")
        {
            if (!string.IsNullOrEmpty(label))
            {
                // One text replaces both language captions, so the prompt reads the same in either
                // language.
                tbDeletedReason.Label = tbDeletedReason.LabelArabic = label;
            }
            this.OpenForm(this, true, false, false, false, null, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAppDeleteConfirmation));
            tbDeletedReason = new WinTextBox(components);
            btnNo = new SimpleButton();
            btnYes = new SimpleButton();
            this.SuspendLayout();
            // 
            // tbDeletedReason
            // 
            tbDeletedReason.DecmailRound = 2;
            tbDeletedReason.Label = "Delete Reason";
            tbDeletedReason.LabelArabic = "سبب الحذف";
            tbDeletedReason.Location = new System.Drawing.Point(80, 12);
            tbDeletedReason.Multiline = true;
            tbDeletedReason.Name = "tbDeletedReason";
            tbDeletedReason.Size = new System.Drawing.Size(350, 100);
            tbDeletedReason.TabIndex = 5;
            // 
            // btnNo
            // 
            btnNo.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnNo.Appearance.Options.UseFont = true;
            btnNo.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnNo.ImageOptions.SvgImage");
            btnNo.Location = new System.Drawing.Point(256, 118);
            btnNo.Name = "btnNo";
            btnNo.Size = new System.Drawing.Size(86, 41);
            btnNo.TabIndex = 3;
            btnNo.Text = "No";
            btnNo.Click += new EventHandler(btnNo_Click);
            // 
            // btnYes
            // 
            btnYes.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnYes.Appearance.Options.UseFont = true;
            btnYes.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnYes.ImageOptions.SvgImage");
            btnYes.Location = new System.Drawing.Point(164, 118);
            btnYes.Name = "btnYes";
            btnYes.Size = new System.Drawing.Size(86, 41);
            btnYes.TabIndex = 4;
            btnYes.Text = "Yes";
            btnYes.Click += new EventHandler(btnYes_Click);
            // 
            // frmDeleteConfirmation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(551, 176);
            this.Controls.Add(tbDeletedReason);
            this.Controls.Add(btnNo);
            this.Controls.Add(btnYes);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "frmDeleteConfirmation";
            this.Text = "Delete Confirmation";
            this.Load += new EventHandler(frmDeleteConfirmation_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
