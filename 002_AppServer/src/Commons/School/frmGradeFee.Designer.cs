namespace AppServer.Commons.School
{
    partial class frmGradeFee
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
            this.tsGradeFee = new WinControls.WinToolStripItm(this.components);
            this.tbEnglishName = new WinControls.WinTextBox(this.components);
            this.tbLocalName = new WinControls.WinTextBox(this.components);
            this.tbNumber = new WinControls.WinTextBox(this.components);
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.gcGradeFeeItem = new DevExpress.XtraGrid.GridControl();
            this.gvGradeFeeItem = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.stbStudentGrade = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gcGradeFeeItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGradeFeeItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbStudentGrade.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tsGradeFee
            // 
            this.tsGradeFee.Location = new System.Drawing.Point(0, 0);
            this.tsGradeFee.Name = "tsGradeFee";
            this.tsGradeFee.ShowNavigation = false;
            this.tsGradeFee.Size = new System.Drawing.Size(619, 38);
            this.tsGradeFee.TabIndex = 2;
            this.tsGradeFee.tb_KeyDown = null;
            this.tsGradeFee.Text = "winToolStripItm1";
            this.tsGradeFee.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsGradeFee_ItemClicked);
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.DecmailRound = 2;
            this.tbEnglishName.DelayedTextChangedTimeout = 0;
            this.tbEnglishName.IsDecmailRound = false;
            this.tbEnglishName.Label = "Eng. Name";
            this.tbEnglishName.LabelArabic = "الاسم الاجنبي";
            this.tbEnglishName.Location = new System.Drawing.Point(341, 77);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(150, 20);
            this.tbEnglishName.TabIndex = 20;
            // 
            // tbLocalName
            // 
            this.tbLocalName.DecmailRound = 2;
            this.tbLocalName.DelayedTextChangedTimeout = 0;
            this.tbLocalName.IsDecmailRound = false;
            this.tbLocalName.Label = "Local Name";
            this.tbLocalName.LabelArabic = "الاسم";
            this.tbLocalName.Location = new System.Drawing.Point(80, 77);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(150, 20);
            this.tbLocalName.TabIndex = 19;
            // 
            // tbNumber
            // 
            this.tbNumber.DecmailRound = 2;
            this.tbNumber.DelayedTextChangedTimeout = 0;
            this.tbNumber.IsDecmailRound = false;
            this.tbNumber.Label = "Number";
            this.tbNumber.LabelArabic = "الرقم";
            this.tbNumber.Location = new System.Drawing.Point(341, 51);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(150, 20);
            this.tbNumber.TabIndex = 17;
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "كود";
            this.tbCode.Location = new System.Drawing.Point(80, 51);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(150, 20);
            this.tbCode.TabIndex = 18;
            // 
            // gcGradeFeeItem
            // 
            this.gcGradeFeeItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcGradeFeeItem.Location = new System.Drawing.Point(0, 134);
            this.gcGradeFeeItem.MainView = this.gvGradeFeeItem;
            this.gcGradeFeeItem.Name = "gcGradeFeeItem";
            this.gcGradeFeeItem.Size = new System.Drawing.Size(619, 319);
            this.gcGradeFeeItem.TabIndex = 25;
            this.gcGradeFeeItem.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGradeFeeItem});
            // 
            // gvGradeFeeItem
            // 
            this.gvGradeFeeItem.GridControl = this.gcGradeFeeItem;
            this.gvGradeFeeItem.Name = "gvGradeFeeItem";
            this.gvGradeFeeItem.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvGradeFeeItem_CellValueChanged);
            this.gvGradeFeeItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GvGradeFeeItem_KeyDown);
            // 
            // stbStudentGrade
            // 
            this.stbStudentGrade.Label = "Grade";
            this.stbStudentGrade.LabelArabic = "الصف";
            this.stbStudentGrade.Location = new System.Drawing.Point(80, 103);
            this.stbStudentGrade.Name = "stbStudentGrade";
            this.stbStudentGrade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbStudentGrade.Size = new System.Drawing.Size(150, 20);
            this.stbStudentGrade.TabIndex = 145;
            this.stbStudentGrade.SelectClick += new System.EventHandler(this.stbStudentGrade_SelectClick);
            // 
            // frmGradeFee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(619, 453);
            this.Controls.Add(this.stbStudentGrade);
            this.Controls.Add(this.gcGradeFeeItem);
            this.Controls.Add(this.tbEnglishName);
            this.Controls.Add(this.tbLocalName);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.tbCode);
            this.Controls.Add(this.tsGradeFee);
            this.Name = "frmGradeFee";
            this.Text = "Grade Fee";
            this.Load += new System.EventHandler(this.frmGradeFee_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcGradeFeeItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGradeFeeItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbStudentGrade.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private WinControls.WinToolStripItm tsGradeFee;
        private WinControls.WinTextBox tbEnglishName;
        private WinControls.WinTextBox tbLocalName;
        private WinControls.WinTextBox tbNumber;
        private WinControls.WinTextBox tbCode;
        private DevExpress.XtraGrid.GridControl gcGradeFeeItem;
        private DevExpress.XtraGrid.Views.Grid.GridView gvGradeFeeItem;
        private WinControls.WinButtonEdit stbStudentGrade;
    }
}
