namespace FixedAssetApp.Depreciation
{
    partial class frmAssetsDepreciationCalc
    {
        private System.ComponentModel.IContainer components = null;
        private WinControls.WinToolStripItm tsDepreciation;
        private System.Windows.Forms.Panel pnlFilter;
        private WinControls.WinButtonEdit stbParent;
        private WinControls.WinDateTime dtFrom;
        private WinControls.WinDateTime dtTo;
        private WinControls.WinDateTime dtCalcTo;
        private System.Windows.Forms.Button btnCalculate;
        private DevExpress.XtraGrid.GridControl gcDepreciation;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDepreciation;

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
            this.tsDepreciation = new WinControls.WinToolStripItm(this.components);
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.stbParent = new WinControls.WinButtonEdit();
            this.dtFrom = new WinControls.WinDateTime();
            this.dtTo = new WinControls.WinDateTime();
            this.dtCalcTo = new WinControls.WinDateTime();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.gcDepreciation = new DevExpress.XtraGrid.GridControl();
            this.gvDepreciation = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.stbParent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDepreciation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDepreciation)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsDepreciation
            // 
            this.tsDepreciation.Location = new System.Drawing.Point(0, 0);
            this.tsDepreciation.Name = "tsDepreciation";
            this.tsDepreciation.Size = new System.Drawing.Size(960, 38);
            this.tsDepreciation.TabIndex = 0;
            this.tsDepreciation.tb_KeyDown = null;
            this.tsDepreciation.Text = "winToolStripItm1";
            this.tsDepreciation.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsDepreciation_ItemClicked);
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.btnCalculate);
            this.pnlFilter.Controls.Add(this.dtCalcTo);
            this.pnlFilter.Controls.Add(this.dtTo);
            this.pnlFilter.Controls.Add(this.dtFrom);
            this.pnlFilter.Controls.Add(this.stbParent);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Location = new System.Drawing.Point(0, 38);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(960, 64);
            this.pnlFilter.TabIndex = 1;
            // 
            // stbParent
            // 
            this.stbParent.Label = "Group";
            this.stbParent.LabelArabic = "المجموعة";
            this.stbParent.Location = new System.Drawing.Point(90, 8);
            this.stbParent.Name = "stbParent";
            this.stbParent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.stbParent.Size = new System.Drawing.Size(200, 20);
            this.stbParent.TabIndex = 0;
            this.stbParent.SelectClick += new System.EventHandler(this.stbParent_SelectClick);
            // 
            // dtFrom
            // 
            this.dtFrom.Label = "From";
            this.dtFrom.LabelArabic = "من";
            this.dtFrom.Location = new System.Drawing.Point(380, 8);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(130, 20);
            this.dtFrom.TabIndex = 1;
            // 
            // dtTo
            // 
            this.dtTo.Label = "To";
            this.dtTo.LabelArabic = "إلى";
            this.dtTo.Location = new System.Drawing.Point(580, 8);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new System.Drawing.Size(130, 20);
            this.dtTo.TabIndex = 2;
            // 
            // dtCalcTo
            // 
            this.dtCalcTo.Label = "Calculate To";
            this.dtCalcTo.LabelArabic = "احتساب حتى";
            this.dtCalcTo.Location = new System.Drawing.Point(90, 36);
            this.dtCalcTo.Name = "dtCalcTo";
            this.dtCalcTo.Size = new System.Drawing.Size(130, 20);
            this.dtCalcTo.TabIndex = 3;
            // 
            // btnCalculate
            // 
            this.btnCalculate.Location = new System.Drawing.Point(240, 34);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new System.Drawing.Size(100, 24);
            this.btnCalculate.TabIndex = 4;
            this.btnCalculate.Text = "Calculate";
            this.btnCalculate.UseVisualStyleBackColor = true;
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // gcDepreciation
            // 
            this.gcDepreciation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDepreciation.Location = new System.Drawing.Point(0, 102);
            this.gcDepreciation.MainView = this.gvDepreciation;
            this.gcDepreciation.Name = "gcDepreciation";
            this.gcDepreciation.Size = new System.Drawing.Size(960, 398);
            this.gcDepreciation.TabIndex = 2;
            this.gcDepreciation.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDepreciation});
            // 
            // gvDepreciation
            // 
            this.gvDepreciation.GridControl = this.gcDepreciation;
            this.gvDepreciation.Name = "gvDepreciation";
            // 
            // frmAssetsDepreciationCalc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 500);
            this.Controls.Add(this.gcDepreciation);
            this.Controls.Add(this.pnlFilter);
            this.Controls.Add(this.tsDepreciation);
            this.Name = "frmAssetsDepreciationCalc";
            this.Text = "Assets Depreciation";
            this.Load += new System.EventHandler(this.frmAssetsDepreciationCalc_Load);
            ((System.ComponentModel.ISupportInitialize)(this.stbParent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDepreciation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDepreciation)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
