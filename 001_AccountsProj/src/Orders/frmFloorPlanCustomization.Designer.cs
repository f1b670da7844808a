namespace AccountsProj.Orders
{
    partial class frmFloorPlanCustomization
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFloorPlanCustomization));
            this.tbFloor = new WinControls.WinTextBox(this.components);
            this.cbHide = new WinControls.WinCheckBox();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.tbEnglishName = new WinControls.WinTextBox(this.components);
            this.tbLocalName = new WinControls.WinTextBox(this.components);
            this.tbWidth = new WinControls.WinTextBox(this.components);
            this.tbHeight = new WinControls.WinTextBox(this.components);
            this.cbFloor = new WinControls.WinComboBox();
            this.SuspendLayout();
            // 
            // tbFloor
            // 
            this.tbFloor.DecmailRound = 2;
            this.tbFloor.Label = "Floor";
            this.tbFloor.LabelArabic = "طابق";
            this.tbFloor.Location = new System.Drawing.Point(92, 76);
            this.tbFloor.Name = "tbFloor";
            this.tbFloor.Size = new System.Drawing.Size(126, 20);
            this.tbFloor.TabIndex = 0;
            // 
            // cbHide
            // 
            this.cbHide.AutoSize = true;
            this.cbHide.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbHide.IsLabelTop = false;
            this.cbHide.Label = "Hide";
            this.cbHide.LabelArabic = "إخفاء";
            this.cbHide.Location = new System.Drawing.Point(317, 76);
            this.cbHide.Name = "cbHide";
            this.cbHide.Size = new System.Drawing.Size(15, 14);
            this.cbHide.TabIndex = 2;
            this.cbHide.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbHide.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSave.ImageOptions.SvgImage")));
            this.btnSave.Location = new System.Drawing.Point(0, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(41, 40);
            this.btnSave.TabIndex = 7;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.DecmailRound = 2;
            this.tbEnglishName.Label = "English Name";
            this.tbEnglishName.LabelArabic = "الاسم الاجنبي";
            this.tbEnglishName.Location = new System.Drawing.Point(317, 53);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.ReadOnly = true;
            this.tbEnglishName.Size = new System.Drawing.Size(126, 20);
            this.tbEnglishName.TabIndex = 11;
            // 
            // tbLocalName
            // 
            this.tbLocalName.DecmailRound = 2;
            this.tbLocalName.Label = "Local Name";
            this.tbLocalName.LabelArabic = "الاسم";
            this.tbLocalName.Location = new System.Drawing.Point(92, 53);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.ReadOnly = true;
            this.tbLocalName.Size = new System.Drawing.Size(126, 20);
            this.tbLocalName.TabIndex = 10;
            // 
            // tbWidth
            // 
            this.tbWidth.DecmailRound = 2;
            this.tbWidth.Label = "Width";
            this.tbWidth.LabelArabic = "عرض";
            this.tbWidth.Location = new System.Drawing.Point(92, 100);
            this.tbWidth.Name = "tbWidth";
            this.tbWidth.Size = new System.Drawing.Size(126, 20);
            this.tbWidth.TabIndex = 0;
            // 
            // tbHeight
            // 
            this.tbHeight.DecmailRound = 2;
            this.tbHeight.Label = "Height";
            this.tbHeight.LabelArabic = "ارتفاع";
            this.tbHeight.Location = new System.Drawing.Point(317, 100);
            this.tbHeight.Name = "tbHeight";
            this.tbHeight.Size = new System.Drawing.Size(126, 20);
            this.tbHeight.TabIndex = 0;
            // 
            // cbFloor
            // 
            this.cbFloor.ChekForItemExists = false;
            this.cbFloor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFloor.FormattingEnabled = true;
            this.cbFloor.Label = "Floor";
            this.cbFloor.LabelArabic = "الطابق";
            this.cbFloor.Location = new System.Drawing.Point(92, 126);
            this.cbFloor.Name = "cbFloor";
            this.cbFloor.ShowUnselectedItem = false;
            this.cbFloor.Size = new System.Drawing.Size(126, 21);
            this.cbFloor.TabIndex = 109;
            // 
            // frmFloorPlanCustomization
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 178);
            this.Controls.Add(this.cbFloor);
            this.Controls.Add(this.tbEnglishName);
            this.Controls.Add(this.tbLocalName);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cbHide);
            this.Controls.Add(this.tbHeight);
            this.Controls.Add(this.tbWidth);
            this.Controls.Add(this.tbFloor);
            this.Name = "frmFloorPlanCustomization";
            this.Text = "Customization";
            this.Load += new System.EventHandler(this.frmFloorPlanCustomization_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WinControls.WinTextBox tbFloor;
        private WinControls.WinCheckBox cbHide;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private WinControls.WinTextBox tbEnglishName;
        private WinControls.WinTextBox tbLocalName;
        private WinControls.WinTextBox tbWidth;
        private WinControls.WinTextBox tbHeight;
        private WinControls.WinComboBox cbFloor;
    }
}
