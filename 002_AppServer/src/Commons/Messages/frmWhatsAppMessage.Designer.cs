namespace AppServer.Commons.Messages
{
   partial class frmWhatsAppMessage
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
         this.tsWhatsAppMessage = new WinControls.WinToolStripIndex(this.components);
         this.tbMessage = new WinControls.WinTextBox(this.components);
         this.SuspendLayout();
         // 
         // tsWhatsAppMessage
         // 
         this.tsWhatsAppMessage.Location = new System.Drawing.Point(0, 0);
         this.tsWhatsAppMessage.Name = "tsWhatsAppMessage";
         this.tsWhatsAppMessage.Size = new System.Drawing.Size(690, 38);
         this.tsWhatsAppMessage.TabIndex = 0;
         this.tsWhatsAppMessage.Text = "winToolStripIndex1";
         this.tsWhatsAppMessage.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsWhatsAppMessage_ItemClicked);
         // 
         // tbMessage
         // 
         this.tbMessage.DecmailRound = 2;
         this.tbMessage.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tbMessage.Label = null;
         this.tbMessage.LabelArabic = null;
         this.tbMessage.Location = new System.Drawing.Point(0, 38);
         this.tbMessage.Multiline = true;
         this.tbMessage.Name = "tbMessage";
         this.tbMessage.Size = new System.Drawing.Size(690, 192);
         this.tbMessage.TabIndex = 1;
         // 
         // frmWhatsAppMessage
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(690, 230);
         this.Controls.Add(this.tbMessage);
         this.Controls.Add(this.tsWhatsAppMessage);
         this.Name = "frmWhatsAppMessage";
         this.Text = "WhatsApp Message";
         this.Load += new System.EventHandler(this.frmWhatsAppMessage_Load);
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private WinControls.WinToolStripIndex tsWhatsAppMessage;
      private WinControls.WinTextBox tbMessage;
   }
}
