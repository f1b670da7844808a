namespace AccountsProj.Accounts
{
    partial class frmVoucherCheque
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
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tbAmountSum = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsVoucherCheque = new WinControls.WinToolStripIndex(this.components);
            this.gcVoucherCheque = new DevExpress.XtraGrid.GridControl();
            this.gvVoucherCheque = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcVoucherCheque)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVoucherCheque)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.tbAmountSum});
            this.statusStrip1.Location = new System.Drawing.Point(0, 311);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(574, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // tbAmountSum
            // 
            this.tbAmountSum.Name = "tbAmountSum";
            this.tbAmountSum.Size = new System.Drawing.Size(51, 17);
            this.tbAmountSum.Text = "Amount";
            // 
            // tsVoucherCheque
            // 
            this.tsVoucherCheque.Location = new System.Drawing.Point(0, 0);
            this.tsVoucherCheque.Name = "tsVoucherCheque";
            this.tsVoucherCheque.Size = new System.Drawing.Size(574, 38);
            this.tsVoucherCheque.TabIndex = 6;
            this.tsVoucherCheque.Text = "winToolStripIndex1";
            this.tsVoucherCheque.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsVoucherCheque_ItemClicked);
            // 
            // gcVoucherCheque
            // 
            this.gcVoucherCheque.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcVoucherCheque.Location = new System.Drawing.Point(0, 38);
            this.gcVoucherCheque.MainView = this.gvVoucherCheque;
            this.gcVoucherCheque.Name = "gcVoucherCheque";
            this.gcVoucherCheque.Size = new System.Drawing.Size(574, 273);
            this.gcVoucherCheque.TabIndex = 7;
            this.gcVoucherCheque.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvVoucherCheque});
            this.gcVoucherCheque.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gcVoucherCheque_ProcessGridKey);
            // 
            // gvVoucherCheque
            // 
            this.gvVoucherCheque.GridControl = this.gcVoucherCheque;
            this.gvVoucherCheque.Name = "gvVoucherCheque";
            this.gvVoucherCheque.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvVoucherCheque_RowStyle);
            this.gvVoucherCheque.CustomRowCellEditForEditing += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gvVoucherCheque_CustomRowCellEditForEditing);
            this.gvVoucherCheque.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvVoucherCheque_ShowingEditor);
            this.gvVoucherCheque.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvVoucherCheque_CellValueChanged);
            this.gvVoucherCheque.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvVoucherCheque_KeyDown);
            this.gvVoucherCheque.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gvVoucherCheque_MouseDown);
            // 
            // frmVoucherCheque
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcVoucherCheque);
            this.Controls.Add(this.tsVoucherCheque);
            this.Controls.Add(this.statusStrip1);
            this.Name = "frmVoucherCheque";
            this.Size = new System.Drawing.Size(574, 333);
            this.Load += new System.EventHandler(this.frmVoucherCheque_Load);
            this.LocationChanged += new System.EventHandler(this.frmVoucherCheque_LocationChanged);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcVoucherCheque)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVoucherCheque)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel tbAmountSum;
        private WinControls.WinToolStripIndex tsVoucherCheque;
        private DevExpress.XtraGrid.GridControl gcVoucherCheque;
        private DevExpress.XtraGrid.Views.Grid.GridView gvVoucherCheque;
    }
}
