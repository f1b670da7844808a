namespace AccountsProj.Store.Manufacturing
{
    partial class frmManufacturingStage
    {
        private System.ComponentModel.IContainer components = null;
        private WinControls.WinToolStripItm tsStage;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.TextBox tbCode;
        private System.Windows.Forms.Label lblTbCode;
        private System.Windows.Forms.TextBox tbLocalName;
        private System.Windows.Forms.Label lblTbLocalName;
        private System.Windows.Forms.TextBox tbEnglishName;
        private System.Windows.Forms.Label lblTbEnglishName;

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
            this.tsStage = new WinControls.WinToolStripItm(this.components);
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.lblTbCode = new System.Windows.Forms.Label();
            this.tbLocalName = new System.Windows.Forms.TextBox();
            this.lblTbLocalName = new System.Windows.Forms.Label();
            this.tbEnglishName = new System.Windows.Forms.TextBox();
            this.lblTbEnglishName = new System.Windows.Forms.Label();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsStage
            // 
            this.tsStage.Location = new System.Drawing.Point(0, 0);
            this.tsStage.Name = "tsStage";
            this.tsStage.Size = new System.Drawing.Size(700, 38);
            this.tsStage.TabIndex = 0;
            this.tsStage.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsStage_ItemClicked);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblTbCode);
            this.pnlHeader.Controls.Add(this.tbCode);
            this.pnlHeader.Controls.Add(this.lblTbLocalName);
            this.pnlHeader.Controls.Add(this.tbLocalName);
            this.pnlHeader.Controls.Add(this.lblTbEnglishName);
            this.pnlHeader.Controls.Add(this.tbEnglishName);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHeader.Location = new System.Drawing.Point(0, 38);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(700, 74);
            this.pnlHeader.TabIndex = 1;
            // 
            // lblTbCode
            // 
            this.lblTbCode.AutoSize = true;
            this.lblTbCode.Location = new System.Drawing.Point(8, 12);
            this.lblTbCode.Name = "lblTbCode";
            this.lblTbCode.Text = "Code";
            // 
            // tbCode
            // 
            this.tbCode.Location = new System.Drawing.Point(118, 8);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(200, 20);
            this.tbCode.TabIndex = 1;
            // 
            // lblTbLocalName
            // 
            this.lblTbLocalName.AutoSize = true;
            this.lblTbLocalName.Location = new System.Drawing.Point(338, 12);
            this.lblTbLocalName.Name = "lblTbLocalName";
            this.lblTbLocalName.Text = "Local Name";
            // 
            // tbLocalName
            // 
            this.tbLocalName.Location = new System.Drawing.Point(448, 8);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(200, 20);
            this.tbLocalName.TabIndex = 2;
            // 
            // lblTbEnglishName
            // 
            this.lblTbEnglishName.AutoSize = true;
            this.lblTbEnglishName.Location = new System.Drawing.Point(8, 42);
            this.lblTbEnglishName.Name = "lblTbEnglishName";
            this.lblTbEnglishName.Text = "English Name";
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.Location = new System.Drawing.Point(118, 38);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(200, 20);
            this.tbEnglishName.TabIndex = 3;
            // 
            // frmManufacturingStage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 112);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.tsStage);
            this.Name = "frmManufacturingStage";
            this.Text = "Manufacturing Stage";
            this.Load += new System.EventHandler(this.frmManufacturingStage_Load);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

