namespace Settings.Base
{
    partial class ucAccountSelect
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.winTextBox1 = new WinControls.WinTextBox(this.components);
            this.SuspendLayout();
            // 
            // winTextBox1
            // 
            this.winTextBox1.DecmailRound = 2;
            this.winTextBox1.Label = null;
            this.winTextBox1.LabelArabic = null;
            this.winTextBox1.Location = new System.Drawing.Point(17, 15);
            this.winTextBox1.Name = "winTextBox1";
            this.winTextBox1.Size = new System.Drawing.Size(301, 20);
            this.winTextBox1.TabIndex = 0;
            // 
            // ucAccountSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.winTextBox1);
            this.Name = "ucAccountSelect";
            this.Size = new System.Drawing.Size(378, 324);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WinControls.WinTextBox winTextBox1;

    }
}
