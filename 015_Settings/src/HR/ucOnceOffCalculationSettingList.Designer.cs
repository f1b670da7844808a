namespace Settings.HR
{
    public partial class ucOnceOffCalculationSettingList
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
            this.gcOnceOffCalculationSetting = new DevExpress.XtraGrid.GridControl();
            this.gvOnceOffCalculationSetting = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tsOnceOffCalculationSetting = new WinControls.WinToolStripIndex(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gcOnceOffCalculationSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOnceOffCalculationSetting)).BeginInit();
            this.SuspendLayout();
            // 
            // gcOnceOffCalculationSetting
            // 
            this.gcOnceOffCalculationSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcOnceOffCalculationSetting.Location = new System.Drawing.Point(0, 38);
            this.gcOnceOffCalculationSetting.MainView = this.gvOnceOffCalculationSetting;
            this.gcOnceOffCalculationSetting.Name = "gcOnceOffCalculationSetting";
            this.gcOnceOffCalculationSetting.Size = new System.Drawing.Size(654, 470);
            this.gcOnceOffCalculationSetting.TabIndex = 5;
            this.gcOnceOffCalculationSetting.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvOnceOffCalculationSetting});
            // 
            // gvOnceOffCalculationSetting
            // 
            this.gvOnceOffCalculationSetting.GridControl = this.gcOnceOffCalculationSetting;
            this.gvOnceOffCalculationSetting.Name = "gvOnceOffCalculationSetting";
            // 
            // tsOnceOffCalculationSetting
            // 
            this.tsOnceOffCalculationSetting.Location = new System.Drawing.Point(0, 0);
            this.tsOnceOffCalculationSetting.Name = "tsOnceOffCalculationSetting";
            this.tsOnceOffCalculationSetting.Size = new System.Drawing.Size(654, 38);
            this.tsOnceOffCalculationSetting.TabIndex = 4;
            this.tsOnceOffCalculationSetting.Text = "winToolStripIndex1";
            this.tsOnceOffCalculationSetting.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsOnceOffCalculationSetting_ItemClicked);
            // 
            // ucOnceOffCalculationSettingList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcOnceOffCalculationSetting);
            this.Controls.Add(this.tsOnceOffCalculationSetting);
            this.Name = "ucOnceOffCalculationSettingList";
            this.Size = new System.Drawing.Size(654, 508);
            this.Load += new System.EventHandler(this.ucOnceOffCalculationSettingList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcOnceOffCalculationSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOnceOffCalculationSetting)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcOnceOffCalculationSetting;
        private DevExpress.XtraGrid.Views.Grid.GridView gvOnceOffCalculationSetting;
        private WinControls.WinToolStripIndex tsOnceOffCalculationSetting;

    }
}
