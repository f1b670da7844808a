namespace AppMain.Admin
{
    partial class frmUserCopy
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private WinControls.WinToolStripItm tsUserItem;
        private WinControls.WinTextBox tbNumber;
        private WinControls.WinTextBox tbLocalName;
        private WinControls.WinTextBox tbCode;
        private WinControls.WinTextBox tbEnglishName;
        private WinControls.WinTextBox tbUserName;
        private WinControls.WinTextBox tbPassword;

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
            this.tsUserItem = new WinControls.WinToolStripItm(this.components);
            this.tbNumber = new WinControls.WinTextBox(this.components);
            this.tbLocalName = new WinControls.WinTextBox(this.components);
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.tbEnglishName = new WinControls.WinTextBox(this.components);
            this.tbUserName = new WinControls.WinTextBox(this.components);
            this.tbPassword = new WinControls.WinTextBox(this.components);
            this.SuspendLayout();
            // 
            // tsUserItem
            // 
            this.tsUserItem.Location = new System.Drawing.Point(0, 0);
            this.tsUserItem.Name = "tsUserItem";
            this.tsUserItem.ShowNavigation = false;
            this.tsUserItem.Size = new System.Drawing.Size(674, 38);
            this.tsUserItem.TabIndex = 1;
            this.tsUserItem.tb_KeyDown = null;
            this.tsUserItem.Text = "winToolStripItm1";
            this.tsUserItem.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsUserItem_ItemClicked);
            // 
            // tbNumber
            // 
            this.tbNumber.DecmailRound = 2;
            this.tbNumber.Enabled = false;
            this.tbNumber.Label = "Number";
            this.tbNumber.LabelArabic = "الرقم";
            this.tbNumber.Location = new System.Drawing.Point(81, 50);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(165, 20);
            this.tbNumber.TabIndex = 8;
            // 
            // tbLocalName
            // 
            this.tbLocalName.DecmailRound = 2;
            this.tbLocalName.Label = "Local Name";
            this.tbLocalName.LabelArabic = "الاسم";
            this.tbLocalName.Location = new System.Drawing.Point(81, 102);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(165, 20);
            this.tbLocalName.TabIndex = 10;
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 2;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "الكود";
            this.tbCode.Location = new System.Drawing.Point(347, 50);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(165, 20);
            this.tbCode.TabIndex = 9;
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.DecmailRound = 2;
            this.tbEnglishName.Label = "English Name";
            this.tbEnglishName.LabelArabic = "الاسم الاجنبي";
            this.tbEnglishName.Location = new System.Drawing.Point(347, 76);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(165, 20);
            this.tbEnglishName.TabIndex = 11;
            // 
            // tbUserName
            // 
            this.tbUserName.DecmailRound = 2;
            this.tbUserName.Label = "User Name";
            this.tbUserName.LabelArabic = "اسم المستخدم";
            this.tbUserName.Location = new System.Drawing.Point(81, 76);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Size = new System.Drawing.Size(165, 20);
            this.tbUserName.TabIndex = 12;
            // 
            // tbPassword
            // 
            this.tbPassword.DecmailRound = 2;
            this.tbPassword.Label = "Password";
            this.tbPassword.LabelArabic = "الرقم السري";
            this.tbPassword.Location = new System.Drawing.Point(347, 102);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(165, 20);
            this.tbPassword.TabIndex = 13;
            // 
            // frmUserCopy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(674, 171);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.tbLocalName);
            this.Controls.Add(this.tbCode);
            this.Controls.Add(this.tbEnglishName);
            this.Controls.Add(this.tbUserName);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.tsUserItem);
            this.Name = "frmUserCopy";
            this.Text = "User Copy";
            this.Load += new System.EventHandler(this.frmUserCopy_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
