/*
 * Windows form that captures a signature when Sign is clicked and shows it. The click handler
 * licenses a SigCtl, runs a capture through IDynamicCapture3 and branches on the result code. On
 * success it tags the signature with extra data, renders it to a PNG file and loads that file into
 * the picture box. Every step is logged to the text box through print.
 */
using DevExpress.Utils.Svg;
using Florentis;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace IxneTec
{
    public class frmSignature : Form
    {
        public frmSignature()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds the most recently displayed signature bitmap; it stays null until a render
        /// succeeds, and the same object is shown in sigImage.
        /// </summary>
        public System.Drawing.Image _image;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtDisplay;
        private System.Windows.Forms.PictureBox sigImage;
        private DevExpress.XtraEditors.SimpleButton btnSign;

        private void btnSign_Click(object sender, System.EventArgs e)
        {
            print("btnSign was pressed");

            string textLicence = "YOUR_LICENCE_KEY";

            //create, populate licencing
            SigCtl sigCtl = new SigCtl();
            // The licence must be set before Capture, because the capture runs against this
            // control.
            sigCtl.Licence = textLicence;

            DynamicCaptureResult res = (new DynamicCapture() as IDynamicCapture3).Capture(sigCtl, "Who", "Why", null, null);

            // Only DynCaptOK leaves a signature on sigCtl; every other code goes to the logging
            // branch.
            if (res == Florentis.DynamicCaptureResult.DynCaptOK)
            {
                print("signature captured successfully");

                //get the signature extraction interface, to get a SigObj
                SigObj so = (SigObj)sigCtl.Signature;

                //attach additional data to the signature
                (so as ISigObj4)["AdditionalData"] = "C# test: Additional data";

                //render the signature to bitmap
                var filename =@"sig1.png";
                // Rendering and file loading share this try, so any failure is shown in a message
                // box and the picture keeps its previous image.
                try
                {
                    //render the signature to the Bitmap
                    so.RenderBitmap(filename,
                                 200, 150,
                                 @"image/png",
                                 0.5f,
                                 0xff0000,
                                 0xffffff,
                                 10.0f, 10.0f,
                                 RBFlags.RenderOutputFilename |
                                 RBFlags.RenderColor32BPP |
                                 RBFlags.RenderEncodeData);

                    //display it on the form
                    using (var tmpStream = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                    {
                        // Image.FromStream needs its stream to stay open for the image's lifetime,
                        // so a Bitmap copy is made before the stream is disposed.
                        using (var loaded = System.Drawing.Image.FromStream(tmpStream))
                        {
                            // The copy is independent of the file, which lets the next render
                            // overwrite the same file name.
                            this.sigImage.Image = this._image = new System.Drawing.Bitmap(loaded);
                        }
                        tmpStream.Close();
                    }

                }
                catch (System.Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }

     }
            else
            {
                // Logs both the numeric value and the enum name, so unnamed codes still appear as
                // a number.
                print("Signature capture error res=" + ((int)res).ToString() + "  ( " + res.ToString() + " )");

                switch (res)
                {
                    case Florentis.DynamicCaptureResult.DynCaptCancel:
                        print("signature cancelled");
                        break;

                    case Florentis.DynamicCaptureResult.DynCaptError:
                        print("no capture service available");
                        break;

                    case Florentis.DynamicCaptureResult.DynCaptPadError:
                        print("signing device error");
                        break;

                    // Any result other than the three named failures lands here.
                    default:
                        print("Unexpected error code ");
                        break;
                }

            }

        }

        /// <summary>
        /// Appends one CRLF-terminated line, then moves the caret to the end and scrolls so the
        /// newest line stays visible.
        /// </summary>
        private void print(string txt)
        {
            txtDisplay.Text += txt + "\r\n";
            txtDisplay.SelectionStart = txtDisplay.TextLength;
            txtDisplay.ScrollToCaret();
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it exists, so disposal also works when no container
            // was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the controls are configured. The 200x150 picture box matches
        /// the render size, and Zoom scales any other size to fit.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSignature));
            this.txtDisplay = new System.Windows.Forms.TextBox();
            this.sigImage = new System.Windows.Forms.PictureBox();
            this.btnSign = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.sigImage)).BeginInit();
            this.SuspendLayout();
            // 
            // txtDisplay
            // 
            this.txtDisplay.Location = new System.Drawing.Point(12, 182);
            this.txtDisplay.Multiline = true;
            this.txtDisplay.Name = "txtDisplay";
            this.txtDisplay.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDisplay.Size = new System.Drawing.Size(392, 102);
            this.txtDisplay.TabIndex = 4;
            // 
            // sigImage
            // 
            this.sigImage.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.sigImage.Location = new System.Drawing.Point(12, 12);
            this.sigImage.Name = "sigImage";
            this.sigImage.Size = new System.Drawing.Size(200, 150);
            this.sigImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.sigImage.TabIndex = 3;
            this.sigImage.TabStop = false;
            // 
            // btnSign
            // 
            this.btnSign.ImageOptions.SvgImage = ((SvgImage)(resources.GetObject("btnSign.ImageOptions.SvgImage")));
            this.btnSign.Location = new System.Drawing.Point(267, 42);
            this.btnSign.Name = "btnSign";
            this.btnSign.Size = new System.Drawing.Size(118, 35);
            this.btnSign.TabIndex = 5;
            this.btnSign.Text = "Sign";
            this.btnSign.Click += new System.EventHandler(this.btnSign_Click);
            // 
            // frmSignature
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(419, 297);
            this.Controls.Add(this.btnSign);
            this.Controls.Add(this.txtDisplay);
            this.Controls.Add(this.sigImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSignature";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sign";
            ((System.ComponentModel.ISupportInitialize)(this.sigImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
