namespace AppMain.Admin
{
    partial class frmUserTypeAuthentication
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
            this.tsUserTypeAuthentication = new WinControls.WinToolStripItm();
            this.treeListMenu = new DevExpress.XtraTreeList.TreeList();
            this.cbUserType = new WinControls.WinComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.treeListMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // tsUserTypeAuthentication
            // 
            this.tsUserTypeAuthentication.Location = new System.Drawing.Point(0, 0);
            this.tsUserTypeAuthentication.Name = "tsUserTypeAuthentication";
            this.tsUserTypeAuthentication.ShowNavigation = false;
            this.tsUserTypeAuthentication.Size = new System.Drawing.Size(636, 38);
            this.tsUserTypeAuthentication.TabIndex = 0;
            this.tsUserTypeAuthentication.tb_KeyDown = null;
            this.tsUserTypeAuthentication.Text = "winToolStripItm1";
            this.tsUserTypeAuthentication.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsUserTypeAuthentication_ItemClicked);
            // 
            // treeListMenu
            // 
            this.treeListMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeListMenu.Location = new System.Drawing.Point(0, 71);
            this.treeListMenu.Name = "treeListMenu";
            this.treeListMenu.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.treeListMenu.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
            this.treeListMenu.Size = new System.Drawing.Size(636, 343);
            this.treeListMenu.TabIndex = 1;
            // 
            // cbUserType
            // 
            this.cbUserType.ChekForItemExists = false;
            this.cbUserType.FormattingEnabled = true;
            this.cbUserType.Label = "User Type";
            this.cbUserType.LabelArabic = "النوع";
            this.cbUserType.Location = new System.Drawing.Point(134, 44);
            this.cbUserType.Name = "cbUserType";
            this.cbUserType.ShowUnselectedItem = false;
            this.cbUserType.Size = new System.Drawing.Size(165, 21);
            this.cbUserType.TabIndex = 13;
            this.cbUserType.SelectedIndexChanged += new System.EventHandler(this.cbUserType_SelectedIndexChanged);
            // 
            // frmUserTypeAuthentication
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 415);
            this.Controls.Add(this.cbUserType);
            this.Controls.Add(this.treeListMenu);
            this.Controls.Add(this.tsUserTypeAuthentication);
            this.Name = "frmUserTypeAuthentication";
            this.Text = "User Type Authentication";
            this.Load += new System.EventHandler(this.frmUserTypeAuthentication_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treeListMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private WinControls.WinToolStripItm tsUserTypeAuthentication;
        private DevExpress.XtraTreeList.TreeList treeListMenu;
        private WinControls.WinComboBox cbUserType;
    }
}
