namespace AccountsProj.Accounts
{
    partial class frmVoucherindex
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
            this.tsVoucherIndex = new WinControls.WinToolStripIndex(this.components);
            this.lblFromDate = new DevExpress.XtraEditors.LabelControl();
            this.dtFromDate = new DevExpress.XtraEditors.DateEdit();
            this.lblToDate = new DevExpress.XtraEditors.LabelControl();
            this.dtToDate = new DevExpress.XtraEditors.DateEdit();
            this.lblKind = new DevExpress.XtraEditors.LabelControl();
            this.cmbKind = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gcVoucherIndex = new DevExpress.XtraGrid.GridControl();
            this.gvVoucherIndex = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblTotal = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcVoucherIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVoucherIndex)).BeginInit();
            this.SuspendLayout();
            // 
            // tsVoucherIndex
            // 
            this.tsVoucherIndex.Location = new System.Drawing.Point(0, 0);
            this.tsVoucherIndex.Name = "tsVoucherIndex";
            this.tsVoucherIndex.Size = new System.Drawing.Size(900, 38);
            this.tsVoucherIndex.TabIndex = 0;
            this.tsVoucherIndex.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsVoucherIndex_ItemClicked);
            // 
            // lblFromDate
            // 
            this.lblFromDate.Location = new System.Drawing.Point(12, 48);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(80, 20);
            this.lblFromDate.TabIndex = 1;
            this.lblFromDate.Text = "From Date";
            // 
            // dtFromDate
            // 
            this.dtFromDate.Location = new System.Drawing.Point(95, 45);
            this.dtFromDate.Name = "dtFromDate";
            this.dtFromDate.Size = new System.Drawing.Size(120, 20);
            this.dtFromDate.TabIndex = 2;
            // 
            // lblToDate
            // 
            this.lblToDate.Location = new System.Drawing.Point(230, 48);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(70, 20);
            this.lblToDate.TabIndex = 3;
            this.lblToDate.Text = "To Date";
            // 
            // dtToDate
            // 
            this.dtToDate.Location = new System.Drawing.Point(305, 45);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Size = new System.Drawing.Size(120, 20);
            this.dtToDate.TabIndex = 4;
            // 
            // lblKind
            // 
            this.lblKind.Location = new System.Drawing.Point(440, 48);
            this.lblKind.Name = "lblKind";
            this.lblKind.Size = new System.Drawing.Size(50, 20);
            this.lblKind.TabIndex = 5;
            this.lblKind.Text = "Kind";
            // 
            // cmbKind
            // 
            this.cmbKind.Location = new System.Drawing.Point(495, 45);
            this.cmbKind.Name = "cmbKind";
            this.cmbKind.Size = new System.Drawing.Size(160, 20);
            this.cmbKind.TabIndex = 6;
            // 
            // gcVoucherIndex
            // 
            this.gcVoucherIndex.Location = new System.Drawing.Point(12, 76);
            this.gcVoucherIndex.Name = "gcVoucherIndex";
            this.gcVoucherIndex.Size = new System.Drawing.Size(876, 484);
            this.gcVoucherIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gcVoucherIndex.TabIndex = 7;
            this.gcVoucherIndex.MainView = this.gvVoucherIndex;
            this.gcVoucherIndex.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvVoucherIndex});
            // 
            // gvVoucherIndex
            // 
            this.gvVoucherIndex.GridControl = this.gcVoucherIndex;
            this.gvVoucherIndex.Name = "gvVoucherIndex";
            this.gvVoucherIndex.DoubleClick += new System.EventHandler(this.gvVoucherIndex_DoubleClick);
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(12, 570);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(600, 20);
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTotal.TabIndex = 8;
            this.lblTotal.Text = "";
            // 
            // frmVoucherindex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.tsVoucherIndex);
            this.Controls.Add(this.lblFromDate);
            this.Controls.Add(this.dtFromDate);
            this.Controls.Add(this.lblToDate);
            this.Controls.Add(this.dtToDate);
            this.Controls.Add(this.lblKind);
            this.Controls.Add(this.cmbKind);
            this.Controls.Add(this.gcVoucherIndex);
            this.Controls.Add(this.lblTotal);
            this.Name = "frmVoucherindex";
            this.Text = "Vouchers";
            this.Load += new System.EventHandler(this.frmVoucherindex_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmVoucherindex_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gcVoucherIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVoucherIndex)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private WinControls.WinToolStripIndex tsVoucherIndex;
        private DevExpress.XtraEditors.LabelControl lblFromDate;
        private DevExpress.XtraEditors.DateEdit dtFromDate;
        private DevExpress.XtraEditors.LabelControl lblToDate;
        private DevExpress.XtraEditors.DateEdit dtToDate;
        private DevExpress.XtraEditors.LabelControl lblKind;
        private DevExpress.XtraEditors.ComboBoxEdit cmbKind;
        private DevExpress.XtraGrid.GridControl gcVoucherIndex;
        private DevExpress.XtraGrid.Views.Grid.GridView gvVoucherIndex;
        private DevExpress.XtraEditors.LabelControl lblTotal;
    }
}
