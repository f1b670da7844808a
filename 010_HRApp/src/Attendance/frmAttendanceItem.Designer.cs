namespace HRApp.Attendance
{
    partial class frmAttendanceItem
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
            this.tsAttendanceItem = new WinControls.WinToolStripItm(this.components);
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.tbNumber = new WinControls.WinTextBox(this.components);
            this.tbLocalName = new WinControls.WinTextBox(this.components);
            this.tbEnglishName = new WinControls.WinTextBox(this.components);
            this.tbYear = new WinControls.WinTextBox(this.components);
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.btnCreateDays = new WinControls.WinSimpleButton();
            this.btnOptions = new WinControls.WinSimpleButton();
            this.gcAttendanceDays = new DevExpress.XtraGrid.GridControl();
            this.gvAttendanceDays = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcAttendanceDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAttendanceDays)).BeginInit();
            this.SuspendLayout();
            // 
            // tsAttendanceItem
            // 
            this.tsAttendanceItem.Location = new System.Drawing.Point(0, 0);
            this.tsAttendanceItem.Name = "tsAttendanceItem";
            this.tsAttendanceItem.Size = new System.Drawing.Size(700, 38);
            this.tsAttendanceItem.TabIndex = 0;
            this.tsAttendanceItem.tb_KeyDown = null;
            this.tsAttendanceItem.Text = "winToolStripItm1";
            this.tsAttendanceItem.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsAttendanceItem_ItemClicked);
            // 
            // tbCode
            // 
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "كود";
            this.tbCode.Location = new System.Drawing.Point(90, 50);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(165, 20);
            this.tbCode.TabIndex = 1;
            // 
            // tbNumber
            // 
            this.tbNumber.Label = "Number";
            this.tbNumber.LabelArabic = "رقم";
            this.tbNumber.Location = new System.Drawing.Point(400, 50);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(165, 20);
            this.tbNumber.TabIndex = 2;
            // 
            // tbLocalName
            // 
            this.tbLocalName.Label = "Local Name";
            this.tbLocalName.LabelArabic = "الاسم";
            this.tbLocalName.Location = new System.Drawing.Point(90, 80);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(165, 20);
            this.tbLocalName.TabIndex = 3;
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.Label = "English Name";
            this.tbEnglishName.LabelArabic = "الاسم الاجنبي";
            this.tbEnglishName.Location = new System.Drawing.Point(400, 80);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(165, 20);
            this.tbEnglishName.TabIndex = 4;
            // 
            // tbYear
            // 
            this.tbYear.Label = "Year";
            this.tbYear.LabelArabic = "السنة";
            this.tbYear.Location = new System.Drawing.Point(90, 110);
            this.tbYear.Name = "tbYear";
            this.tbYear.Size = new System.Drawing.Size(165, 20);
            this.tbYear.TabIndex = 5;
            // 
            // tbNote
            // 
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "ملاحظات";
            this.tbNote.Location = new System.Drawing.Point(400, 110);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(165, 20);
            this.tbNote.TabIndex = 6;
            // 
            // btnCreateDays
            // 
            this.btnCreateDays.Location = new System.Drawing.Point(10, 140);
            this.btnCreateDays.Name = "btnCreateDays";
            this.btnCreateDays.Size = new System.Drawing.Size(100, 25);
            this.btnCreateDays.TabIndex = 7;
            this.btnCreateDays.Text = "Create Days";
            this.btnCreateDays.Click += new System.EventHandler(this.btnCreateDays_Click);
            // 
            // btnOptions
            // 
            this.btnOptions.Location = new System.Drawing.Point(115, 140);
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Size = new System.Drawing.Size(100, 25);
            this.btnOptions.TabIndex = 8;
            this.btnOptions.Text = "Options";
            this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
            // 
            // gcAttendanceDays
            // 
            this.gcAttendanceDays.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcAttendanceDays.Location = new System.Drawing.Point(5, 170);
            this.gcAttendanceDays.MainView = this.gvAttendanceDays;
            this.gcAttendanceDays.Name = "gcAttendanceDays";
            this.gcAttendanceDays.Size = new System.Drawing.Size(690, 320);
            this.gcAttendanceDays.TabIndex = 9;
            this.gcAttendanceDays.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAttendanceDays});
            // 
            // gvAttendanceDays
            // 
            this.gvAttendanceDays.GridControl = this.gcAttendanceDays;
            this.gvAttendanceDays.Name = "gvAttendanceDays";
            this.gvAttendanceDays.OptionsView.ShowGroupPanel = false;
            // 
            // frmAttendanceItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 495);
            this.Controls.Add(this.gcAttendanceDays);
            this.Controls.Add(this.btnOptions);
            this.Controls.Add(this.btnCreateDays);
            this.Controls.Add(this.tbNote);
            this.Controls.Add(this.tbYear);
            this.Controls.Add(this.tbEnglishName);
            this.Controls.Add(this.tbLocalName);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.tbCode);
            this.Controls.Add(this.tsAttendanceItem);
            this.Name = "frmAttendanceItem";
            this.Text = "Attendance";
            this.Load += new System.EventHandler(this.frmAttendanceItem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcAttendanceDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAttendanceDays)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private WinControls.WinToolStripItm tsAttendanceItem;
        private WinControls.WinTextBox tbCode;
        private WinControls.WinTextBox tbNumber;
        private WinControls.WinTextBox tbLocalName;
        private WinControls.WinTextBox tbEnglishName;
        private WinControls.WinTextBox tbYear;
        private WinControls.WinTextBox tbNote;
        private WinControls.WinSimpleButton btnCreateDays;
        private WinControls.WinSimpleButton btnOptions;
        private DevExpress.XtraGrid.GridControl gcAttendanceDays;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAttendanceDays;
    }
}
