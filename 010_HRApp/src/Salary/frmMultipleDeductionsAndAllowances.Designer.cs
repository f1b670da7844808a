namespace HRApp.Salary
{
    partial class frmMultipleDeductionsAndAllowances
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
            this.tsMultipleDeductionsAndAllowances = new WinControls.WinToolStripItm(this.components);
            this.dtOnceOffDate = new WinControls.DevExpressControls.DevDateEdit();
            this.dtEffectiveDate = new WinControls.DevExpressControls.DevDateEdit();
            this.stbElement = new WinControls.WinButtonEdit();
            this.tbAmount = new WinControls.WinTextBox(this.components);
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.btnAddEmployees = new WinControls.WinSimpleButton();
            this.btnDeleteEmployee = new WinControls.WinSimpleButton();
            this.gcEmployees = new DevExpress.XtraGrid.GridControl();
            this.gvEmployees = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.dtOnceOffDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEffectiveDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbElement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcEmployees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEmployees)).BeginInit();
            this.SuspendLayout();
            // 
            // tsMultipleDeductionsAndAllowances
            // 
            this.tsMultipleDeductionsAndAllowances.Location = new System.Drawing.Point(0, 0);
            this.tsMultipleDeductionsAndAllowances.Name = "tsMultipleDeductionsAndAllowances";
            this.tsMultipleDeductionsAndAllowances.Size = new System.Drawing.Size(640, 38);
            this.tsMultipleDeductionsAndAllowances.TabIndex = 0;
            this.tsMultipleDeductionsAndAllowances.tb_KeyDown = null;
            this.tsMultipleDeductionsAndAllowances.Text = "winToolStripItm1";
            this.tsMultipleDeductionsAndAllowances.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsMultipleDeductionsAndAllowances_ItemClicked);
            // 
            // dtOnceOffDate
            // 
            this.dtOnceOffDate.Label = "Date";
            this.dtOnceOffDate.LabelArabic = "تاريخ";
            this.dtOnceOffDate.Location = new System.Drawing.Point(107, 50);
            this.dtOnceOffDate.Name = "dtOnceOffDate";
            this.dtOnceOffDate.Size = new System.Drawing.Size(147, 20);
            this.dtOnceOffDate.TabIndex = 1;
            // 
            // dtEffectiveDate
            // 
            this.dtEffectiveDate.Label = "Effective Date";
            this.dtEffectiveDate.LabelArabic = "تاريخ السريان";
            this.dtEffectiveDate.Location = new System.Drawing.Point(400, 50);
            this.dtEffectiveDate.Name = "dtEffectiveDate";
            this.dtEffectiveDate.Size = new System.Drawing.Size(147, 20);
            this.dtEffectiveDate.TabIndex = 2;
            // 
            // stbElement
            // 
            this.stbElement.Label = "Element";
            this.stbElement.LabelArabic = "العنصر";
            this.stbElement.Location = new System.Drawing.Point(107, 80);
            this.stbElement.Name = "stbElement";
            this.stbElement.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbElement.Size = new System.Drawing.Size(147, 20);
            this.stbElement.TabIndex = 3;
            this.stbElement.SelectClick += new System.EventHandler(this.stbElement_SelectClick);
            // 
            // tbAmount
            // 
            this.tbAmount.Label = "Amount";
            this.tbAmount.LabelArabic = "المبلغ";
            this.tbAmount.Location = new System.Drawing.Point(400, 80);
            this.tbAmount.Name = "tbAmount";
            this.tbAmount.Size = new System.Drawing.Size(147, 20);
            this.tbAmount.TabIndex = 4;
            // 
            // tbNote
            // 
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "ملاحظات";
            this.tbNote.Location = new System.Drawing.Point(107, 110);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(440, 20);
            this.tbNote.TabIndex = 5;
            // 
            // btnAddEmployees
            // 
            this.btnAddEmployees.Location = new System.Drawing.Point(5, 140);
            this.btnAddEmployees.Name = "btnAddEmployees";
            this.btnAddEmployees.Size = new System.Drawing.Size(100, 25);
            this.btnAddEmployees.TabIndex = 6;
            this.btnAddEmployees.Text = "Add";
            this.btnAddEmployees.Click += new System.EventHandler(this.btnAddEmployees_Click);
            // 
            // btnDeleteEmployee
            // 
            this.btnDeleteEmployee.Location = new System.Drawing.Point(110, 140);
            this.btnDeleteEmployee.Name = "btnDeleteEmployee";
            this.btnDeleteEmployee.Size = new System.Drawing.Size(100, 25);
            this.btnDeleteEmployee.TabIndex = 7;
            this.btnDeleteEmployee.Text = "Delete";
            this.btnDeleteEmployee.Click += new System.EventHandler(this.btnDeleteEmployee_Click);
            // 
            // gcEmployees
            // 
            this.gcEmployees.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcEmployees.Location = new System.Drawing.Point(5, 170);
            this.gcEmployees.MainView = this.gvEmployees;
            this.gcEmployees.Name = "gcEmployees";
            this.gcEmployees.Size = new System.Drawing.Size(630, 280);
            this.gcEmployees.TabIndex = 8;
            this.gcEmployees.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvEmployees});
            // 
            // gvEmployees
            // 
            this.gvEmployees.GridControl = this.gcEmployees;
            this.gvEmployees.Name = "gvEmployees";
            this.gvEmployees.OptionsView.ShowGroupPanel = false;
            // 
            // frmMultipleDeductionsAndAllowances
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 455);
            this.Controls.Add(this.gcEmployees);
            this.Controls.Add(this.btnDeleteEmployee);
            this.Controls.Add(this.btnAddEmployees);
            this.Controls.Add(this.tbNote);
            this.Controls.Add(this.tbAmount);
            this.Controls.Add(this.stbElement);
            this.Controls.Add(this.dtEffectiveDate);
            this.Controls.Add(this.dtOnceOffDate);
            this.Controls.Add(this.tsMultipleDeductionsAndAllowances);
            this.Name = "frmMultipleDeductionsAndAllowances";
            this.Text = "Multiple Deductions And Allowances";
            this.Load += new System.EventHandler(this.frmMultipleDeductionsAndAllowances_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtOnceOffDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEffectiveDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbElement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcEmployees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEmployees)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private WinControls.WinToolStripItm tsMultipleDeductionsAndAllowances;
        private WinControls.DevExpressControls.DevDateEdit dtOnceOffDate;
        private WinControls.DevExpressControls.DevDateEdit dtEffectiveDate;
        private WinControls.WinButtonEdit stbElement;
        private WinControls.WinTextBox tbAmount;
        private WinControls.WinTextBox tbNote;
        private WinControls.WinSimpleButton btnAddEmployees;
        private WinControls.WinSimpleButton btnDeleteEmployee;
        private DevExpress.XtraGrid.GridControl gcEmployees;
        private DevExpress.XtraGrid.Views.Grid.GridView gvEmployees;
    }
}
