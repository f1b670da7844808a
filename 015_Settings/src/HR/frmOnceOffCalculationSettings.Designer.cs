namespace Settings.HR
{
    partial class frmOnceOffCalculationSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOnceOffCalculationSetting));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.btnAllowance = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeduction = new DevExpress.XtraEditors.SimpleButton();
            this.btnEqual = new DevExpress.XtraEditors.SimpleButton();
            this.cbType = new WinControls.WinLookUpEdit();
            this.cbIsFixedAmount = new WinControls.WinCheckBox();
            this.tbNumber = new WinControls.WinTextBox(this.components);
            this.tbMathEquation = new WinControls.WinTextBox(this.components);
            this.tbAmount = new WinControls.WinTextBox(this.components);
            this.tbLocalName = new WinControls.WinTextBox(this.components);
            this.tbEnglishName = new WinControls.WinTextBox(this.components);
            this.tsAttendanceMachine = new WinControls.WinToolStripItm(this.components);
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.tbToMinute = new WinControls.WinNumeric(this.components);
            this.tbFromMinute = new WinControls.WinNumeric(this.components);
            this.stbElement = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cbType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbToMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFromMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbElement.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAllowance
            // 
            this.btnAllowance.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnAllowance.ImageOptions.SvgImage")));
            this.btnAllowance.Location = new System.Drawing.Point(184, 185);
            this.btnAllowance.Name = "btnAllowance";
            this.btnAllowance.Size = new System.Drawing.Size(92, 32);
            this.btnAllowance.TabIndex = 93;
            this.btnAllowance.Text = "Allowance";
            this.btnAllowance.Click += new System.EventHandler(this.btnAllowance_Click);
            // 
            // btnDeduction
            // 
            this.btnDeduction.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDeduction.ImageOptions.SvgImage")));
            this.btnDeduction.Location = new System.Drawing.Point(282, 185);
            this.btnDeduction.Name = "btnDeduction";
            this.btnDeduction.Size = new System.Drawing.Size(93, 32);
            this.btnDeduction.TabIndex = 93;
            this.btnDeduction.Text = "Deduction";
            this.btnDeduction.Click += new System.EventHandler(this.btnDeduction_Click);
            // 
            // btnEqual
            // 
            this.btnEqual.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnEqual.ImageOptions.SvgImage")));
            this.btnEqual.Location = new System.Drawing.Point(514, 185);
            this.btnEqual.Name = "btnEqual";
            this.btnEqual.Size = new System.Drawing.Size(34, 32);
            this.btnEqual.TabIndex = 93;
            this.btnEqual.Click += new System.EventHandler(this.btnEqual_Click);
            // 
            // cbType
            // 
            this.cbType.IsFinancialYear = false;
            this.cbType.IsTaxPeriod = false;
            this.cbType.Label = "Type";
            this.cbType.LabelArabic = "النوع";
            this.cbType.Location = new System.Drawing.Point(107, 129);
            this.cbType.Name = "cbType";
            this.cbType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbType.ShowUnselectedItem = false;
            this.cbType.Size = new System.Drawing.Size(150, 20);
            this.cbType.TabIndex = 82;
            this.cbType.SelectionChanged += new System.EventHandler<DevExpress.XtraEditors.Controls.PopupSelectionChangedEventArgs>(this.cbType_SelectionChanged);
            // 
            // cbIsFixedAmount
            // 
            this.cbIsFixedAmount.AutoSize = true;
            this.cbIsFixedAmount.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbIsFixedAmount.IsLabelTop = false;
            this.cbIsFixedAmount.Label = "Fixed Amount";
            this.cbIsFixedAmount.LabelArabic = "مبلغ ثابت";
            this.cbIsFixedAmount.Location = new System.Drawing.Point(107, 109);
            this.cbIsFixedAmount.Name = "cbIsFixedAmount";
            this.cbIsFixedAmount.Size = new System.Drawing.Size(15, 14);
            this.cbIsFixedAmount.TabIndex = 79;
            this.cbIsFixedAmount.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbIsFixedAmount.UseVisualStyleBackColor = true;
            // 
            // tbNumber
            // 
            this.tbNumber.DecmailRound = 2;
            this.tbNumber.DelayedTextChangedTimeout = 0;
            this.tbNumber.IsDecmailRound = false;
            this.tbNumber.Label = "Number";
            this.tbNumber.LabelArabic = "الرقم";
            this.tbNumber.Location = new System.Drawing.Point(398, 55);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(150, 20);
            this.tbNumber.TabIndex = 74;
            // 
            // tbMathEquation
            // 
            this.tbMathEquation.DecmailRound = 2;
            this.tbMathEquation.DelayedTextChangedTimeout = 0;
            this.tbMathEquation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMathEquation.IsDecmailRound = false;
            this.tbMathEquation.Label = "Equation";
            this.tbMathEquation.LabelArabic = "معادلة";
            this.tbMathEquation.Location = new System.Drawing.Point(107, 219);
            this.tbMathEquation.Multiline = true;
            this.tbMathEquation.Name = "tbMathEquation";
            this.tbMathEquation.Size = new System.Drawing.Size(441, 115);
            this.tbMathEquation.TabIndex = 72;
            // 
            // tbAmount
            // 
            this.tbAmount.DecmailRound = 2;
            this.tbAmount.DelayedTextChangedTimeout = 0;
            this.tbAmount.Enabled = false;
            this.tbAmount.IsDecmailRound = false;
            this.tbAmount.Label = "Amount";
            this.tbAmount.LabelArabic = "المبلغ";
            this.tbAmount.Location = new System.Drawing.Point(398, 107);
            this.tbAmount.Name = "tbAmount";
            this.tbAmount.Size = new System.Drawing.Size(150, 20);
            this.tbAmount.TabIndex = 72;
            // 
            // tbLocalName
            // 
            this.tbLocalName.DecmailRound = 2;
            this.tbLocalName.DelayedTextChangedTimeout = 0;
            this.tbLocalName.IsDecmailRound = false;
            this.tbLocalName.Label = "Local Name";
            this.tbLocalName.LabelArabic = "الاسم";
            this.tbLocalName.Location = new System.Drawing.Point(107, 81);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(150, 20);
            this.tbLocalName.TabIndex = 72;
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.DecmailRound = 2;
            this.tbEnglishName.DelayedTextChangedTimeout = 0;
            this.tbEnglishName.IsDecmailRound = false;
            this.tbEnglishName.Label = "English Name";
            this.tbEnglishName.LabelArabic = "الاسم الاجنبي";
            this.tbEnglishName.Location = new System.Drawing.Point(398, 81);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(150, 20);
            this.tbEnglishName.TabIndex = 73;
            // 
            // tsAttendanceMachine
            // 
            this.tsAttendanceMachine.Location = new System.Drawing.Point(0, 0);
            this.tsAttendanceMachine.Name = "tsAttendanceMachine";
            this.tsAttendanceMachine.Size = new System.Drawing.Size(679, 38);
            this.tsAttendanceMachine.TabIndex = 15;
            this.tsAttendanceMachine.tb_KeyDown = null;
            this.tsAttendanceMachine.Text = "winToolStripItm1";
            this.tsAttendanceMachine.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsAttendanceMachine_ItemClicked);
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "كود";
            this.tbCode.Location = new System.Drawing.Point(107, 55);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(150, 20);
            this.tbCode.TabIndex = 10;
            // 
            // btnHelp
            // 
            this.btnHelp.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnHelp.ImageOptions.SvgImage")));
            this.btnHelp.Location = new System.Drawing.Point(107, 185);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(38, 32);
            this.btnHelp.TabIndex = 93;
            this.btnHelp.ToolTip = "Open Helper";
            this.btnHelp.ToolTipAnchor = DevExpress.Utils.ToolTipAnchor.Object;
            this.btnHelp.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // tbToMinute
            // 
            this.tbToMinute.Label = "To Minute";
            this.tbToMinute.LabelArabic = "إلى دقيقة";
            this.tbToMinute.Location = new System.Drawing.Point(107, 156);
            this.tbToMinute.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.tbToMinute.Name = "tbToMinute";
            this.tbToMinute.Size = new System.Drawing.Size(150, 20);
            this.tbToMinute.TabIndex = 102;
            // 
            // tbFromMinute
            // 
            this.tbFromMinute.Label = "From Minute";
            this.tbFromMinute.LabelArabic = "من دقيقة";
            this.tbFromMinute.Location = new System.Drawing.Point(398, 133);
            this.tbFromMinute.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.tbFromMinute.Name = "tbFromMinute";
            this.tbFromMinute.Size = new System.Drawing.Size(150, 20);
            this.tbFromMinute.TabIndex = 102;
            // 
            // stbElement
            // 
            this.stbElement.Label = "Salary Element";
            this.stbElement.LabelArabic = "عنصر الراتب";
            this.stbElement.Location = new System.Drawing.Point(398, 156);
            this.stbElement.Name = "stbElement";
            this.stbElement.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.stbElement.Size = new System.Drawing.Size(150, 20);
            this.stbElement.TabIndex = 437;
            this.stbElement.SelectClick += new System.EventHandler(this.stbElement_SelectClick);
            // 
            // frmOnceOffCalculationSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(679, 396);
            this.Controls.Add(this.stbElement);
            this.Controls.Add(this.tbFromMinute);
            this.Controls.Add(this.tbToMinute);
            this.Controls.Add(this.btnDeduction);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnEqual);
            this.Controls.Add(this.btnAllowance);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.cbIsFixedAmount);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.tbMathEquation);
            this.Controls.Add(this.tbAmount);
            this.Controls.Add(this.tbLocalName);
            this.Controls.Add(this.tbEnglishName);
            this.Controls.Add(this.tsAttendanceMachine);
            this.Controls.Add(this.tbCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmOnceOffCalculationSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Once Off Calculation Setting";
            this.Load += new System.EventHandler(this.frmOnceOffCalculationSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cbType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbToMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFromMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbElement.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WinControls.WinToolStripItm tsAttendanceMachine;
        private WinControls.WinTextBox tbCode;
        private WinControls.WinTextBox tbNumber;
        private WinControls.WinTextBox tbLocalName;
        private WinControls.WinTextBox tbEnglishName;
        private WinControls.WinTextBox tbAmount;
        private WinControls.WinCheckBox cbIsFixedAmount;
        private WinControls.WinLookUpEdit cbType;
        private WinControls.WinTextBox tbMathEquation;
        private DevExpress.XtraEditors.SimpleButton btnAllowance;
        private DevExpress.XtraEditors.SimpleButton btnDeduction;
        private DevExpress.XtraEditors.SimpleButton btnEqual;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private WinControls.WinNumeric tbToMinute;
        private WinControls.WinNumeric tbFromMinute;
        private WinControls.WinButtonEdit stbElement;
    }
}
