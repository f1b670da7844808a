namespace Settings.DisplayScreen
{
    partial class ucDisplayScreen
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucDisplayScreen));
            this.btnSave = new System.Windows.Forms.Button();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnConnect = new DevExpress.XtraEditors.SimpleButton();
            this.tbLine1 = new WinControls.WinTextBox(this.components);
            this.cbScreen = new WinControls.WinComboBox();
            this.cbPortName = new WinControls.WinComboBox();
            this.cbIsActive = new WinControls.WinCheckBox();
            this.btnFilePath = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnFilePath.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackgroundImage = global::Settings.Properties.Resources.Save_32x32;
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSave.Location = new System.Drawing.Point(407, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(38, 34);
            this.btnSave.TabIndex = 152;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnConnect);
            this.panelControl1.Controls.Add(this.tbLine1);
            this.panelControl1.Location = new System.Drawing.Point(3, 89);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(439, 63);
            this.panelControl1.TabIndex = 159;
            // 
            // btnConnect
            // 
            this.btnConnect.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnConnect.ImageOptions.SvgImage")));
            this.btnConnect.Location = new System.Drawing.Point(327, 5);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(107, 34);
            this.btnConnect.TabIndex = 158;
            this.btnConnect.Text = "Connect";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // tbLine1
            // 
            this.tbLine1.DecmailRound = 2;
            this.tbLine1.DelayedTextChangedTimeout = 0;
            this.tbLine1.IsDecmailRound = false;
            this.tbLine1.Label = "Line1";
            this.tbLine1.LabelArabic = "سطر 1";
            this.tbLine1.Location = new System.Drawing.Point(106, 35);
            this.tbLine1.Name = "tbLine1";
            this.tbLine1.Size = new System.Drawing.Size(173, 21);
            this.tbLine1.TabIndex = 155;
            this.tbLine1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLine1_KeyPress);
            // 
            // cbScreen
            // 
            this.cbScreen.ChekForItemExists = false;
            this.cbScreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScreen.FormattingEnabled = true;
            this.cbScreen.Label = "Price Screen";
            this.cbScreen.LabelArabic = "شاشة الأسعار";
            this.cbScreen.Location = new System.Drawing.Point(109, 158);
            this.cbScreen.Name = "cbScreen";
            this.cbScreen.ShowUnselectedItem = false;
            this.cbScreen.Size = new System.Drawing.Size(173, 21);
            this.cbScreen.TabIndex = 154;
            // 
            // cbPortName
            // 
            this.cbPortName.ChekForItemExists = false;
            this.cbPortName.FormattingEnabled = true;
            this.cbPortName.Label = "Port Name";
            this.cbPortName.LabelArabic = "المنفذ";
            this.cbPortName.Location = new System.Drawing.Point(109, 44);
            this.cbPortName.Name = "cbPortName";
            this.cbPortName.ShowUnselectedItem = false;
            this.cbPortName.Size = new System.Drawing.Size(173, 21);
            this.cbPortName.TabIndex = 154;
            // 
            // cbIsActive
            // 
            this.cbIsActive.AutoSize = true;
            this.cbIsActive.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbIsActive.IsLabelTop = false;
            this.cbIsActive.Label = "Active";
            this.cbIsActive.LabelArabic = "فعال";
            this.cbIsActive.Location = new System.Drawing.Point(109, 23);
            this.cbIsActive.Name = "cbIsActive";
            this.cbIsActive.Size = new System.Drawing.Size(15, 14);
            this.cbIsActive.TabIndex = 151;
            this.cbIsActive.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbIsActive.UseVisualStyleBackColor = true;
            // 
            // btnFilePath
            // 
            this.btnFilePath.Label = "File Path";
            this.btnFilePath.LabelArabic = "مسار الملف";
            this.btnFilePath.Location = new System.Drawing.Point(109, 185);
            this.btnFilePath.Name = "btnFilePath";
            this.btnFilePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnFilePath.Size = new System.Drawing.Size(173, 20);
            this.btnFilePath.TabIndex = 165;
            this.btnFilePath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnFilePath_ButtonClick);
            // 
            // ucDisplayScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnFilePath);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.cbScreen);
            this.Controls.Add(this.cbPortName);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cbIsActive);
            this.Name = "ucDisplayScreen";
            this.Size = new System.Drawing.Size(445, 242);
            this.Load += new System.EventHandler(this.ucDisplayScreen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnFilePath.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSave;

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private WinControls.WinTextBox tbLine1;
        private WinControls.WinCheckBox cbIsActive;
        private WinControls.WinComboBox cbPortName;
        private DevExpress.XtraEditors.SimpleButton btnConnect;
        private WinControls.WinComboBox cbScreen;
        private WinControls.WinButtonEdit btnFilePath;
    }
}
