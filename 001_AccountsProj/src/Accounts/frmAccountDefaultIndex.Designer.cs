namespace AccountsProj.Accounts
{
    partial class frmAccountDefaultIndex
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
            this.tsAccountDefault = new WinControls.WinToolStripItm(this.components);
            this.dgAccountDefault = new WinControls.WinGrid();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.dgAccountDefault)).BeginInit();
            this.SuspendLayout();
            // 
            // tsAccountDefault
            // 
            this.tsAccountDefault.Location = new System.Drawing.Point(0, 0);
            this.tsAccountDefault.Name = "tsAccountDefault";
            this.tsAccountDefault.Size = new System.Drawing.Size(441, 38);
            this.tsAccountDefault.TabIndex = 0;
            this.tsAccountDefault.tb_KeyDown = null;
            this.tsAccountDefault.Text = "winToolStripItm1";
            this.tsAccountDefault.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsAccountDefault_ItemClicked);
            // 
            // dgAccountDefault
            // 
            this.dgAccountDefault.AllowUserToAddRows = false;
            this.dgAccountDefault.AllowUserToDeleteRows = false;
            this.dgAccountDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgAccountDefault.ButtonDelete = null;
            this.dgAccountDefault.ButtonEdit = null;
            this.dgAccountDefault.ButtonEnter = null;
            this.dgAccountDefault.ButtonFind = null;
            this.dgAccountDefault.ButtonFindNext = null;
            this.dgAccountDefault.ButtonInsert = null;
            this.dgAccountDefault.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAccountDefault.Location = new System.Drawing.Point(0, 41);
            this.dgAccountDefault.Name = "dgAccountDefault";
            this.dgAccountDefault.SelectedRowColor = System.Drawing.Color.LightYellow;
            this.dgAccountDefault.ShowIndexColumn = true;
            this.dgAccountDefault.ShowStateColumn = true;
            this.dgAccountDefault.Size = new System.Drawing.Size(435, 434);
            this.dgAccountDefault.TabIndex = 1;
            this.dgAccountDefault.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgAccountDefault_CellEndEdit);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // frmAccountDefaultIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(441, 487);
            this.Controls.Add(this.dgAccountDefault);
            this.Controls.Add(this.tsAccountDefault);
            this.Name = "frmAccountDefaultIndex";
            this.Text = "Account Default List";
            this.Load += new System.EventHandler(this.frmAccountDefaultIndex_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgAccountDefault)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WinControls.WinToolStripItm tsAccountDefault;
        private WinControls.WinGrid dgAccountDefault;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}
