namespace AccountsProj.Accounts.cheques
{
    partial class frmStatusChange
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStatusChange));
            this.cbchequeStatus = new WinControls.WinComboBox();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.cbClassification = new WinControls.WinLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cbClassification.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cbchequeStatus
            // 
            this.cbchequeStatus.ChekForItemExists = false;
            this.cbchequeStatus.FormattingEnabled = true;
            this.cbchequeStatus.Label = "cheque Status";
            this.cbchequeStatus.LabelArabic = "الحالة";
            this.cbchequeStatus.Location = new System.Drawing.Point(91, 39);
            this.cbchequeStatus.Name = "cbchequeStatus";
            this.cbchequeStatus.ShowUnselectedItem = false;
            this.cbchequeStatus.Size = new System.Drawing.Size(147, 21);
            this.cbchequeStatus.TabIndex = 109;
            // 
            // btnSave
            // 
            this.btnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageOptions.Image")));
            this.btnSave.Location = new System.Drawing.Point(1, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(41, 38);
            this.btnSave.TabIndex = 111;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cbClassification
            // 
            this.cbClassification.IsFinancialYear = false;
            this.cbClassification.IsTaxPeriod = false;
            this.cbClassification.Label = "Classification";
            this.cbClassification.LabelArabic = "تصنيف";
            this.cbClassification.Location = new System.Drawing.Point(91, 66);
            this.cbClassification.Name = "cbClassification";
            this.cbClassification.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbClassification.ShowUnselectedItem = true;
            this.cbClassification.Size = new System.Drawing.Size(147, 20);
            this.cbClassification.TabIndex = 1404;
            // 
            // frmStatusChange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(357, 137);
            this.Controls.Add(this.cbClassification);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cbchequeStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmStatusChange";
            this.Text = "Status Change";
            this.Load += new System.EventHandler(this.frmStatusChange_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cbClassification.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private WinControls.WinComboBox cbchequeStatus;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private WinControls.WinLookUpEdit cbClassification;
    }
}
