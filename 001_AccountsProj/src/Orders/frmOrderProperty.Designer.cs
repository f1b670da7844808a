namespace AccountsProj.Orders
{
    partial class frmOrderProperty
    {
        private System.ComponentModel.IContainer components = null;
        private WinControls.WinToolStripItm tsProperty;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.TextBox tbCode;
        private System.Windows.Forms.Label lblTbCode;
        private System.Windows.Forms.TextBox tbLocalName;
        private System.Windows.Forms.Label lblTbLocalName;
        private System.Windows.Forms.TextBox tbEnglishName;
        private System.Windows.Forms.Label lblTbEnglishName;
        private System.Windows.Forms.TextBox tbBookNumber;
        private System.Windows.Forms.Label lblTbBookNumber;
        private System.Windows.Forms.ComboBox cbOrderType;
        private System.Windows.Forms.Label lblCbOrderType;
        private System.Windows.Forms.ComboBox cbOrderKind;
        private System.Windows.Forms.Label lblCbOrderKind;
        private System.Windows.Forms.ComboBox cbRequestType;
        private System.Windows.Forms.Label lblCbRequestType;
        private System.Windows.Forms.TextBox tbNote;
        private System.Windows.Forms.Label lblTbNote;
        private System.Windows.Forms.CheckBox chkIsDefault;
        private System.Windows.Forms.CheckBox chkIsTouchScreen;
        private System.Windows.Forms.CheckBox chkPrintAfterSave;
        private System.Windows.Forms.CheckBox chkCloseAfterSaving;
        private System.Windows.Forms.ComboBox cbCurrency;
        private System.Windows.Forms.Label lblCbCurrency;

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
            this.tsProperty = new WinControls.WinToolStripItm(this.components);
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.lblTbCode = new System.Windows.Forms.Label();
            this.tbLocalName = new System.Windows.Forms.TextBox();
            this.lblTbLocalName = new System.Windows.Forms.Label();
            this.tbEnglishName = new System.Windows.Forms.TextBox();
            this.lblTbEnglishName = new System.Windows.Forms.Label();
            this.tbBookNumber = new System.Windows.Forms.TextBox();
            this.lblTbBookNumber = new System.Windows.Forms.Label();
            this.cbOrderType = new System.Windows.Forms.ComboBox();
            this.lblCbOrderType = new System.Windows.Forms.Label();
            this.cbOrderKind = new System.Windows.Forms.ComboBox();
            this.lblCbOrderKind = new System.Windows.Forms.Label();
            this.cbRequestType = new System.Windows.Forms.ComboBox();
            this.lblCbRequestType = new System.Windows.Forms.Label();
            this.tbNote = new System.Windows.Forms.TextBox();
            this.lblTbNote = new System.Windows.Forms.Label();
            this.chkIsDefault = new System.Windows.Forms.CheckBox();
            this.chkIsTouchScreen = new System.Windows.Forms.CheckBox();
            this.chkPrintAfterSave = new System.Windows.Forms.CheckBox();
            this.chkCloseAfterSaving = new System.Windows.Forms.CheckBox();
            this.cbCurrency = new System.Windows.Forms.ComboBox();
            this.lblCbCurrency = new System.Windows.Forms.Label();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsProperty
            // 
            this.tsProperty.Location = new System.Drawing.Point(0, 0);
            this.tsProperty.Name = "tsProperty";
            this.tsProperty.Size = new System.Drawing.Size(700, 38);
            this.tsProperty.TabIndex = 0;
            this.tsProperty.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsProperty_ItemClicked);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblTbCode);
            this.pnlHeader.Controls.Add(this.tbCode);
            this.pnlHeader.Controls.Add(this.lblTbLocalName);
            this.pnlHeader.Controls.Add(this.tbLocalName);
            this.pnlHeader.Controls.Add(this.lblTbEnglishName);
            this.pnlHeader.Controls.Add(this.tbEnglishName);
            this.pnlHeader.Controls.Add(this.lblTbBookNumber);
            this.pnlHeader.Controls.Add(this.tbBookNumber);
            this.pnlHeader.Controls.Add(this.lblCbOrderType);
            this.pnlHeader.Controls.Add(this.cbOrderType);
            this.pnlHeader.Controls.Add(this.lblCbOrderKind);
            this.pnlHeader.Controls.Add(this.cbOrderKind);
            this.pnlHeader.Controls.Add(this.lblCbRequestType);
            this.pnlHeader.Controls.Add(this.cbRequestType);
            this.pnlHeader.Controls.Add(this.lblTbNote);
            this.pnlHeader.Controls.Add(this.tbNote);
            this.pnlHeader.Controls.Add(this.chkIsDefault);
            this.pnlHeader.Controls.Add(this.chkIsTouchScreen);
            this.pnlHeader.Controls.Add(this.chkPrintAfterSave);
            this.pnlHeader.Controls.Add(this.chkCloseAfterSaving);
            this.pnlHeader.Controls.Add(this.lblCbCurrency);
            this.pnlHeader.Controls.Add(this.cbCurrency);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHeader.Location = new System.Drawing.Point(0, 38);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(700, 224);
            this.pnlHeader.TabIndex = 1;
            // 
            // lblTbCode
            // 
            this.lblTbCode.AutoSize = true;
            this.lblTbCode.Location = new System.Drawing.Point(8, 12);
            this.lblTbCode.Name = "lblTbCode";
            this.lblTbCode.Text = "Code";
            // 
            // tbCode
            // 
            this.tbCode.Location = new System.Drawing.Point(118, 8);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(200, 20);
            this.tbCode.TabIndex = 1;
            // 
            // lblTbLocalName
            // 
            this.lblTbLocalName.AutoSize = true;
            this.lblTbLocalName.Location = new System.Drawing.Point(338, 12);
            this.lblTbLocalName.Name = "lblTbLocalName";
            this.lblTbLocalName.Text = "Local Name";
            // 
            // tbLocalName
            // 
            this.tbLocalName.Location = new System.Drawing.Point(448, 8);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(200, 20);
            this.tbLocalName.TabIndex = 2;
            // 
            // lblTbEnglishName
            // 
            this.lblTbEnglishName.AutoSize = true;
            this.lblTbEnglishName.Location = new System.Drawing.Point(8, 42);
            this.lblTbEnglishName.Name = "lblTbEnglishName";
            this.lblTbEnglishName.Text = "English Name";
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.Location = new System.Drawing.Point(118, 38);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(200, 20);
            this.tbEnglishName.TabIndex = 3;
            // 
            // lblTbBookNumber
            // 
            this.lblTbBookNumber.AutoSize = true;
            this.lblTbBookNumber.Location = new System.Drawing.Point(338, 42);
            this.lblTbBookNumber.Name = "lblTbBookNumber";
            this.lblTbBookNumber.Text = "Book Number";
            // 
            // tbBookNumber
            // 
            this.tbBookNumber.Location = new System.Drawing.Point(448, 38);
            this.tbBookNumber.Name = "tbBookNumber";
            this.tbBookNumber.Size = new System.Drawing.Size(200, 20);
            this.tbBookNumber.TabIndex = 4;
            // 
            // lblCbOrderType
            // 
            this.lblCbOrderType.AutoSize = true;
            this.lblCbOrderType.Location = new System.Drawing.Point(8, 72);
            this.lblCbOrderType.Name = "lblCbOrderType";
            this.lblCbOrderType.Text = "Order Type";
            // 
            // cbOrderType
            // 
            this.cbOrderType.Location = new System.Drawing.Point(118, 68);
            this.cbOrderType.Name = "cbOrderType";
            this.cbOrderType.Size = new System.Drawing.Size(200, 20);
            this.cbOrderType.TabIndex = 5;
            // 
            // lblCbOrderKind
            // 
            this.lblCbOrderKind.AutoSize = true;
            this.lblCbOrderKind.Location = new System.Drawing.Point(338, 72);
            this.lblCbOrderKind.Name = "lblCbOrderKind";
            this.lblCbOrderKind.Text = "Order Kind";
            // 
            // cbOrderKind
            // 
            this.cbOrderKind.Location = new System.Drawing.Point(448, 68);
            this.cbOrderKind.Name = "cbOrderKind";
            this.cbOrderKind.Size = new System.Drawing.Size(200, 20);
            this.cbOrderKind.TabIndex = 6;
            // 
            // lblCbRequestType
            // 
            this.lblCbRequestType.AutoSize = true;
            this.lblCbRequestType.Location = new System.Drawing.Point(8, 102);
            this.lblCbRequestType.Name = "lblCbRequestType";
            this.lblCbRequestType.Text = "Request Type";
            // 
            // cbRequestType
            // 
            this.cbRequestType.Location = new System.Drawing.Point(118, 98);
            this.cbRequestType.Name = "cbRequestType";
            this.cbRequestType.Size = new System.Drawing.Size(200, 20);
            this.cbRequestType.TabIndex = 7;
            // 
            // lblTbNote
            // 
            this.lblTbNote.AutoSize = true;
            this.lblTbNote.Location = new System.Drawing.Point(338, 102);
            this.lblTbNote.Name = "lblTbNote";
            this.lblTbNote.Text = "Note";
            // 
            // tbNote
            // 
            this.tbNote.Location = new System.Drawing.Point(448, 98);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(200, 20);
            this.tbNote.TabIndex = 8;
            // 
            // chkIsDefault
            // 
            this.chkIsDefault.Location = new System.Drawing.Point(8, 128);
            this.chkIsDefault.Name = "chkIsDefault";
            this.chkIsDefault.Size = new System.Drawing.Size(200, 20);
            this.chkIsDefault.TabIndex = 9;
            this.chkIsDefault.Text = "Default";
            // 
            // chkIsTouchScreen
            // 
            this.chkIsTouchScreen.Location = new System.Drawing.Point(338, 128);
            this.chkIsTouchScreen.Name = "chkIsTouchScreen";
            this.chkIsTouchScreen.Size = new System.Drawing.Size(200, 20);
            this.chkIsTouchScreen.TabIndex = 10;
            this.chkIsTouchScreen.Text = "Touch Screen";
            // 
            // chkPrintAfterSave
            // 
            this.chkPrintAfterSave.Location = new System.Drawing.Point(8, 158);
            this.chkPrintAfterSave.Name = "chkPrintAfterSave";
            this.chkPrintAfterSave.Size = new System.Drawing.Size(200, 20);
            this.chkPrintAfterSave.TabIndex = 11;
            this.chkPrintAfterSave.Text = "Print After Save";
            // 
            // chkCloseAfterSaving
            // 
            this.chkCloseAfterSaving.Location = new System.Drawing.Point(338, 158);
            this.chkCloseAfterSaving.Name = "chkCloseAfterSaving";
            this.chkCloseAfterSaving.Size = new System.Drawing.Size(200, 20);
            this.chkCloseAfterSaving.TabIndex = 12;
            this.chkCloseAfterSaving.Text = "Close After Saving";
            // 
            // lblCbCurrency
            // 
            this.lblCbCurrency.AutoSize = true;
            this.lblCbCurrency.Location = new System.Drawing.Point(8, 192);
            this.lblCbCurrency.Name = "lblCbCurrency";
            this.lblCbCurrency.Text = "Currency";
            // 
            // cbCurrency
            // 
            this.cbCurrency.Location = new System.Drawing.Point(118, 188);
            this.cbCurrency.Name = "cbCurrency";
            this.cbCurrency.Size = new System.Drawing.Size(200, 20);
            this.cbCurrency.TabIndex = 13;
            // 
            // frmOrderProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 262);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.tsProperty);
            this.Name = "frmOrderProperty";
            this.Text = "Order Property";
            this.Load += new System.EventHandler(this.frmOrderProperty_Load);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

