namespace AppMain.Admin
{
    partial class frmRecycleBin
    {
        private System.ComponentModel.IContainer components = null;

        #region Controls
        private WinControls.WinToolStripIndex tsRecycleBin;
        private System.Windows.Forms.ToolStripButton btnSelectAll;
        private System.Windows.Forms.ToolStripButton btnRestore;
        private System.Windows.Forms.Panel panelSearch;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dtFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtTo;
        private Settings.Base.ucRecycleBin ucRecycleBin1;
        #endregion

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
            this.tsRecycleBin = new WinControls.WinToolStripIndex(this.components);
            this.btnSelectAll = new System.Windows.Forms.ToolStripButton();
            this.btnRestore = new System.Windows.Forms.ToolStripButton();
            this.panelSearch = new System.Windows.Forms.Panel();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtFrom = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtTo = new System.Windows.Forms.DateTimePicker();
            this.ucRecycleBin1 = new Settings.Base.ucRecycleBin();
            this.panelSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Text = "Select All";
            // 
            // btnRestore
            // 
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Text = "Restore";
            // 
            // tsRecycleBin
            // 
            this.tsRecycleBin.Items.Add(this.btnSelectAll);
            this.tsRecycleBin.Items.Add(this.btnRestore);
            this.tsRecycleBin.Items["btnAdd"].Visible = false;
            this.tsRecycleBin.Items["btnEdit"].Visible = false;
            this.tsRecycleBin.Items["btnPrint"].Visible = false;
            this.tsRecycleBin.Items["btnPrintDefault"].Visible = false;
            this.tsRecycleBin.Location = new System.Drawing.Point(0, 0);
            this.tsRecycleBin.Name = "tsRecycleBin";
            this.tsRecycleBin.Size = new System.Drawing.Size(900, 38);
            this.tsRecycleBin.TabIndex = 0;
            this.tsRecycleBin.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsRecycleBin_ItemClicked);
            // 
            // lblFrom
            // 
            this.lblFrom.Location = new System.Drawing.Point(8, 9);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(40, 20);
            this.lblFrom.Text = "From";
            // 
            // dtFrom
            // 
            this.dtFrom.Location = new System.Drawing.Point(50, 6);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(180, 20);
            this.dtFrom.TabIndex = 1;
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(245, 9);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(30, 20);
            this.lblTo.Text = "To";
            // 
            // dtTo
            // 
            this.dtTo.Location = new System.Drawing.Point(278, 6);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new System.Drawing.Size(180, 20);
            this.dtTo.TabIndex = 2;
            // 
            // panelSearch
            // 
            this.panelSearch.Controls.Add(this.lblFrom);
            this.panelSearch.Controls.Add(this.dtFrom);
            this.panelSearch.Controls.Add(this.lblTo);
            this.panelSearch.Controls.Add(this.dtTo);
            this.panelSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSearch.Name = "panelSearch";
            this.panelSearch.Size = new System.Drawing.Size(900, 34);
            this.panelSearch.TabIndex = 1;
            // 
            // ucRecycleBin1
            // 
            this.ucRecycleBin1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucRecycleBin1.Name = "ucRecycleBin1";
            this.ucRecycleBin1.TabIndex = 2;
            // 
            // frmRecycleBin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.ucRecycleBin1);
            this.Controls.Add(this.panelSearch);
            this.Controls.Add(this.tsRecycleBin);
            this.Name = "frmRecycleBin";
            this.Text = "Recycle Bin";
            this.Load += new System.EventHandler(this.frmRecycleBin_Load);
            this.panelSearch.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
