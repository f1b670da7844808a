namespace MaintenanceApp.MaintenanceContract
{
    partial class frmContractCancel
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
            this.tbSpecialNumber = new WinControls.WinTextBox();
            this.lbltbSpecialNumber = new System.Windows.Forms.Label();
            this.dtCanceledDate = new WinControls.WinDateTime();
            this.lbldtCanceledDate = new System.Windows.Forms.Label();
            this.stbMaintenanceContract = new WinControls.WinButtonEdit();
            this.lblstbMaintenanceContract = new System.Windows.Forms.Label();
            this.tbNote = new WinControls.WinTextBox();
            this.lbltbNote = new System.Windows.Forms.Label();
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
            this.panelEdit.Size = new System.Drawing.Size(800, 100);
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
            // lbltbSpecialNumber
            // 
            this.lbltbSpecialNumber.Location = new System.Drawing.Point(400, 13);
            this.lbltbSpecialNumber.Name = "lbltbSpecialNumber";
            this.lbltbSpecialNumber.Size = new System.Drawing.Size(120, 22);
            this.lbltbSpecialNumber.Text = "Special number";
            this.panelEdit.Controls.Add(this.lbltbSpecialNumber);
            // 
            // tbSpecialNumber
            // 
            this.tbSpecialNumber.Location = new System.Drawing.Point(525, 10);
            this.tbSpecialNumber.Name = "tbSpecialNumber";
            this.tbSpecialNumber.Size = new System.Drawing.Size(240, 22);
            this.tbSpecialNumber.TabIndex = 2;
            this.panelEdit.Controls.Add(this.tbSpecialNumber);
            // 
            // lbldtCanceledDate
            // 
            this.lbldtCanceledDate.Location = new System.Drawing.Point(10, 43);
            this.lbldtCanceledDate.Name = "lbldtCanceledDate";
            this.lbldtCanceledDate.Size = new System.Drawing.Size(120, 22);
            this.lbldtCanceledDate.Text = "Canceled date";
            this.panelEdit.Controls.Add(this.lbldtCanceledDate);
            // 
            // dtCanceledDate
            // 
            this.dtCanceledDate.Location = new System.Drawing.Point(135, 40);
            this.dtCanceledDate.Name = "dtCanceledDate";
            this.dtCanceledDate.Size = new System.Drawing.Size(240, 22);
            this.dtCanceledDate.TabIndex = 3;
            this.panelEdit.Controls.Add(this.dtCanceledDate);
            // 
            // lblstbMaintenanceContract
            // 
            this.lblstbMaintenanceContract.Location = new System.Drawing.Point(400, 43);
            this.lblstbMaintenanceContract.Name = "lblstbMaintenanceContract";
            this.lblstbMaintenanceContract.Size = new System.Drawing.Size(120, 22);
            this.lblstbMaintenanceContract.Text = "Contract";
            this.panelEdit.Controls.Add(this.lblstbMaintenanceContract);
            // 
            // stbMaintenanceContract
            // 
            this.stbMaintenanceContract.Location = new System.Drawing.Point(525, 40);
            this.stbMaintenanceContract.Name = "stbMaintenanceContract";
            this.stbMaintenanceContract.Size = new System.Drawing.Size(240, 22);
            this.stbMaintenanceContract.TabIndex = 4;
            this.panelEdit.Controls.Add(this.stbMaintenanceContract);
            // 
            // lbltbNote
            // 
            this.lbltbNote.Location = new System.Drawing.Point(10, 73);
            this.lbltbNote.Name = "lbltbNote";
            this.lbltbNote.Size = new System.Drawing.Size(120, 22);
            this.lbltbNote.Text = "Note";
            this.panelEdit.Controls.Add(this.lbltbNote);
            // 
            // tbNote
            // 
            this.tbNote.Location = new System.Drawing.Point(135, 70);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(240, 22);
            this.tbNote.TabIndex = 5;
            this.panelEdit.Controls.Add(this.tbNote);
            // 
            // frmContractCancel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.panelEdit);
            this.Controls.Add(this.tsMain);
            this.Name = "frmContractCancel";
            this.Text = "Contract cancellation";
            this.Load += new System.EventHandler(this.frmContractCancel_Load);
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
        private WinControls.WinTextBox tbSpecialNumber;
        private System.Windows.Forms.Label lbltbSpecialNumber;
        private WinControls.WinDateTime dtCanceledDate;
        private System.Windows.Forms.Label lbldtCanceledDate;
        private WinControls.WinButtonEdit stbMaintenanceContract;
        private System.Windows.Forms.Label lblstbMaintenanceContract;
        private WinControls.WinTextBox tbNote;
        private System.Windows.Forms.Label lbltbNote;
    }
}
