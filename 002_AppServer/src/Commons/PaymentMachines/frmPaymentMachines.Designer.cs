namespace AppServer.Commons.PaymentMachines
{
   partial class frmPaymentMachines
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
         this.tsPaymentMachines = new WinControls.WinToolStripIndex(this.components);
         this.gcPaymentMachines = new DevExpress.XtraGrid.GridControl();
         this.gvPaymentMachines = new DevExpress.XtraGrid.Views.Grid.GridView();
         ((System.ComponentModel.ISupportInitialize)(this.gcPaymentMachines)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.gvPaymentMachines)).BeginInit();
         this.SuspendLayout();
         // 
         // tsPaymentMachines
         // 
         this.tsPaymentMachines.Location = new System.Drawing.Point(0, 0);
         this.tsPaymentMachines.Name = "tsPaymentMachines";
         this.tsPaymentMachines.Size = new System.Drawing.Size(547, 38);
         this.tsPaymentMachines.TabIndex = 9;
         this.tsPaymentMachines.Text = "winToolStripIndex1";
         this.tsPaymentMachines.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsPaymentMachines_ItemClicked);
         // 
         // gcPaymentMachines
         // 
         this.gcPaymentMachines.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                     | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.gcPaymentMachines.Location = new System.Drawing.Point(0, 41);
         this.gcPaymentMachines.MainView = this.gvPaymentMachines;
         this.gcPaymentMachines.Name = "gcPaymentMachines";
         this.gcPaymentMachines.Size = new System.Drawing.Size(547, 410);
         this.gcPaymentMachines.TabIndex = 8;
         this.gcPaymentMachines.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPaymentMachines});
         // 
         // gvPaymentMachines
         // 
         this.gvPaymentMachines.GridControl = this.gcPaymentMachines;
         this.gvPaymentMachines.Name = "gvPaymentMachines";
         // 
         // frmPaymentMachines
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(547, 450);
         this.Controls.Add(this.tsPaymentMachines);
         this.Controls.Add(this.gcPaymentMachines);
         this.Name = "frmPaymentMachines";
         this.Text = "Payment Machines";
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPaymentMachines_FormClosing);
         this.Load += new System.EventHandler(this.frmPaymentMachines_Load);
         ((System.ComponentModel.ISupportInitialize)(this.gcPaymentMachines)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.gvPaymentMachines)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion
      private WinControls.WinToolStripIndex tsPaymentMachines;
      private DevExpress.XtraGrid.GridControl gcPaymentMachines;
      private DevExpress.XtraGrid.Views.Grid.GridView gvPaymentMachines;
   }
}
