namespace Settings.General
{
    partial class ucFinancialYearIndex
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gvFinancialYear = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcFinancialYear = new DevExpress.XtraGrid.GridControl();
            this.tsFinancialYear = new WinControls.WinToolStripIndex();
            ((System.ComponentModel.ISupportInitialize)(this.gvFinancialYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcFinancialYear)).BeginInit();
             this.SuspendLayout();
             // 
             // gvFinancialYear
             // 
            this.gvFinancialYear.GridControl = this.gcFinancialYear;
            this.gvFinancialYear.Name = "gvFinancialYear";
             // 
             // gcFinancialYear
             // 
            this.gcFinancialYear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcFinancialYear.Location = new System.Drawing.Point(0, 38);
            this.gcFinancialYear.MainView = this.gvFinancialYear;
            this.gcFinancialYear.Name = "gcFinancialYear";
            this.gcFinancialYear.Size = new System.Drawing.Size(733, 607);
            this.gcFinancialYear.TabIndex = 3;
            this.gcFinancialYear.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFinancialYear});
             // 
             // tsFinancialYear
             // 
            this.tsFinancialYear.Location = new System.Drawing.Point(0, 0);
            this.tsFinancialYear.Name = "tsFinancialYear";
            this.tsFinancialYear.Size = new System.Drawing.Size(733, 38);
            this.tsFinancialYear.TabIndex = 2;
            this.tsFinancialYear.Text = "winToolStripIndex1";
            this.tsFinancialYear.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsFinancialYear_ItemClicked);
             // 
             // ucFinancialYearIndex
             // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcFinancialYear);
            this.Controls.Add(this.tsFinancialYear);
            this.Name = "ucFinancialYearIndex";
            this.Size = new System.Drawing.Size(733, 645);
            this.Load += new System.EventHandler(this.ucFinancialYearIndex_Load);
            this.Leave += new System.EventHandler(this.ucFinancialYearIndex_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.gvFinancialYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcFinancialYear)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraGrid.Views.Grid.GridView gvFinancialYear;
        private DevExpress.XtraGrid.GridControl gcFinancialYear;
        private WinControls.WinToolStripIndex tsFinancialYear;
    }
}
