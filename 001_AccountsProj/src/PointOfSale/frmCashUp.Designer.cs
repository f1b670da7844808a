namespace AccountsProj.PointOfSale
{
    partial class frmCashUp
    {
        private System.ComponentModel.IContainer components = null;
        private WinControls.WinToolStripItm tsCashUp;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.TextBox tbNumber;
        private System.Windows.Forms.Label lblTbNumber;
        private DevExpress.XtraEditors.DateEdit dtCashUpTo;
        private System.Windows.Forms.Label lblDtCashUpTo;
        private System.Windows.Forms.NumericUpDown numAmountReceived;
        private System.Windows.Forms.Label lblNumAmountReceived;
        private System.Windows.Forms.TextBox tbNote;
        private System.Windows.Forms.Label lblTbNote;
        private System.Windows.Forms.Button btnCalculate;
        private DevExpress.XtraGrid.GridControl gcItems;
        private DevExpress.XtraGrid.Views.Grid.GridView gvItems;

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
            this.tsCashUp = new WinControls.WinToolStripItm(this.components);
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.tbNumber = new System.Windows.Forms.TextBox();
            this.lblTbNumber = new System.Windows.Forms.Label();
            this.dtCashUpTo = new DevExpress.XtraEditors.DateEdit();
            this.lblDtCashUpTo = new System.Windows.Forms.Label();
            this.numAmountReceived = new System.Windows.Forms.NumericUpDown();
            this.lblNumAmountReceived = new System.Windows.Forms.Label();
            this.tbNote = new System.Windows.Forms.TextBox();
            this.lblTbNote = new System.Windows.Forms.Label();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.gcItems = new DevExpress.XtraGrid.GridControl();
            this.gvItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsCashUp
            // 
            this.tsCashUp.Location = new System.Drawing.Point(0, 0);
            this.tsCashUp.Name = "tsCashUp";
            this.tsCashUp.Size = new System.Drawing.Size(700, 38);
            this.tsCashUp.TabIndex = 0;
            this.tsCashUp.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsCashUp_ItemClicked);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblTbNumber);
            this.pnlHeader.Controls.Add(this.tbNumber);
            this.pnlHeader.Controls.Add(this.lblDtCashUpTo);
            this.pnlHeader.Controls.Add(this.dtCashUpTo);
            this.pnlHeader.Controls.Add(this.lblNumAmountReceived);
            this.pnlHeader.Controls.Add(this.numAmountReceived);
            this.pnlHeader.Controls.Add(this.lblTbNote);
            this.pnlHeader.Controls.Add(this.tbNote);
            this.pnlHeader.Controls.Add(this.btnCalculate);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 38);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(700, 104);
            this.pnlHeader.TabIndex = 1;
            // 
            // lblTbNumber
            // 
            this.lblTbNumber.AutoSize = true;
            this.lblTbNumber.Location = new System.Drawing.Point(8, 12);
            this.lblTbNumber.Name = "lblTbNumber";
            this.lblTbNumber.Text = "Number";
            // 
            // tbNumber
            // 
            this.tbNumber.Location = new System.Drawing.Point(118, 8);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(200, 20);
            this.tbNumber.TabIndex = 1;
            // 
            // lblDtCashUpTo
            // 
            this.lblDtCashUpTo.AutoSize = true;
            this.lblDtCashUpTo.Location = new System.Drawing.Point(338, 12);
            this.lblDtCashUpTo.Name = "lblDtCashUpTo";
            this.lblDtCashUpTo.Text = "Cash Up To";
            // 
            // dtCashUpTo
            // 
            this.dtCashUpTo.Location = new System.Drawing.Point(448, 8);
            this.dtCashUpTo.Name = "dtCashUpTo";
            this.dtCashUpTo.Size = new System.Drawing.Size(200, 20);
            this.dtCashUpTo.TabIndex = 2;
            // 
            // lblNumAmountReceived
            // 
            this.lblNumAmountReceived.AutoSize = true;
            this.lblNumAmountReceived.Location = new System.Drawing.Point(8, 42);
            this.lblNumAmountReceived.Name = "lblNumAmountReceived";
            this.lblNumAmountReceived.Text = "Amount Received";
            // 
            // numAmountReceived
            // 
            this.numAmountReceived.Location = new System.Drawing.Point(118, 38);
            this.numAmountReceived.Name = "numAmountReceived";
            this.numAmountReceived.Size = new System.Drawing.Size(200, 20);
            this.numAmountReceived.TabIndex = 3;
            this.numAmountReceived.DecimalPlaces = 2;
            this.numAmountReceived.Maximum = new decimal(new int[] {1000000000, 0, 0, 0});
            // 
            // lblTbNote
            // 
            this.lblTbNote.AutoSize = true;
            this.lblTbNote.Location = new System.Drawing.Point(338, 42);
            this.lblTbNote.Name = "lblTbNote";
            this.lblTbNote.Text = "Note";
            // 
            // tbNote
            // 
            this.tbNote.Location = new System.Drawing.Point(448, 38);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(200, 20);
            this.tbNote.TabIndex = 4;
            // 
            // btnCalculate
            // 
            this.btnCalculate.Location = new System.Drawing.Point(8, 68);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new System.Drawing.Size(120, 26);
            this.btnCalculate.TabIndex = 5;
            this.btnCalculate.Text = "Calculate";
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // gcItems
            // 
            this.gcItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcItems.Location = new System.Drawing.Point(0, 142);
            this.gcItems.MainView = this.gvItems;
            this.gcItems.Name = "gcItems";
            this.gcItems.Size = new System.Drawing.Size(700, 300);
            this.gcItems.TabIndex = 2;
            this.gcItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvItems});
            // 
            // gvItems
            // 
            this.gvItems.GridControl = this.gcItems;
            this.gvItems.Name = "gvItems";
            // 
            // frmCashUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 442);
            this.Controls.Add(this.gcItems);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.tsCashUp);
            this.Name = "frmCashUp";
            this.Text = "Cash Up";
            this.Load += new System.EventHandler(this.frmCashUp_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

