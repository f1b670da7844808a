namespace MaintenanceApp.MaintenanceRequest
{
    partial class frmMaintenanceRequestProperties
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
            this.tsMain = new WinControls.WinToolStripIndex(this.components);
            this.panelEdit = new System.Windows.Forms.Panel();
            this.tbCode = new WinControls.WinTextBox();
            this.lbltbCode = new System.Windows.Forms.Label();
            this.tbLocalName = new WinControls.WinTextBox();
            this.lbltbLocalName = new System.Windows.Forms.Label();
            this.tbEnglishName = new WinControls.WinTextBox();
            this.lbltbEnglishName = new System.Windows.Forms.Label();
            this.tbNote = new WinControls.WinTextBox();
            this.lbltbNote = new System.Windows.Forms.Label();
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
            this.panelEdit.Size = new System.Drawing.Size(800, 70);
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
            // lbltbLocalName
            // 
            this.lbltbLocalName.Location = new System.Drawing.Point(400, 13);
            this.lbltbLocalName.Name = "lbltbLocalName";
            this.lbltbLocalName.Size = new System.Drawing.Size(120, 22);
            this.lbltbLocalName.Text = "Local name";
            this.panelEdit.Controls.Add(this.lbltbLocalName);
            // 
            // tbLocalName
            // 
            this.tbLocalName.Location = new System.Drawing.Point(525, 10);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(240, 22);
            this.tbLocalName.TabIndex = 2;
            this.panelEdit.Controls.Add(this.tbLocalName);
            // 
            // lbltbEnglishName
            // 
            this.lbltbEnglishName.Location = new System.Drawing.Point(10, 43);
            this.lbltbEnglishName.Name = "lbltbEnglishName";
            this.lbltbEnglishName.Size = new System.Drawing.Size(120, 22);
            this.lbltbEnglishName.Text = "English name";
            this.panelEdit.Controls.Add(this.lbltbEnglishName);
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.Location = new System.Drawing.Point(135, 40);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(240, 22);
            this.tbEnglishName.TabIndex = 3;
            this.panelEdit.Controls.Add(this.tbEnglishName);
            // 
            // lbltbNote
            // 
            this.lbltbNote.Location = new System.Drawing.Point(400, 43);
            this.lbltbNote.Name = "lbltbNote";
            this.lbltbNote.Size = new System.Drawing.Size(120, 22);
            this.lbltbNote.Text = "Note";
            this.panelEdit.Controls.Add(this.lbltbNote);
            // 
            // tbNote
            // 
            this.tbNote.Location = new System.Drawing.Point(525, 40);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(240, 22);
            this.tbNote.TabIndex = 4;
            this.panelEdit.Controls.Add(this.tbNote);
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
            this.gcMain.DoubleClick += new System.EventHandler(this.gcMain_DoubleClick);
            // 
            // gvMain
            // 
            this.gvMain.GridControl = this.gcMain;
            this.gvMain.Name = "gvMain";
            // 
            // frmMaintenanceRequestProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.gcMain);
            this.Controls.Add(this.panelEdit);
            this.Controls.Add(this.tsMain);
            this.Name = "frmMaintenanceRequestProperties";
            this.Text = "Maintenance request properties";
            this.Load += new System.EventHandler(this.frmMaintenanceRequestProperties_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
            this.panelEdit.ResumeLayout(false);
            this.panelEdit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private WinControls.WinToolStripIndex tsMain;
        private System.Windows.Forms.Panel panelEdit;
        private WinControls.WinTextBox tbCode;
        private System.Windows.Forms.Label lbltbCode;
        private WinControls.WinTextBox tbLocalName;
        private System.Windows.Forms.Label lbltbLocalName;
        private WinControls.WinTextBox tbEnglishName;
        private System.Windows.Forms.Label lbltbEnglishName;
        private WinControls.WinTextBox tbNote;
        private System.Windows.Forms.Label lbltbNote;
        private DevExpress.XtraGrid.GridControl gcMain;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMain;
    }
}
