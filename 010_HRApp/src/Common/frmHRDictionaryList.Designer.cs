namespace HRApp.Common
{
    partial class frmHRDictionaryList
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
            this.tsHRDictionaryTree = new WinControls.WinToolStripIndex(this.components);
            this.gcHRDictionary = new DevExpress.XtraGrid.GridControl();
            this.gvHRDictionary = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcHRDictionary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvHRDictionary)).BeginInit();
            this.SuspendLayout();
            // 
            // tsHRDictionaryTree
            // 
            this.tsHRDictionaryTree.Location = new System.Drawing.Point(0, 0);
            this.tsHRDictionaryTree.Name = "tsHRDictionaryTree";
            this.tsHRDictionaryTree.Size = new System.Drawing.Size(601, 38);
            this.tsHRDictionaryTree.TabIndex = 9;
            this.tsHRDictionaryTree.Text = "winToolStripIndex1";
            this.tsHRDictionaryTree.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsHRDictionaryTree_ItemClicked);
            // 
            // gcHRDictionary
            // 
            this.gcHRDictionary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcHRDictionary.Location = new System.Drawing.Point(0, 38);
            this.gcHRDictionary.MainView = this.gvHRDictionary;
            this.gcHRDictionary.Name = "gcHRDictionary";
            this.gcHRDictionary.Size = new System.Drawing.Size(601, 427);
            this.gcHRDictionary.TabIndex = 10;
            this.gcHRDictionary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvHRDictionary});
            // 
            // gvHRDictionary
            // 
            this.gvHRDictionary.GridControl = this.gcHRDictionary;
            this.gvHRDictionary.Name = "gvHRDictionary";
            // 
            // frmHRDictionaryList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(601, 465);
            this.Controls.Add(this.gcHRDictionary);
            this.Controls.Add(this.tsHRDictionaryTree);
            this.Name = "frmHRDictionaryList";
            this.Text = "HR DictionaryList";
            this.Load += new System.EventHandler(this.frmHRDictionaryList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcHRDictionary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvHRDictionary)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private WinControls.WinToolStripIndex tsHRDictionaryTree;
        private DevExpress.XtraGrid.GridControl gcHRDictionary;
        private DevExpress.XtraGrid.Views.Grid.GridView gvHRDictionary;
    }
}
