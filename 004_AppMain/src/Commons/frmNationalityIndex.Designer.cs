namespace AppMain.Commons
{
    partial class frmNationalityIndex
    {
        private System.ComponentModel.IContainer components = null;

        #region Controls
        private WinControls.WinToolStripIndex tsNationality;
        private System.Windows.Forms.StatusStrip ssNationality;
        private DevExpress.XtraGrid.GridControl gcNationality;
        private DevExpress.XtraGrid.Views.Grid.GridView gvNationality;
        private System.Windows.Forms.Panel panelItem;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox tbCode;
        private System.Windows.Forms.Label lblLocalName;
        private System.Windows.Forms.TextBox tbLocalName;
        private System.Windows.Forms.Label lblEnglishName;
        private System.Windows.Forms.TextBox tbEnglishName;
        private System.Windows.Forms.Button btnSave;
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
            this.tsNationality = new WinControls.WinToolStripIndex(this.components);
            this.ssNationality = new System.Windows.Forms.StatusStrip();
            this.gcNationality = new DevExpress.XtraGrid.GridControl();
            this.gvNationality = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelItem = new System.Windows.Forms.Panel();
            this.lblCode = new System.Windows.Forms.Label();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.lblLocalName = new System.Windows.Forms.Label();
            this.tbLocalName = new System.Windows.Forms.TextBox();
            this.lblEnglishName = new System.Windows.Forms.Label();
            this.tbEnglishName = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gcNationality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvNationality)).BeginInit();
            this.panelItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsNationality
            // 
            this.tsNationality.Location = new System.Drawing.Point(0, 0);
            this.tsNationality.Name = "tsNationality";
            this.tsNationality.Size = new System.Drawing.Size(600, 38);
            this.tsNationality.TabIndex = 0;
            this.tsNationality.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsNationality_ItemClicked);
            // 
            // ssNationality
            // 
            this.ssNationality.Name = "ssNationality";
            this.ssNationality.Size = new System.Drawing.Size(600, 22);
            this.ssNationality.TabIndex = 3;
            // 
            // gcNationality
            // 
            this.gcNationality.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcNationality.MainView = this.gvNationality;
            this.gcNationality.Name = "gcNationality";
            this.gcNationality.TabIndex = 1;
            this.gcNationality.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvNationality});
            // 
            // gvNationality
            // 
            this.gvNationality.GridControl = this.gcNationality;
            this.gvNationality.Name = "gvNationality";
            this.gvNationality.DoubleClick += new System.EventHandler(this.gvNationality_DoubleClick);
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(8, 12);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(40, 20);
            this.lblCode.Text = "Code";
            // 
            // tbCode
            // 
            this.tbCode.Location = new System.Drawing.Point(50, 9);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(60, 20);
            this.tbCode.TabIndex = 0;
            // 
            // lblLocalName
            // 
            this.lblLocalName.Location = new System.Drawing.Point(120, 12);
            this.lblLocalName.Name = "lblLocalName";
            this.lblLocalName.Size = new System.Drawing.Size(70, 20);
            this.lblLocalName.Text = "Local Name";
            // 
            // tbLocalName
            // 
            this.tbLocalName.Location = new System.Drawing.Point(192, 9);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(120, 20);
            this.tbLocalName.TabIndex = 1;
            // 
            // lblEnglishName
            // 
            this.lblEnglishName.Location = new System.Drawing.Point(320, 12);
            this.lblEnglishName.Name = "lblEnglishName";
            this.lblEnglishName.Size = new System.Drawing.Size(75, 20);
            this.lblEnglishName.Text = "English Name";
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.Location = new System.Drawing.Point(397, 9);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(120, 20);
            this.tbEnglishName.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(525, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(65, 24);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panelItem
            // 
            this.panelItem.Controls.Add(this.lblCode);
            this.panelItem.Controls.Add(this.tbCode);
            this.panelItem.Controls.Add(this.lblLocalName);
            this.panelItem.Controls.Add(this.tbLocalName);
            this.panelItem.Controls.Add(this.lblEnglishName);
            this.panelItem.Controls.Add(this.tbEnglishName);
            this.panelItem.Controls.Add(this.btnSave);
            this.panelItem.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelItem.Name = "panelItem";
            this.panelItem.Size = new System.Drawing.Size(600, 40);
            this.panelItem.TabIndex = 2;
            // 
            // frmNationalityIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 420);
            this.Controls.Add(this.gcNationality);
            this.Controls.Add(this.panelItem);
            this.Controls.Add(this.ssNationality);
            this.Controls.Add(this.tsNationality);
            this.Name = "frmNationalityIndex";
            this.Text = "Nationalities";
            this.Load += new System.EventHandler(this.frmNationalityIndex_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcNationality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvNationality)).EndInit();
            this.panelItem.ResumeLayout(false);
            this.panelItem.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
