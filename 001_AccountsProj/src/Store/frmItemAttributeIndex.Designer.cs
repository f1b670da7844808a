namespace AccountsProj.Store
{
    partial class frmItemAttributeIndex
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
            this.components = new System.ComponentModel.Container();
            this.dgItemAttribute = new WinControls.WinGrid();
            this.tsItemAttributeIndex = new WinControls.WinToolStripIndex(this.components);
            this.ssAttribute = new System.Windows.Forms.StatusStrip();
            ((System.ComponentModel.ISupportInitialize)(this.dgItemAttribute)).BeginInit();
            this.SuspendLayout();
            // 
            // dgItemAttribute
            // 
            this.dgItemAttribute.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgItemAttribute.ButtonDelete = null;
            this.dgItemAttribute.ButtonEdit = null;
            this.dgItemAttribute.ButtonEnter = null;
            this.dgItemAttribute.ButtonFind = null;
            this.dgItemAttribute.ButtonFindNext = null;
            this.dgItemAttribute.ButtonInsert = null;
            this.dgItemAttribute.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgItemAttribute.Location = new System.Drawing.Point(0, 41);
            this.dgItemAttribute.Name = "dgItemAttribute";
            this.dgItemAttribute.SelectedRowColor = System.Drawing.Color.LightYellow;
            this.dgItemAttribute.ShowIndexColumn = true;
            this.dgItemAttribute.ShowStateColumn = true;
            this.dgItemAttribute.Size = new System.Drawing.Size(499, 352);
            this.dgItemAttribute.TabIndex = 2;
            this.dgItemAttribute.DoubleClick += new System.EventHandler(this.dgItemAttribute_DoubleClick);
            // 
            // tsItemAttributeIndex
            // 
            this.tsItemAttributeIndex.Location = new System.Drawing.Point(0, 0);
            this.tsItemAttributeIndex.Name = "tsItemAttributeIndex";
            this.tsItemAttributeIndex.Size = new System.Drawing.Size(499, 38);
            this.tsItemAttributeIndex.TabIndex = 3;
            this.tsItemAttributeIndex.Text = "winToolStripIndex1";
            this.tsItemAttributeIndex.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsItemAttributeIndex_ItemClicked);
            // 
            // ssAttribute
            // 
            this.ssAttribute.Location = new System.Drawing.Point(0, 396);
            this.ssAttribute.Name = "ssAttribute";
            this.ssAttribute.Size = new System.Drawing.Size(499, 22);
            this.ssAttribute.TabIndex = 4;
            this.ssAttribute.Text = "statusStrip1";
            // 
            // frmItemAttributeIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(499, 418);
            this.Controls.Add(this.ssAttribute);
            this.Controls.Add(this.tsItemAttributeIndex);
            this.Controls.Add(this.dgItemAttribute);
            this.Name = "frmItemAttributeIndex";
            this.Text = "Item Attribute List";
            this.Load += new System.EventHandler(this.frmItemAttributeIndex_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgItemAttribute)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private WinControls.WinGrid dgItemAttribute;
        private WinControls.WinToolStripIndex tsItemAttributeIndex;
        private System.Windows.Forms.StatusStrip ssAttribute;
    }
}
