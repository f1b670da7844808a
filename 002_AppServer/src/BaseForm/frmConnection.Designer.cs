namespace AppServer.BaseForm
{
    partial class frmConnection
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.panelMySql = new System.Windows.Forms.Panel();
            this.MyServer = new WinControls.WinTextBox(this.components);
            this.MyDB = new WinControls.WinTextBox(this.components);
            this.MyUser = new WinControls.WinTextBox(this.components);
            this.MyPassword = new WinControls.WinTextBox(this.components);
            this.panelOracle = new System.Windows.Forms.Panel();
            this.ORDatabase = new WinControls.WinTextBox(this.components);
            this.ORUser = new WinControls.WinTextBox(this.components);
            this.ORPassword = new WinControls.WinTextBox(this.components);
            this.ORServer = new WinControls.WinTextBox(this.components);
            this.panelmsSql = new System.Windows.Forms.Panel();
            this.cbMSServer = new WinControls.WinComboBox();
            this.MSDatabase = new WinControls.WinTextBox(this.components);
            this.MSUser = new WinControls.WinTextBox(this.components);
            this.MSPassword = new WinControls.WinTextBox(this.components);
            this.cbUpdateDataBase = new System.Windows.Forms.CheckBox();
            this.MSIntergatedSecurity = new System.Windows.Forms.CheckBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.tsCreateDataBase = new WinControls.WinToolStripItm(this.components);
            this.MSServer = new WinControls.WinTextBox(this.components);
            this.cbDBType = new WinControls.WinComboBox();
            this.cbIsAudited = new System.Windows.Forms.CheckBox();
            this.panelMySql.SuspendLayout();
            this.panelOracle.SuspendLayout();
            this.panelmsSql.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMySql
            // 
            this.panelMySql.Controls.Add(this.MyServer);
            this.panelMySql.Controls.Add(this.MyDB);
            this.panelMySql.Controls.Add(this.MyUser);
            this.panelMySql.Controls.Add(this.MyPassword);
            this.panelMySql.Location = new System.Drawing.Point(16, 118);
            this.panelMySql.Name = "panelMySql";
            this.panelMySql.Size = new System.Drawing.Size(303, 124);
            this.panelMySql.TabIndex = 14;
            this.panelMySql.Visible = false;
            // 
            // MyServer
            // 
            this.MyServer.DecmailRound = 2;
            this.MyServer.Label = "Server";
            this.MyServer.LabelArabic = "Server";
            this.MyServer.Location = new System.Drawing.Point(87, 12);
            this.MyServer.Name = "MyServer";
            this.MyServer.Size = new System.Drawing.Size(190, 20);
            this.MyServer.TabIndex = 0;
            // 
            // MyDB
            // 
            this.MyDB.DecmailRound = 2;
            this.MyDB.Label = "DataBase";
            this.MyDB.LabelArabic = "DataBase";
            this.MyDB.Location = new System.Drawing.Point(87, 38);
            this.MyDB.Name = "MyDB";
            this.MyDB.Size = new System.Drawing.Size(190, 20);
            this.MyDB.TabIndex = 1;
            // 
            // MyUser
            // 
            this.MyUser.DecmailRound = 2;
            this.MyUser.Label = "User";
            this.MyUser.LabelArabic = "User";
            this.MyUser.Location = new System.Drawing.Point(87, 64);
            this.MyUser.Name = "MyUser";
            this.MyUser.Size = new System.Drawing.Size(190, 20);
            this.MyUser.TabIndex = 2;
            // 
            // MyPassword
            // 
            this.MyPassword.DecmailRound = 2;
            this.MyPassword.Label = "Password";
            this.MyPassword.LabelArabic = "Password";
            this.MyPassword.Location = new System.Drawing.Point(87, 90);
            this.MyPassword.Name = "MyPassword";
            this.MyPassword.Size = new System.Drawing.Size(190, 20);
            this.MyPassword.TabIndex = 3;
            // 
            // panelOracle
            // 
            this.panelOracle.Controls.Add(this.ORDatabase);
            this.panelOracle.Controls.Add(this.ORUser);
            this.panelOracle.Controls.Add(this.ORPassword);
            this.panelOracle.Controls.Add(this.ORServer);
            this.panelOracle.Location = new System.Drawing.Point(325, 118);
            this.panelOracle.Name = "panelOracle";
            this.panelOracle.Size = new System.Drawing.Size(303, 124);
            this.panelOracle.TabIndex = 100;
            this.panelOracle.Visible = false;
            // 
            // ORDatabase
            // 
            this.ORDatabase.DecmailRound = 2;
            this.ORDatabase.Label = "DataBase";
            this.ORDatabase.LabelArabic = "DataBase";
            this.ORDatabase.Location = new System.Drawing.Point(95, 38);
            this.ORDatabase.Name = "ORDatabase";
            this.ORDatabase.Size = new System.Drawing.Size(190, 20);
            this.ORDatabase.TabIndex = 1;
            // 
            // ORUser
            // 
            this.ORUser.DecmailRound = 2;
            this.ORUser.Label = "User";
            this.ORUser.LabelArabic = "User";
            this.ORUser.Location = new System.Drawing.Point(95, 64);
            this.ORUser.Name = "ORUser";
            this.ORUser.Size = new System.Drawing.Size(190, 20);
            this.ORUser.TabIndex = 2;
            // 
            // ORPassword
            // 
            this.ORPassword.DecmailRound = 2;
            this.ORPassword.Label = "Password";
            this.ORPassword.LabelArabic = "Password";
            this.ORPassword.Location = new System.Drawing.Point(95, 90);
            this.ORPassword.Name = "ORPassword";
            this.ORPassword.Size = new System.Drawing.Size(190, 20);
            this.ORPassword.TabIndex = 3;
            // 
            // ORServer
            // 
            this.ORServer.DecmailRound = 2;
            this.ORServer.Label = "Server";
            this.ORServer.LabelArabic = "Server";
            this.ORServer.Location = new System.Drawing.Point(95, 12);
            this.ORServer.Name = "ORServer";
            this.ORServer.Size = new System.Drawing.Size(190, 20);
            this.ORServer.TabIndex = 0;
            // 
            // panelmsSql
            // 
            this.panelmsSql.Controls.Add(this.cbMSServer);
            this.panelmsSql.Controls.Add(this.MSDatabase);
            this.panelmsSql.Controls.Add(this.MSUser);
            this.panelmsSql.Controls.Add(this.MSPassword);
            this.panelmsSql.Controls.Add(this.cbUpdateDataBase);
            this.panelmsSql.Controls.Add(this.MSIntergatedSecurity);
            this.panelmsSql.Location = new System.Drawing.Point(325, 248);
            this.panelmsSql.Name = "panelmsSql";
            this.panelmsSql.Size = new System.Drawing.Size(303, 135);
            this.panelmsSql.TabIndex = 104;
            this.panelmsSql.Visible = false;
            // 
            // cbMSServer
            // 
            this.cbMSServer.ChekForItemExists = false;
            this.cbMSServer.FormattingEnabled = true;
            this.cbMSServer.Label = "Server";
            this.cbMSServer.LabelArabic = "Server";
            this.cbMSServer.Location = new System.Drawing.Point(95, 9);
            this.cbMSServer.Name = "cbMSServer";
            this.cbMSServer.ShowUnselectedItem = false;
            this.cbMSServer.Size = new System.Drawing.Size(190, 21);
            this.cbMSServer.TabIndex = 8;
            // 
            // MSDatabase
            // 
            this.MSDatabase.DecmailRound = 2;
            this.MSDatabase.Label = "DataBase";
            this.MSDatabase.LabelArabic = "DataBase";
            this.MSDatabase.Location = new System.Drawing.Point(95, 35);
            this.MSDatabase.Name = "MSDatabase";
            this.MSDatabase.Size = new System.Drawing.Size(190, 20);
            this.MSDatabase.TabIndex = 1;
            // 
            // MSUser
            // 
            this.MSUser.DecmailRound = 2;
            this.MSUser.Label = "User";
            this.MSUser.LabelArabic = "User";
            this.MSUser.Location = new System.Drawing.Point(95, 61);
            this.MSUser.Name = "MSUser";
            this.MSUser.Size = new System.Drawing.Size(190, 20);
            this.MSUser.TabIndex = 2;
            // 
            // MSPassword
            // 
            this.MSPassword.DecmailRound = 2;
            this.MSPassword.Label = "Password";
            this.MSPassword.LabelArabic = "Password";
            this.MSPassword.Location = new System.Drawing.Point(95, 87);
            this.MSPassword.Name = "MSPassword";
            this.MSPassword.Size = new System.Drawing.Size(190, 20);
            this.MSPassword.TabIndex = 3;
            // 
            // cbUpdateDataBase
            // 
            this.cbUpdateDataBase.AutoSize = true;
            this.cbUpdateDataBase.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbUpdateDataBase.Location = new System.Drawing.Point(169, 115);
            this.cbUpdateDataBase.Name = "cbUpdateDataBase";
            this.cbUpdateDataBase.Size = new System.Drawing.Size(110, 17);
            this.cbUpdateDataBase.TabIndex = 4;
            this.cbUpdateDataBase.Text = "Update Database";
            // 
            // MSIntergatedSecurity
            // 
            this.MSIntergatedSecurity.AutoSize = true;
            this.MSIntergatedSecurity.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.MSIntergatedSecurity.Location = new System.Drawing.Point(71, 116);
            this.MSIntergatedSecurity.Name = "MSIntergatedSecurity";
            this.MSIntergatedSecurity.Size = new System.Drawing.Size(51, 17);
            this.MSIntergatedSecurity.TabIndex = 4;
            this.MSIntergatedSecurity.Text = "Auth.";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // tsCreateDataBase
            // 
            this.tsCreateDataBase.Location = new System.Drawing.Point(0, 0);
            this.tsCreateDataBase.Name = "tsCreateDataBase";
            this.tsCreateDataBase.Size = new System.Drawing.Size(930, 38);
            this.tsCreateDataBase.TabIndex = 105;
            this.tsCreateDataBase.tb_KeyDown = null;
            this.tsCreateDataBase.Text = "winToolStripItm1";
            this.tsCreateDataBase.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsCreateDataBase_ItemClicked);
            // 
            // MSServer
            // 
            this.MSServer.DecmailRound = 2;
            this.MSServer.Label = null;
            this.MSServer.LabelArabic = null;
            this.MSServer.Location = new System.Drawing.Point(724, 442);
            this.MSServer.Name = "MSServer";
            this.MSServer.Size = new System.Drawing.Size(206, 20);
            this.MSServer.TabIndex = 0;
            // 
            // cbDBType
            // 
            this.cbDBType.ChekForItemExists = false;
            this.cbDBType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDBType.FormattingEnabled = true;
            this.cbDBType.Items.AddRange(new object[] {
            "Oracel",
            "Microsoft SQL Server",
            "PostgreSQL",
            "SQLite",
            "MySQL 5",
            "Firebird",
            "DB2UDB"});
            this.cbDBType.Label = "S";
            this.cbDBType.LabelArabic = "S";
            this.cbDBType.Location = new System.Drawing.Point(41, 56);
            this.cbDBType.Name = "cbDBType";
            this.cbDBType.ShowUnselectedItem = false;
            this.cbDBType.Size = new System.Drawing.Size(252, 21);
            this.cbDBType.TabIndex = 13;
            this.cbDBType.SelectedIndexChanged += new System.EventHandler(this.cbDBType_SelectedIndexChanged);
            // 
            // cbIsAudited
            // 
            this.cbIsAudited.AutoSize = true;
            this.cbIsAudited.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbIsAudited.Location = new System.Drawing.Point(41, 83);
            this.cbIsAudited.Name = "cbIsAudited";
            this.cbIsAudited.Size = new System.Drawing.Size(62, 17);
            this.cbIsAudited.TabIndex = 4;
            this.cbIsAudited.Text = "Audited";
            // 
            // frmConnection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(930, 485);
            this.Controls.Add(this.tsCreateDataBase);
            this.Controls.Add(this.panelmsSql);
            this.Controls.Add(this.MSServer);
            this.Controls.Add(this.cbIsAudited);
            this.Controls.Add(this.panelOracle);
            this.Controls.Add(this.panelMySql);
            this.Controls.Add(this.cbDBType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmConnection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DB Connection";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmConnection_FormClosing);
            this.Load += new System.EventHandler(this.frmConnection_Load);
            this.panelMySql.ResumeLayout(false);
            this.panelMySql.PerformLayout();
            this.panelOracle.ResumeLayout(false);
            this.panelOracle.PerformLayout();
            this.panelmsSql.ResumeLayout(false);
            this.panelmsSql.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private WinControls.WinComboBox cbDBType;
        private System.Windows.Forms.Panel panelMySql;
        private WinControls.WinTextBox MyServer;
        private WinControls.WinTextBox MyDB;
        private WinControls.WinTextBox MyUser;
        private WinControls.WinTextBox MyPassword;
        private System.Windows.Forms.Panel panelOracle;
        private WinControls.WinTextBox ORDatabase;
        private WinControls.WinTextBox ORUser;
        private WinControls.WinTextBox ORPassword;
        private WinControls.WinTextBox ORServer;
        private System.Windows.Forms.Panel panelmsSql;
        private WinControls.WinTextBox MSServer;
        private WinControls.WinTextBox MSDatabase;
        private WinControls.WinTextBox MSUser;
        private WinControls.WinTextBox MSPassword;
        private System.Windows.Forms.CheckBox MSIntergatedSecurity;
        private WinControls.WinToolStripItm tsCreateDataBase;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.CheckBox cbUpdateDataBase;
        private WinControls.WinComboBox cbMSServer;
        private System.Windows.Forms.CheckBox cbIsAudited;
    }
}
