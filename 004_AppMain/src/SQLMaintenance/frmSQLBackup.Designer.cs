namespace AppMain.SQLMaintenance
{
    partial class frmSQLBackup
    {
        private System.ComponentModel.IContainer components = null;

        #region Controls
        private System.Windows.Forms.Label lblDataBaseName;
        private System.Windows.Forms.TextBox tbDataBaseName;
        private System.Windows.Forms.Label lblBackupTo;
        private System.Windows.Forms.TextBox tbBackupTo;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnBackup;
        private System.Windows.Forms.Button btnClose;
        #endregion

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
            this.lblDataBaseName = new System.Windows.Forms.Label();
            this.tbDataBaseName = new System.Windows.Forms.TextBox();
            this.lblBackupTo = new System.Windows.Forms.Label();
            this.tbBackupTo = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnBackup = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDataBaseName
            // 
            this.lblDataBaseName.Location = new System.Drawing.Point(12, 15);
            this.lblDataBaseName.Name = "lblDataBaseName";
            this.lblDataBaseName.Size = new System.Drawing.Size(90, 20);
            this.lblDataBaseName.Text = "Data Base";
            // 
            // tbDataBaseName
            // 
            this.tbDataBaseName.Location = new System.Drawing.Point(108, 12);
            this.tbDataBaseName.Name = "tbDataBaseName";
            this.tbDataBaseName.ReadOnly = true;
            this.tbDataBaseName.Size = new System.Drawing.Size(300, 20);
            // 
            // lblBackupTo
            // 
            this.lblBackupTo.Location = new System.Drawing.Point(12, 45);
            this.lblBackupTo.Name = "lblBackupTo";
            this.lblBackupTo.Size = new System.Drawing.Size(90, 20);
            this.lblBackupTo.Text = "Backup To";
            // 
            // tbBackupTo
            // 
            this.tbBackupTo.Location = new System.Drawing.Point(108, 42);
            this.tbBackupTo.Name = "tbBackupTo";
            this.tbBackupTo.Size = new System.Drawing.Size(262, 20);
            this.tbBackupTo.TabIndex = 0;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(376, 41);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(32, 22);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 75);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(396, 18);
            // 
            // btnBackup
            // 
            this.btnBackup.Location = new System.Drawing.Point(232, 104);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(85, 26);
            this.btnBackup.TabIndex = 2;
            this.btnBackup.Text = "Backup";
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(323, 104);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 26);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmSQLBackup
            // 
            this.ClientSize = new System.Drawing.Size(422, 142);
            this.Controls.Add(this.lblDataBaseName);
            this.Controls.Add(this.tbDataBaseName);
            this.Controls.Add(this.lblBackupTo);
            this.Controls.Add(this.tbBackupTo);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnBackup);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSQLBackup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Data Base Backup";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
