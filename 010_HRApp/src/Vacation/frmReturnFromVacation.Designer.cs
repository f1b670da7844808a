using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace HRApp.Vacation
{
    partial class frmReturnFromVacation
    {
        private System.ComponentModel.IContainer components = null;
        private WinControls.WinToolStripItm tsReturnVacationItem;
        private WinControls.WinTextBox tbCode;
        private WinControls.WinTextBox tbNumber;
        private WinControls.WinTextBox tbNote;
        private DevExpress.XtraTab.XtraTabControl tabControlReturnVacation;
        private DevExpress.XtraTab.XtraTabPage tabReturnVacation;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraTab.XtraTabPage tabPageLinks;
        private WinControls.DevExpressControls.DevDateEdit dtExpectedDate;
        private WinControls.DevExpressControls.DevDateEdit dtReturnDate;
        private WinControls.WinButtonEdit stbEmployee;
        private WinControls.WinButtonEdit stbVacationOrder;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReturnFromVacation));
            this.tsReturnVacationItem = new WinControls.WinToolStripItm(this.components);
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.tbNumber = new WinControls.WinTextBox(this.components);
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.tabControlReturnVacation = new DevExpress.XtraTab.XtraTabControl();
            this.tabReturnVacation = new DevExpress.XtraTab.XtraTabPage();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.dtReturnDate = new WinControls.DevExpressControls.DevDateEdit();
            this.dtExpectedDate = new WinControls.DevExpressControls.DevDateEdit();
            this.tabPageLinks = new DevExpress.XtraTab.XtraTabPage();
            this.stbEmployee = new WinControls.WinButtonEdit();
            this.stbVacationOrder = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlReturnVacation)).BeginInit();
            this.tabControlReturnVacation.SuspendLayout();
            this.tabReturnVacation.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtReturnDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtReturnDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtExpectedDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtExpectedDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbEmployee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbVacationOrder.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tsReturnVacationItem
            // 
            this.tsReturnVacationItem.Location = new System.Drawing.Point(0, 0);
            this.tsReturnVacationItem.Name = "tsReturnVacationItem";
            this.tsReturnVacationItem.Size = new System.Drawing.Size(800, 38);
            this.tsReturnVacationItem.TabIndex = 1;
            this.tsReturnVacationItem.tb_KeyDown = null;
            this.tsReturnVacationItem.Text = "winToolStripItm1";
            this.tsReturnVacationItem.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsReturnVacationItem_ItemClicked);
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "كود";
            this.tbCode.Location = new System.Drawing.Point(96, 8);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(165, 21);
            this.tbCode.TabIndex = 21;
            // 
            // tbNumber
            // 
            this.tbNumber.DecmailRound = 2;
            this.tbNumber.DelayedTextChangedTimeout = 0;
            this.tbNumber.IsDecmailRound = false;
            this.tbNumber.Label = "Number";
            this.tbNumber.LabelArabic = "الرقم";
            this.tbNumber.Location = new System.Drawing.Point(411, 8);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(165, 21);
            this.tbNumber.TabIndex = 72;
            // 
            // tbNote
            // 
            this.tbNote.DecmailRound = 2;
            this.tbNote.DelayedTextChangedTimeout = 0;
            this.tbNote.IsDecmailRound = false;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "البيان";
            this.tbNote.Location = new System.Drawing.Point(96, 87);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(480, 21);
            this.tbNote.TabIndex = 297;
            // 
            // tabControlReturnVacation
            // 
            this.tabControlReturnVacation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlReturnVacation.Location = new System.Drawing.Point(0, 38);
            this.tabControlReturnVacation.Name = "tabControlReturnVacation";
            this.tabControlReturnVacation.SelectedTabPage = this.tabReturnVacation;
            this.tabControlReturnVacation.Size = new System.Drawing.Size(800, 257);
            this.tabControlReturnVacation.TabIndex = 306;
            this.tabControlReturnVacation.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabReturnVacation,
            this.tabPageLinks});
            this.tabControlReturnVacation.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControlReturnVacation_SelectedPageChanged);
            // 
            // tabReturnVacation
            // 
            this.tabReturnVacation.Controls.Add(this.xtraScrollableControl1);
            this.tabReturnVacation.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabReturnVacation.ImageOptions.Image")));
            this.tabReturnVacation.Name = "tabReturnVacation";
            this.tabReturnVacation.Size = new System.Drawing.Size(798, 229);
            this.tabReturnVacation.Text = "Return Vacation";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.stbVacationOrder);
            this.xtraScrollableControl1.Controls.Add(this.stbEmployee);
            this.xtraScrollableControl1.Controls.Add(this.dtReturnDate);
            this.xtraScrollableControl1.Controls.Add(this.dtExpectedDate);
            this.xtraScrollableControl1.Controls.Add(this.tbNote);
            this.xtraScrollableControl1.Controls.Add(this.tbNumber);
            this.xtraScrollableControl1.Controls.Add(this.tbCode);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(798, 229);
            this.xtraScrollableControl1.TabIndex = 307;
            // 
            // dtReturnDate
            // 
            this.dtReturnDate.DateTypes = WinControls.DevExpressControls.DateTypes.GeorgianDate;
            this.dtReturnDate.EditValue = new System.DateTime(2024, 6, 24, 8, 47, 23, 412);
            this.dtReturnDate.Label = "Return Date";
            this.dtReturnDate.LabelArabic = "تاريخ العودة";
            this.dtReturnDate.Location = new System.Drawing.Point(411, 61);
            this.dtReturnDate.Name = "dtReturnDate";
            this.dtReturnDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtReturnDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtReturnDate.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.dtReturnDate.Properties.MaskSettings.Set("mask", "d");
            this.dtReturnDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtReturnDate.Size = new System.Drawing.Size(165, 20);
            this.dtReturnDate.TabIndex = 308;
            // 
            // dtExpectedDate
            // 
            this.dtExpectedDate.DateTypes = WinControls.DevExpressControls.DateTypes.GeorgianDate;
            this.dtExpectedDate.EditValue = new System.DateTime(2024, 6, 24, 8, 47, 23, 420);
            this.dtExpectedDate.Label = "Expected Date";
            this.dtExpectedDate.LabelArabic = "التاريخ المتوقع";
            this.dtExpectedDate.Location = new System.Drawing.Point(411, 35);
            this.dtExpectedDate.Name = "dtExpectedDate";
            this.dtExpectedDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtExpectedDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtExpectedDate.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.dtExpectedDate.Properties.MaskSettings.Set("mask", "d");
            this.dtExpectedDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtExpectedDate.Size = new System.Drawing.Size(165, 20);
            this.dtExpectedDate.TabIndex = 307;
            // 
            // tabPageLinks
            // 
            this.tabPageLinks.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabPageLinks.ImageOptions.Image")));
            this.tabPageLinks.Name = "tabPageLinks";
            this.tabPageLinks.Size = new System.Drawing.Size(798, 229);
            this.tabPageLinks.Text = "Attachments";
            // 
            // stbEmployee
            // 
            this.stbEmployee.Label = "Employee";
            this.stbEmployee.LabelArabic = "الموظف";
            this.stbEmployee.Location = new System.Drawing.Point(96, 35);
            this.stbEmployee.Name = "stbEmployee";
            this.stbEmployee.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbEmployee.Size = new System.Drawing.Size(165, 20);
            this.stbEmployee.TabIndex = 318;
            this.stbEmployee.SelectClick += new System.EventHandler(this.stbEmployee_SelectClick);
            // 
            // stbVacationOrder
            // 
            this.stbVacationOrder.Label = "Vacation Order";
            this.stbVacationOrder.LabelArabic = "أمر الإجازة";
            this.stbVacationOrder.Location = new System.Drawing.Point(96, 61);
            this.stbVacationOrder.Name = "stbVacationOrder";
            this.stbVacationOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbVacationOrder.Size = new System.Drawing.Size(165, 20);
            this.stbVacationOrder.TabIndex = 319;
            this.stbVacationOrder.SelectClick += new System.EventHandler(this.stbVacationOrder_SelectClick);
            // 
            // frmReturnFromVacation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 295);
            this.Controls.Add(this.tabControlReturnVacation);
            this.Controls.Add(this.tsReturnVacationItem);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmReturnFromVacation";
            this.Text = "Return From Vacation";
            this.Load += new System.EventHandler(this.frmReturnFromVacation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlReturnVacation)).EndInit();
            this.tabControlReturnVacation.ResumeLayout(false);
            this.tabReturnVacation.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtReturnDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtReturnDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtExpectedDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtExpectedDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbEmployee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbVacationOrder.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
