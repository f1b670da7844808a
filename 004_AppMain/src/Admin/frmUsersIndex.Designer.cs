namespace AppMain.Admin
{
    partial class frmUsersIndex
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Controls
        private WinControls.WinToolStripIndex tsUsersIndex;
        private System.Windows.Forms.StatusStrip ssUserIndex;
        private DevExpress.XtraGrid.GridControl gcUsers;
        private DevExpress.XtraGrid.Views.Grid.GridView gvUsers; 
        #endregion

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
            this.tsUsersIndex = new WinControls.WinToolStripIndex(this.components);
            this.ssUserIndex = new System.Windows.Forms.StatusStrip();
            this.gcUsers = new DevExpress.XtraGrid.GridControl();
            this.gvUsers = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUsers)).BeginInit();
            this.SuspendLayout();
            // 
            // tsUsersIndex
            // 
            this.tsUsersIndex.Location = new System.Drawing.Point(0, 0);
            this.tsUsersIndex.Name = "tsUsersIndex";
            this.tsUsersIndex.Size = new System.Drawing.Size(769, 38);
            this.tsUsersIndex.TabIndex = 0;
            this.tsUsersIndex.Text = "winToolStripIndex1";
            this.tsUsersIndex.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsUsersIndex_ItemClicked);
            // 
            // ssUserIndex
            // 
            this.ssUserIndex.Location = new System.Drawing.Point(0, 419);
            this.ssUserIndex.Name = "ssUserIndex";
            this.ssUserIndex.Size = new System.Drawing.Size(769, 22);
            this.ssUserIndex.TabIndex = 2;
            this.ssUserIndex.Text = "statusStrip1";
            // 
            // gcUsers
            // 
            this.gcUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcUsers.Location = new System.Drawing.Point(0, 38);
            this.gcUsers.MainView = this.gvUsers;
            this.gcUsers.Name = "gcUsers";
            this.gcUsers.Size = new System.Drawing.Size(769, 381);
            this.gcUsers.TabIndex = 3;
            this.gcUsers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvUsers});
            // 
            // gvUsers
            // 
            this.gvUsers.GridControl = this.gcUsers;
            this.gvUsers.Name = "gvUsers";
            this.gvUsers.DoubleClick += new System.EventHandler(this.gvUsers_DoubleClick);
            // 
            // frmUsersIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(769, 441);
            this.Controls.Add(this.gcUsers);
            this.Controls.Add(this.ssUserIndex);
            this.Controls.Add(this.tsUsersIndex);
            this.Name = "frmUsersIndex";
            this.Text = "Users Index";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUsersIndex_FormClosing);
            this.Load += new System.EventHandler(this.frmUsersIndex_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUsers)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
