namespace MaintenanceApp.MaintenanceRequest
{
    partial class frmMaintenanceRequest
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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
            this.tsMain = new WinControls.WinToolStripItm(this.components);
            this.panelEdit = new System.Windows.Forms.Panel();
            this.tbCode = new WinControls.WinTextBox();
            this.lbltbCode = new System.Windows.Forms.Label();
            this.dtRequestDate = new WinControls.WinDateTime();
            this.lbldtRequestDate = new System.Windows.Forms.Label();
            this.stbCustomer = new WinControls.WinButtonEdit();
            this.lblstbCustomer = new System.Windows.Forms.Label();
            this.stbRealEstateUnit = new WinControls.WinButtonEdit();
            this.lblstbRealEstateUnit = new System.Windows.Forms.Label();
            this.stbMaintenanceElement = new WinControls.WinButtonEdit();
            this.lblstbMaintenanceElement = new System.Windows.Forms.Label();
            this.stbMaintenanceModel = new WinControls.WinButtonEdit();
            this.lblstbMaintenanceModel = new System.Windows.Forms.Label();
            this.cbPriority = new WinControls.WinComboBox();
            this.lblcbPriority = new System.Windows.Forms.Label();
            this.tbNote = new WinControls.WinTextBox();
            this.lbltbNote = new System.Windows.Forms.Label();
            this.stbMaintenanceKind = new WinControls.WinButtonEdit();
            this.lblstbMaintenanceKind = new System.Windows.Forms.Label();
            this.stbMaintenancePart = new WinControls.WinButtonEdit();
            this.lblstbMaintenancePart = new System.Windows.Forms.Label();
            this.stbMaintenanceDefective = new WinControls.WinButtonEdit();
            this.lblstbMaintenanceDefective = new System.Windows.Forms.Label();
            this.gcMain = new DevExpress.XtraGrid.GridControl();
            this.gvMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
            this.panelEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(800, 38);
            this.tsMain.TabIndex = 0;
            this.tsMain.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsMain_ItemClicked);
            // 
            // panelEdit
            // 
            this.panelEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEdit.Location = new System.Drawing.Point(0, 38);
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Size = new System.Drawing.Size(800, 190);
            this.panelEdit.TabIndex = 1;
            // 
            // lbltbCode
            // 
            this.lbltbCode.Location = new System.Drawing.Point(10, 13);
            this.lbltbCode.Name = "lbltbCode";
            this.lbltbCode.Size = new System.Drawing.Size(120, 22);
            this.lbltbCode.Text = "Code";
            this.panelEdit.Controls.Add(this.lbltbCode);
            // 
            // tbCode
            // 
            this.tbCode.Location = new System.Drawing.Point(135, 10);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(240, 22);
            this.tbCode.TabIndex = 1;
            this.panelEdit.Controls.Add(this.tbCode);
            // 
            // lbldtRequestDate
            // 
            this.lbldtRequestDate.Location = new System.Drawing.Point(400, 13);
            this.lbldtRequestDate.Name = "lbldtRequestDate";
            this.lbldtRequestDate.Size = new System.Drawing.Size(120, 22);
            this.lbldtRequestDate.Text = "Date";
            this.panelEdit.Controls.Add(this.lbldtRequestDate);
            // 
            // dtRequestDate
            // 
            this.dtRequestDate.Location = new System.Drawing.Point(525, 10);
            this.dtRequestDate.Name = "dtRequestDate";
            this.dtRequestDate.Size = new System.Drawing.Size(240, 22);
            this.dtRequestDate.TabIndex = 2;
            this.panelEdit.Controls.Add(this.dtRequestDate);
            // 
            // lblstbCustomer
            // 
            this.lblstbCustomer.Location = new System.Drawing.Point(10, 43);
            this.lblstbCustomer.Name = "lblstbCustomer";
            this.lblstbCustomer.Size = new System.Drawing.Size(120, 22);
            this.lblstbCustomer.Text = "Customer";
            this.panelEdit.Controls.Add(this.lblstbCustomer);
            // 
            // stbCustomer
            // 
            this.stbCustomer.Location = new System.Drawing.Point(135, 40);
            this.stbCustomer.Name = "stbCustomer";
            this.stbCustomer.Size = new System.Drawing.Size(240, 22);
            this.stbCustomer.TabIndex = 3;
            this.panelEdit.Controls.Add(this.stbCustomer);
            // 
            // lblstbRealEstateUnit
            // 
            this.lblstbRealEstateUnit.Location = new System.Drawing.Point(400, 43);
            this.lblstbRealEstateUnit.Name = "lblstbRealEstateUnit";
            this.lblstbRealEstateUnit.Size = new System.Drawing.Size(120, 22);
            this.lblstbRealEstateUnit.Text = "Unit";
            this.panelEdit.Controls.Add(this.lblstbRealEstateUnit);
            // 
            // stbRealEstateUnit
            // 
            this.stbRealEstateUnit.Location = new System.Drawing.Point(525, 40);
            this.stbRealEstateUnit.Name = "stbRealEstateUnit";
            this.stbRealEstateUnit.Size = new System.Drawing.Size(240, 22);
            this.stbRealEstateUnit.TabIndex = 4;
            this.panelEdit.Controls.Add(this.stbRealEstateUnit);
            // 
            // lblstbMaintenanceElement
            // 
            this.lblstbMaintenanceElement.Location = new System.Drawing.Point(10, 73);
            this.lblstbMaintenanceElement.Name = "lblstbMaintenanceElement";
            this.lblstbMaintenanceElement.Size = new System.Drawing.Size(120, 22);
            this.lblstbMaintenanceElement.Text = "Element";
            this.panelEdit.Controls.Add(this.lblstbMaintenanceElement);
            // 
            // stbMaintenanceElement
            // 
            this.stbMaintenanceElement.Location = new System.Drawing.Point(135, 70);
            this.stbMaintenanceElement.Name = "stbMaintenanceElement";
            this.stbMaintenanceElement.Size = new System.Drawing.Size(240, 22);
            this.stbMaintenanceElement.TabIndex = 5;
            this.panelEdit.Controls.Add(this.stbMaintenanceElement);
            // 
            // lblstbMaintenanceModel
            // 
            this.lblstbMaintenanceModel.Location = new System.Drawing.Point(400, 73);
            this.lblstbMaintenanceModel.Name = "lblstbMaintenanceModel";
            this.lblstbMaintenanceModel.Size = new System.Drawing.Size(120, 22);
            this.lblstbMaintenanceModel.Text = "Model";
            this.panelEdit.Controls.Add(this.lblstbMaintenanceModel);
            // 
            // stbMaintenanceModel
            // 
            this.stbMaintenanceModel.Location = new System.Drawing.Point(525, 70);
            this.stbMaintenanceModel.Name = "stbMaintenanceModel";
            this.stbMaintenanceModel.Size = new System.Drawing.Size(240, 22);
            this.stbMaintenanceModel.TabIndex = 6;
            this.panelEdit.Controls.Add(this.stbMaintenanceModel);
            // 
            // lblcbPriority
            // 
            this.lblcbPriority.Location = new System.Drawing.Point(10, 103);
            this.lblcbPriority.Name = "lblcbPriority";
            this.lblcbPriority.Size = new System.Drawing.Size(120, 22);
            this.lblcbPriority.Text = "Priority";
            this.panelEdit.Controls.Add(this.lblcbPriority);
            // 
            // cbPriority
            // 
            this.cbPriority.Location = new System.Drawing.Point(135, 100);
            this.cbPriority.Name = "cbPriority";
            this.cbPriority.Size = new System.Drawing.Size(240, 22);
            this.cbPriority.TabIndex = 7;
            this.panelEdit.Controls.Add(this.cbPriority);
            // 
            // lbltbNote
            // 
            this.lbltbNote.Location = new System.Drawing.Point(400, 103);
            this.lbltbNote.Name = "lbltbNote";
            this.lbltbNote.Size = new System.Drawing.Size(120, 22);
            this.lbltbNote.Text = "Note";
            this.panelEdit.Controls.Add(this.lbltbNote);
            // 
            // tbNote
            // 
            this.tbNote.Location = new System.Drawing.Point(525, 100);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(240, 22);
            this.tbNote.TabIndex = 8;
            this.panelEdit.Controls.Add(this.tbNote);
            // 
            // lblstbMaintenanceKind
            // 
            this.lblstbMaintenanceKind.Location = new System.Drawing.Point(10, 133);
            this.lblstbMaintenanceKind.Name = "lblstbMaintenanceKind";
            this.lblstbMaintenanceKind.Size = new System.Drawing.Size(120, 22);
            this.lblstbMaintenanceKind.Text = "Add kind";
            this.panelEdit.Controls.Add(this.lblstbMaintenanceKind);
            // 
            // stbMaintenanceKind
            // 
            this.stbMaintenanceKind.Location = new System.Drawing.Point(135, 130);
            this.stbMaintenanceKind.Name = "stbMaintenanceKind";
            this.stbMaintenanceKind.Size = new System.Drawing.Size(240, 22);
            this.stbMaintenanceKind.TabIndex = 9;
            this.panelEdit.Controls.Add(this.stbMaintenanceKind);
            // 
            // lblstbMaintenancePart
            // 
            this.lblstbMaintenancePart.Location = new System.Drawing.Point(400, 133);
            this.lblstbMaintenancePart.Name = "lblstbMaintenancePart";
            this.lblstbMaintenancePart.Size = new System.Drawing.Size(120, 22);
            this.lblstbMaintenancePart.Text = "Part of row";
            this.panelEdit.Controls.Add(this.lblstbMaintenancePart);
            // 
            // stbMaintenancePart
            // 
            this.stbMaintenancePart.Location = new System.Drawing.Point(525, 130);
            this.stbMaintenancePart.Name = "stbMaintenancePart";
            this.stbMaintenancePart.Size = new System.Drawing.Size(240, 22);
            this.stbMaintenancePart.TabIndex = 10;
            this.panelEdit.Controls.Add(this.stbMaintenancePart);
            // 
            // lblstbMaintenanceDefective
            // 
            this.lblstbMaintenanceDefective.Location = new System.Drawing.Point(10, 163);
            this.lblstbMaintenanceDefective.Name = "lblstbMaintenanceDefective";
            this.lblstbMaintenanceDefective.Size = new System.Drawing.Size(120, 22);
            this.lblstbMaintenanceDefective.Text = "Defect of row";
            this.panelEdit.Controls.Add(this.lblstbMaintenanceDefective);
            // 
            // stbMaintenanceDefective
            // 
            this.stbMaintenanceDefective.Location = new System.Drawing.Point(135, 160);
            this.stbMaintenanceDefective.Name = "stbMaintenanceDefective";
            this.stbMaintenanceDefective.Size = new System.Drawing.Size(240, 22);
            this.stbMaintenanceDefective.TabIndex = 11;
            this.panelEdit.Controls.Add(this.stbMaintenanceDefective);
            // 
            // gcMain
            // 
            this.gcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMain.MainView = this.gvMain;
            this.gcMain.Name = "gcMain";
            this.gcMain.Size = new System.Drawing.Size(800, 400);
            this.gcMain.TabIndex = 2;
            this.gcMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMain});
            // 
            // gvMain
            // 
            this.gvMain.GridControl = this.gcMain;
            this.gvMain.Name = "gvMain";
            // 
            // frmMaintenanceRequest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.gcMain);
            this.Controls.Add(this.panelEdit);
            this.Controls.Add(this.tsMain);
            this.Name = "frmMaintenanceRequest";
            this.Text = "Maintenance request";
            this.Load += new System.EventHandler(this.frmMaintenanceRequest_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
            this.panelEdit.ResumeLayout(false);
            this.panelEdit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private WinControls.WinToolStripItm tsMain;
        private System.Windows.Forms.Panel panelEdit;
        private WinControls.WinTextBox tbCode;
        private System.Windows.Forms.Label lbltbCode;
        private WinControls.WinDateTime dtRequestDate;
        private System.Windows.Forms.Label lbldtRequestDate;
        private WinControls.WinButtonEdit stbCustomer;
        private System.Windows.Forms.Label lblstbCustomer;
        private WinControls.WinButtonEdit stbRealEstateUnit;
        private System.Windows.Forms.Label lblstbRealEstateUnit;
        private WinControls.WinButtonEdit stbMaintenanceElement;
        private System.Windows.Forms.Label lblstbMaintenanceElement;
        private WinControls.WinButtonEdit stbMaintenanceModel;
        private System.Windows.Forms.Label lblstbMaintenanceModel;
        private WinControls.WinComboBox cbPriority;
        private System.Windows.Forms.Label lblcbPriority;
        private WinControls.WinTextBox tbNote;
        private System.Windows.Forms.Label lbltbNote;
        private WinControls.WinButtonEdit stbMaintenanceKind;
        private System.Windows.Forms.Label lblstbMaintenanceKind;
        private WinControls.WinButtonEdit stbMaintenancePart;
        private System.Windows.Forms.Label lblstbMaintenancePart;
        private WinControls.WinButtonEdit stbMaintenanceDefective;
        private System.Windows.Forms.Label lblstbMaintenanceDefective;
        private DevExpress.XtraGrid.GridControl gcMain;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMain;
    }
}
