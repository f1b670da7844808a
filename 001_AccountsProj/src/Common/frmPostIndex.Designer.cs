namespace AccountsProj.Common
{
    partial class frmPostIndex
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
            this.tsPost = new WinControls.WinToolStripReportIndex(this.components);
            this.lblFromDate = new DevExpress.XtraEditors.LabelControl();
            this.dtFromDate = new DevExpress.XtraEditors.DateEdit();
            this.lblToDate = new DevExpress.XtraEditors.LabelControl();
            this.dtToDate = new DevExpress.XtraEditors.DateEdit();
            this.btnPost = new DevExpress.XtraEditors.SimpleButton();
            this.btnPostAll = new DevExpress.XtraEditors.SimpleButton();
            this.gcPost = new DevExpress.XtraGrid.GridControl();
            this.gvPost = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblTotal = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcPost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPost)).BeginInit();
            this.SuspendLayout();
            // 
            // tsPost
            // 
            this.tsPost.Location = new System.Drawing.Point(0, 0);
            this.tsPost.Name = "tsPost";
            this.tsPost.Size = new System.Drawing.Size(900, 38);
            this.tsPost.TabIndex = 0;
            this.tsPost.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsPost_ItemClicked);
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
            // btnPost
            // 
            this.btnPost.Location = new System.Drawing.Point(440, 43);
            this.btnPost.Name = "btnPost";
            this.btnPost.Size = new System.Drawing.Size(90, 24);
            this.btnPost.TabIndex = 5;
            this.btnPost.Text = "Post";
            this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
            // 
            // btnPostAll
            // 
            this.btnPostAll.Location = new System.Drawing.Point(536, 43);
            this.btnPostAll.Name = "btnPostAll";
            this.btnPostAll.Size = new System.Drawing.Size(90, 24);
            this.btnPostAll.TabIndex = 6;
            this.btnPostAll.Text = "Post All";
            this.btnPostAll.Click += new System.EventHandler(this.btnPostAll_Click);
            // 
            // gcPost
            // 
            this.gcPost.Location = new System.Drawing.Point(12, 76);
            this.gcPost.Name = "gcPost";
            this.gcPost.Size = new System.Drawing.Size(876, 484);
            this.gcPost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gcPost.TabIndex = 7;
            this.gcPost.MainView = this.gvPost;
            this.gcPost.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPost});
            // 
            // gvPost
            // 
            this.gvPost.GridControl = this.gcPost;
            this.gvPost.Name = "gvPost";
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
            // frmPostIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.tsPost);
            this.Controls.Add(this.lblFromDate);
            this.Controls.Add(this.dtFromDate);
            this.Controls.Add(this.lblToDate);
            this.Controls.Add(this.dtToDate);
            this.Controls.Add(this.btnPost);
            this.Controls.Add(this.btnPostAll);
            this.Controls.Add(this.gcPost);
            this.Controls.Add(this.lblTotal);
            this.Name = "frmPostIndex";
            this.Text = "Posting";
            this.Load += new System.EventHandler(this.frmPostIndex_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPostIndex_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gcPost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPost)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private WinControls.WinToolStripReportIndex tsPost;
        private DevExpress.XtraEditors.LabelControl lblFromDate;
        private DevExpress.XtraEditors.DateEdit dtFromDate;
        private DevExpress.XtraEditors.LabelControl lblToDate;
        private DevExpress.XtraEditors.DateEdit dtToDate;
        private DevExpress.XtraEditors.SimpleButton btnPost;
        private DevExpress.XtraEditors.SimpleButton btnPostAll;
        private DevExpress.XtraGrid.GridControl gcPost;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPost;
        private DevExpress.XtraEditors.LabelControl lblTotal;
    }
}
