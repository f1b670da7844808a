namespace AccountsProj.Store.Manufacturing
{
    partial class frmManufacturingStageList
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
            this.tsManufacturingStageList = new WinControls.WinToolStripIndex(this.components);
            this.gcManufacturingStage = new DevExpress.XtraGrid.GridControl();
            this.gvManufacturingStage = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcManufacturingStage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvManufacturingStage)).BeginInit();
            this.SuspendLayout();
            // 
            // tsManufacturingStageList
            // 
            this.tsManufacturingStageList.Location = new System.Drawing.Point(0, 0);
            this.tsManufacturingStageList.Name = "tsManufacturingStageList";
            this.tsManufacturingStageList.Size = new System.Drawing.Size(800, 38);
            this.tsManufacturingStageList.TabIndex = 18;
            this.tsManufacturingStageList.Text = "winToolStripIndex1";
            this.tsManufacturingStageList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsManufacturingStageList_ItemClicked);
            // 
            // gcManufacturingStage
            // 
            this.gcManufacturingStage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcManufacturingStage.Location = new System.Drawing.Point(0, 38);
            this.gcManufacturingStage.MainView = this.gvManufacturingStage;
            this.gcManufacturingStage.Name = "gcMaintenanceStages";
            this.gcManufacturingStage.Size = new System.Drawing.Size(800, 412);
            this.gcManufacturingStage.TabIndex = 19;
            this.gcManufacturingStage.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvManufacturingStage});
            // 
            // gvManufacturingStage
            // 
            this.gvManufacturingStage.GridControl = this.gcManufacturingStage;
            this.gvManufacturingStage.Name = "gvMaintenanceStages";
            // 
            // frmManufacturingStageList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.gcManufacturingStage);
            this.Controls.Add(this.tsManufacturingStageList);
            this.Name = "frmManufacturingStageList";
            this.Text = "Manufacturing Stage List";
            this.Load += new System.EventHandler(this.frmManufacturingStageList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcManufacturingStage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvManufacturingStage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private WinControls.WinToolStripIndex tsManufacturingStageList;
        private DevExpress.XtraGrid.GridControl gcManufacturingStage;
        private DevExpress.XtraGrid.Views.Grid.GridView gvManufacturingStage;
    }
}
