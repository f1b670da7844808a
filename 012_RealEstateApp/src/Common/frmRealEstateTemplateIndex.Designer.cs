namespace RealEstateApp.Common
{
    partial class frmRealEstateTemplateIndex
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
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.dgTemplate = new WinControls.WinGrid();
            this.tsTemplate = new WinControls.WinToolStripIndex();
            ((System.ComponentModel.ISupportInitialize)(this.dgTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 453);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(676, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // dgTemplate
            // 
            this.dgTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgTemplate.ButtonDelete = null;
            this.dgTemplate.ButtonEdit = null;
            this.dgTemplate.ButtonEnter = null;
            this.dgTemplate.ButtonFind = null;
            this.dgTemplate.ButtonFindNext = null;
            this.dgTemplate.ButtonInsert = null;
            this.dgTemplate.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgTemplate.Location = new System.Drawing.Point(12, 41);
            this.dgTemplate.Name = "dgTemplate";
            this.dgTemplate.SelectedRowColor = System.Drawing.Color.LightYellow;
            this.dgTemplate.ShowIndexColumn = true;
            this.dgTemplate.ShowStateColumn = true;
            this.dgTemplate.Size = new System.Drawing.Size(652, 409);
            this.dgTemplate.TabIndex = 1;
            this.dgTemplate.DoubleClick += new System.EventHandler(this.dgTemplate_DoubleClick);
            // 
            // tsTemplate
            // 
            this.tsTemplate.Location = new System.Drawing.Point(0, 0);
            this.tsTemplate.Name = "tsTemplate";
            this.tsTemplate.Size = new System.Drawing.Size(676, 38);
            this.tsTemplate.TabIndex = 0;
            this.tsTemplate.Text = "winToolStripIndex1";
            this.tsTemplate.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsTemplate_ItemClicked);
            // 
            // frmTemplateIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(676, 475);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.dgTemplate);
            this.Controls.Add(this.tsTemplate);
            this.Name = "frmTemplateIndex";
            this.Text = "Template Index";
            this.Load += new System.EventHandler(this.frmTemplateIndex_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgTemplate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WinControls.WinToolStripIndex tsTemplate;
        private WinControls.WinGrid dgTemplate;
        private System.Windows.Forms.StatusStrip statusStrip1;
    }
}
