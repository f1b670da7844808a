namespace AppServer.Commons.School
{
    partial class frmGradeFeeList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gcGradeFeeList = new DevExpress.XtraGrid.GridControl();
            this.gvGradeFeeList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tsGradeFeeList = new WinControls.WinToolStripIndex(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gcGradeFeeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGradeFeeList)).BeginInit();
            this.SuspendLayout();
            // 
            // gcGradeFeeList
            // 
            this.gcGradeFeeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcGradeFeeList.Location = new System.Drawing.Point(0, 38);
            this.gcGradeFeeList.MainView = this.gvGradeFeeList;
            this.gcGradeFeeList.Name = "gcGradeFeeList";
            this.gcGradeFeeList.Size = new System.Drawing.Size(800, 412);
            this.gcGradeFeeList.TabIndex = 477;
            this.gcGradeFeeList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGradeFeeList});
            // 
            // gvGradeFeeList
            // 
            this.gvGradeFeeList.Appearance.FocusedRow.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.gvGradeFeeList.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gvGradeFeeList.GridControl = this.gcGradeFeeList;
            this.gvGradeFeeList.Name = "gvGradeFeeList";
            this.gvGradeFeeList.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            // 
            // tsGradeFeeList
            // 
            this.tsGradeFeeList.Location = new System.Drawing.Point(0, 0);
            this.tsGradeFeeList.Name = "tsGradeFeeList";
            this.tsGradeFeeList.Size = new System.Drawing.Size(800, 38);
            this.tsGradeFeeList.TabIndex = 476;
            this.tsGradeFeeList.Text = "winToolStripIndex1";
            this.tsGradeFeeList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsGradeFeeList_ItemClicked);
            // 
            // frmGradeFeeList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.gcGradeFeeList);
            this.Controls.Add(this.tsGradeFeeList);
            this.Name = "frmGradeFeeList";
            this.Text = "GradeFeeList";
            this.Load += new System.EventHandler(this.frmGradeFeeList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcGradeFeeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGradeFeeList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcGradeFeeList;
        private DevExpress.XtraGrid.Views.Grid.GridView gvGradeFeeList;
        private WinControls.WinToolStripIndex tsGradeFeeList;
    }
}
