namespace AccountsProj.Common
{
    partial class frmCustomerSupplierTransfer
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
            this.lblFromCategory = new DevExpress.XtraEditors.LabelControl();
            this.lkpFromCategory = new DevExpress.XtraEditors.LookUpEdit();
            this.lblToCategory = new DevExpress.XtraEditors.LabelControl();
            this.lkpToCategory = new DevExpress.XtraEditors.LookUpEdit();
            this.btnMark = new DevExpress.XtraEditors.SimpleButton();
            this.btnTransfer = new DevExpress.XtraEditors.SimpleButton();
            this.gcCustomerSupplier = new DevExpress.XtraGrid.GridControl();
            this.gvCustomerSupplier = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcCustomerSupplier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCustomerSupplier)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFromCategory
            // 
            this.lblFromCategory.Location = new System.Drawing.Point(12, 15);
            this.lblFromCategory.Name = "lblFromCategory";
            this.lblFromCategory.Size = new System.Drawing.Size(90, 20);
            this.lblFromCategory.TabIndex = 0;
            this.lblFromCategory.Text = "From Category";
            // 
            // lkpFromCategory
            // 
            this.lkpFromCategory.Location = new System.Drawing.Point(105, 12);
            this.lkpFromCategory.Name = "lkpFromCategory";
            this.lkpFromCategory.Size = new System.Drawing.Size(180, 20);
            this.lkpFromCategory.TabIndex = 1;
            this.lkpFromCategory.EditValueChanged += new System.EventHandler(this.lkpFromCategory_EditValueChanged);
            // 
            // lblToCategory
            // 
            this.lblToCategory.Location = new System.Drawing.Point(300, 15);
            this.lblToCategory.Name = "lblToCategory";
            this.lblToCategory.Size = new System.Drawing.Size(80, 20);
            this.lblToCategory.TabIndex = 2;
            this.lblToCategory.Text = "To Category";
            // 
            // lkpToCategory
            // 
            this.lkpToCategory.Location = new System.Drawing.Point(385, 12);
            this.lkpToCategory.Name = "lkpToCategory";
            this.lkpToCategory.Size = new System.Drawing.Size(180, 20);
            this.lkpToCategory.TabIndex = 3;
            // 
            // btnMark
            // 
            this.btnMark.Location = new System.Drawing.Point(12, 40);
            this.btnMark.Name = "btnMark";
            this.btnMark.Size = new System.Drawing.Size(130, 24);
            this.btnMark.TabIndex = 4;
            this.btnMark.Text = "Transfer / Not";
            this.btnMark.Click += new System.EventHandler(this.btnMark_Click);
            // 
            // btnTransfer
            // 
            this.btnTransfer.Location = new System.Drawing.Point(150, 40);
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.Size = new System.Drawing.Size(130, 24);
            this.btnTransfer.TabIndex = 5;
            this.btnTransfer.Text = "Transfer";
            this.btnTransfer.Click += new System.EventHandler(this.btnTransfer_Click);
            // 
            // gcCustomerSupplier
            // 
            this.gcCustomerSupplier.Location = new System.Drawing.Point(12, 70);
            this.gcCustomerSupplier.Name = "gcCustomerSupplier";
            this.gcCustomerSupplier.Size = new System.Drawing.Size(576, 370);
            this.gcCustomerSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gcCustomerSupplier.TabIndex = 6;
            this.gcCustomerSupplier.MainView = this.gvCustomerSupplier;
            this.gcCustomerSupplier.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCustomerSupplier});
            // 
            // gvCustomerSupplier
            // 
            this.gvCustomerSupplier.GridControl = this.gcCustomerSupplier;
            this.gvCustomerSupplier.Name = "gvCustomerSupplier";
            // 
            // frmCustomerSupplierTransfer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 450);
            this.Controls.Add(this.lblFromCategory);
            this.Controls.Add(this.lkpFromCategory);
            this.Controls.Add(this.lblToCategory);
            this.Controls.Add(this.lkpToCategory);
            this.Controls.Add(this.btnMark);
            this.Controls.Add(this.btnTransfer);
            this.Controls.Add(this.gcCustomerSupplier);
            this.Name = "frmCustomerSupplierTransfer";
            this.Text = "Transfer Customers";
            ((System.ComponentModel.ISupportInitialize)(this.gcCustomerSupplier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCustomerSupplier)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblFromCategory;
        private DevExpress.XtraEditors.LookUpEdit lkpFromCategory;
        private DevExpress.XtraEditors.LabelControl lblToCategory;
        private DevExpress.XtraEditors.LookUpEdit lkpToCategory;
        private DevExpress.XtraEditors.SimpleButton btnMark;
        private DevExpress.XtraEditors.SimpleButton btnTransfer;
        private DevExpress.XtraGrid.GridControl gcCustomerSupplier;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCustomerSupplier;
    }
}
