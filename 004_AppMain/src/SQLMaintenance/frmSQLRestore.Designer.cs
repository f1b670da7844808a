namespace AppMain.SQLMaintenance
{
    partial class frmSQLRestore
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSQLRestore));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.btnRestore = new System.Windows.Forms.Button();
            this.tbDataBaseName = new WinControls.WinTextBox(this.components);
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.cbServer = new WinControls.WinComboBox();
            this.pbConnectionCheck = new System.Windows.Forms.PictureBox();
            this.tbPassword = new WinControls.WinTextBox(this.components);
            this.tbUser = new WinControls.WinTextBox(this.components);
            this.tbDataBase = new WinControls.WinTextBox(this.components);
            this.cbDBType = new WinControls.WinComboBox();
            this.MSIntergatedSecurity = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbCreateNew = new System.Windows.Forms.CheckBox();
            this.stbRestoreFrom = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pbConnectionCheck)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbRestoreFrom.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRestore
            // 
            this.btnRestore.Image = ((System.Drawing.Image)(resources.GetObject("btnRestore.Image")));
            this.btnRestore.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRestore.Location = new System.Drawing.Point(157, 82);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(94, 41);
            this.btnRestore.TabIndex = 7;
            this.btnRestore.Text = "Restore";
            this.btnRestore.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // tbDataBaseName
            // 
            this.tbDataBaseName.DecmailRound = 2;
            this.tbDataBaseName.DelayedTextChangedTimeout = 0;
            this.tbDataBaseName.IsDecmailRound = false;
            this.tbDataBaseName.Label = "DataBase Name";
            this.tbDataBaseName.LabelArabic = "اسم الملف";
            this.tbDataBaseName.Location = new System.Drawing.Point(157, 56);
            this.tbDataBaseName.Name = "tbDataBaseName";
            this.tbDataBaseName.ReadOnly = true;
            this.tbDataBaseName.Size = new System.Drawing.Size(145, 20);
            this.tbDataBaseName.TabIndex = 10;
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.GreenYellow;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Location = new System.Drawing.Point(308, 56);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(141, 66);
            this.progressPanel1.TabIndex = 13;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // cbServer
            // 
            this.cbServer.ChekForItemExists = false;
            this.cbServer.FormattingEnabled = true;
            this.cbServer.ItemsDataSource = null;
            this.cbServer.Label = "Server";
            this.cbServer.LabelArabic = "المخدم";
            this.cbServer.Location = new System.Drawing.Point(126, 37);
            this.cbServer.Name = "cbServer";
            this.cbServer.ShowUnselectedItem = false;
            this.cbServer.Size = new System.Drawing.Size(150, 21);
            this.cbServer.TabIndex = 40;
            // 
            // pbConnectionCheck
            // 
            this.pbConnectionCheck.BackColor = System.Drawing.Color.Transparent;
            this.pbConnectionCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbConnectionCheck.Image = ((System.Drawing.Image)(resources.GetObject("pbConnectionCheck.Image")));
            this.pbConnectionCheck.Location = new System.Drawing.Point(602, 3);
            this.pbConnectionCheck.Name = "pbConnectionCheck";
            this.pbConnectionCheck.Size = new System.Drawing.Size(41, 42);
            this.pbConnectionCheck.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbConnectionCheck.TabIndex = 39;
            this.pbConnectionCheck.TabStop = false;
            this.pbConnectionCheck.Click += new System.EventHandler(this.pbConnectionCheck_Click);
            // 
            // tbPassword
            // 
            this.tbPassword.DecmailRound = 2;
            this.tbPassword.DelayedTextChangedTimeout = 0;
            this.tbPassword.IsDecmailRound = false;
            this.tbPassword.Label = "Password";
            this.tbPassword.LabelArabic = "الرقم السري";
            this.tbPassword.Location = new System.Drawing.Point(444, 37);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(150, 20);
            this.tbPassword.TabIndex = 36;
            this.tbPassword.Text = "<password>";
            // 
            // tbUser
            // 
            this.tbUser.DecmailRound = 2;
            this.tbUser.DelayedTextChangedTimeout = 0;
            this.tbUser.IsDecmailRound = false;
            this.tbUser.Label = "User Name";
            this.tbUser.LabelArabic = "المستخدم";
            this.tbUser.Location = new System.Drawing.Point(126, 63);
            this.tbUser.Name = "tbUser";
            this.tbUser.Size = new System.Drawing.Size(150, 20);
            this.tbUser.TabIndex = 35;
            this.tbUser.Text = "sa";
            // 
            // tbDataBase
            // 
            this.tbDataBase.DecmailRound = 2;
            this.tbDataBase.DelayedTextChangedTimeout = 0;
            this.tbDataBase.IsDecmailRound = false;
            this.tbDataBase.Label = "DataBase";
            this.tbDataBase.LabelArabic = "قاعدة البيانات";
            this.tbDataBase.Location = new System.Drawing.Point(444, 63);
            this.tbDataBase.Name = "tbDataBase";
            this.tbDataBase.Size = new System.Drawing.Size(150, 20);
            this.tbDataBase.TabIndex = 38;
            this.tbDataBase.Text = "myCompany";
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
            this.cbDBType.ItemsDataSource = null;
            this.cbDBType.Label = "Server";
            this.cbDBType.LabelArabic = "المخدم";
            this.cbDBType.Location = new System.Drawing.Point(126, 10);
            this.cbDBType.Name = "cbDBType";
            this.cbDBType.ShowUnselectedItem = false;
            this.cbDBType.Size = new System.Drawing.Size(150, 21);
            this.cbDBType.TabIndex = 34;
            // 
            // MSIntergatedSecurity
            // 
            this.MSIntergatedSecurity.AutoSize = true;
            this.MSIntergatedSecurity.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.MSIntergatedSecurity.Location = new System.Drawing.Point(449, 12);
            this.MSIntergatedSecurity.Name = "MSIntergatedSecurity";
            this.MSIntergatedSecurity.Size = new System.Drawing.Size(51, 17);
            this.MSIntergatedSecurity.TabIndex = 37;
            this.MSIntergatedSecurity.Text = "Auth.";
            this.MSIntergatedSecurity.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pbConnectionCheck);
            this.panel1.Controls.Add(this.cbServer);
            this.panel1.Controls.Add(this.tbPassword);
            this.panel1.Controls.Add(this.MSIntergatedSecurity);
            this.panel1.Controls.Add(this.tbUser);
            this.panel1.Controls.Add(this.cbDBType);
            this.panel1.Controls.Add(this.tbDataBase);
            this.panel1.Location = new System.Drawing.Point(12, 158);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(796, 102);
            this.panel1.TabIndex = 42;
            this.panel1.Visible = false;
            // 
            // cbCreateNew
            // 
            this.cbCreateNew.AutoSize = true;
            this.cbCreateNew.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbCreateNew.Location = new System.Drawing.Point(157, 135);
            this.cbCreateNew.Name = "cbCreateNew";
            this.cbCreateNew.Size = new System.Drawing.Size(131, 17);
            this.cbCreateNew.TabIndex = 37;
            this.cbCreateNew.Text = "Create New Database";
            this.cbCreateNew.Click += new System.EventHandler(this.cbCreateNew_Click);
            // 
            // stbRestoreFrom
            // 
            this.stbRestoreFrom.Label = "Restore From";
            this.stbRestoreFrom.LabelArabic = "إستعاده من";
            this.stbRestoreFrom.Location = new System.Drawing.Point(157, 30);
            this.stbRestoreFrom.Name = "stbRestoreFrom";
            this.stbRestoreFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, true, true, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right)});
            this.stbRestoreFrom.Size = new System.Drawing.Size(400, 20);
            this.stbRestoreFrom.TabIndex = 46;
            this.stbRestoreFrom.SelectClick += new System.EventHandler(this.stbRestoreFrom_SelectClick);
            // 
            // frmSQLRestore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(815, 265);
            this.Controls.Add(this.stbRestoreFrom);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.progressPanel1);
            this.Controls.Add(this.tbDataBaseName);
            this.Controls.Add(this.cbCreateNew);
            this.Controls.Add(this.btnRestore);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSQLRestore";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SQL Restore";
            this.Load += new System.EventHandler(this.frmSQLRestore_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbConnectionCheck)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbRestoreFrom.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnRestore;
        private WinControls.WinTextBox tbDataBaseName;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private WinControls.WinComboBox cbServer;
        private System.Windows.Forms.PictureBox pbConnectionCheck;
        private WinControls.WinTextBox tbPassword;
        private WinControls.WinTextBox tbUser;
        private WinControls.WinTextBox tbDataBase;
        private WinControls.WinComboBox cbDBType;
        private System.Windows.Forms.CheckBox MSIntergatedSecurity;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox cbCreateNew;
        private WinControls.WinButtonEdit stbRestoreFrom;
    }
}
