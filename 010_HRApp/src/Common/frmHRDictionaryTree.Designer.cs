namespace HRApp.Common
{
    partial class frmHRDictionaryTree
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
            this.treeListHRDictionary = new DevExpress.XtraTreeList.TreeList();
            this.tsHRDictionaryTree = new WinControls.WinToolStripIndex(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.treeListHRDictionary)).BeginInit();
            this.SuspendLayout();
            // 
            // treeListHRDictionary
            // 
            this.treeListHRDictionary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListHRDictionary.Location = new System.Drawing.Point(0, 38);
            this.treeListHRDictionary.Name = "treeListHRDictionary";
            this.treeListHRDictionary.Size = new System.Drawing.Size(766, 545);
            this.treeListHRDictionary.TabIndex = 9;
            // 
            // tsHRDictionaryTree
            // 
            this.tsHRDictionaryTree.Location = new System.Drawing.Point(0, 0);
            this.tsHRDictionaryTree.Name = "tsHRDictionaryTree";
            this.tsHRDictionaryTree.Size = new System.Drawing.Size(766, 38);
            this.tsHRDictionaryTree.TabIndex = 8;
            this.tsHRDictionaryTree.Text = "winToolStripIndex1";
            this.tsHRDictionaryTree.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsHRDictionaryTree_ItemClicked);
            // 
            // frmHRDictionaryTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(766, 583);
            this.Controls.Add(this.treeListHRDictionary);
            this.Controls.Add(this.tsHRDictionaryTree);
            this.Name = "frmHRDictionaryTree";
            this.Text = "HRDictionaryTree";
            this.Load += new System.EventHandler(this.HRDictionaryTree_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treeListHRDictionary)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraTreeList.TreeList treeListHRDictionary;
        private WinControls.WinToolStripIndex tsHRDictionaryTree;
    }
}
