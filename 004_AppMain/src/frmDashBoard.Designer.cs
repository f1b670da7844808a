namespace AppMain
{
    partial class frmDashBoard
    {
        private System.ComponentModel.IContainer components = null;

        #region Controls
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageHome;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barbtnConnection;
        private DevExpress.XtraBars.BarButtonItem barbtnDataBase;
        private DevExpress.XtraBars.BarButtonItem barbtnDisconect;
        private DevExpress.XtraBars.BarButtonItem barbtnAbout;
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
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPageHome = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barbtnConnection = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnDataBase = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnDisconect = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnAbout = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // barbtnConnection
            // 
            this.barbtnConnection.Caption = "New Connection";
            this.barbtnConnection.Id = 1;
            this.barbtnConnection.Name = "barbtnConnection";
            // 
            // barbtnDataBase
            // 
            this.barbtnDataBase.Caption = "Databases";
            this.barbtnDataBase.Id = 2;
            this.barbtnDataBase.Name = "barbtnDataBase";
            // 
            // barbtnDisconect
            // 
            this.barbtnDisconect.Caption = "Disconnect";
            this.barbtnDisconect.Id = 3;
            this.barbtnDisconect.Name = "barbtnDisconect";
            // 
            // barbtnAbout
            // 
            this.barbtnAbout.Caption = "About";
            this.barbtnAbout.Id = 4;
            this.barbtnAbout.Name = "barbtnAbout";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barbtnConnection);
            this.ribbonPageGroup1.ItemLinks.Add(this.barbtnDataBase);
            this.ribbonPageGroup1.ItemLinks.Add(this.barbtnDisconect);
            this.ribbonPageGroup1.ItemLinks.Add(this.barbtnAbout);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "System";
            // 
            // ribbonPageHome
            // 
            this.ribbonPageHome.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPageHome.Name = "ribbonPageHome";
            this.ribbonPageHome.Text = "Home";
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barbtnConnection,
            this.barbtnDataBase,
            this.barbtnDisconect,
            this.barbtnAbout});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 5;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageHome});
            this.ribbonControl1.Size = new System.Drawing.Size(1024, 110);
            this.ribbonControl1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ribbonControl1_ItemClick);
            // 
            // frmDashBoard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.ribbonControl1);
            this.IsMdiContainer = true;
            this.Name = "frmDashBoard";
            this.Text = "AppMain";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmDashBoard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
