using System;
using System.Drawing;
using System.Windows.Forms;
using WinControls.Comm;
using Data;
using DevExpress.XtraEditors.Mask;

namespace WinControls.DevExpressControls {
    /// <summary>
    /// Devepress DateEdit with CaptionLabel
    /// </summary>
    public class DevDateEdit : DevExpress.XtraEditors.DateEdit {
        /// <summary>
        /// The caption is a separate Label placed on the editor's parent, not inside the editor.
        /// </summary>
        string _label;
        string _labelArabic;
        Label tbLabel = new Label();
        System.ComponentModel.IContainer components = null;

        #region Events

        /// <summary>
        /// Constructor
        /// </summary>
        public DevDateEdit() {
            InitializeComponent();
            // EditValueChanged is raised after a short delay instead of on every edit.
            Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
        }

        /// <summary>
        /// OnAppearencePaint
        /// </summary>
        protected override void OnAppearancePaintChanged() {
            base.OnAppearancePaintChanged();
        }
        /// <summary>
        /// HandleCreated
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleCreated(EventArgs e) {
            base.OnHandleCreated(e);
        }
        /// <summary>
        /// OnLoaded
        /// </summary>
        protected override void OnLoaded() {
            base.OnLoaded();
            // Each load resets the value to the current date and time and builds the mask from
            // DateTypes. DateTypes must therefore be set before the control loads, because later
            // changes do not reach the mask.
            DateTime = DateTime.Now;
            Properties.MaskSettings.MaskExpression = DateFormat;
            Properties.MaskSettings.UseMaskAsDisplayFormat = true;
        }
        /// <summary>
        /// OnPaint
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            // The caption is placed again on every paint, so it follows changes to Left, Width and
            // Top.
            createLabel();
        }
        /// <summary>
        /// OnCreateControl
        /// </summary>
        protected override void OnCreateControl() {
            base.OnCreateControl();
        }
        /// <summary>
        /// WndProc
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m) {
            // If base processing throws, the exception is dropped and the value moves to day 1 of
            // the same month with the time cleared. For example, the 31st at 14:00 becomes the 1st
            // at 00:00.
            try {
                base.WndProc(ref m);
            } catch (Exception) {
                DateTime chartDate = DateTime;
                DateTime = new DateTime(chartDate.Year, chartDate.Month, 1);
            }
        }

        #endregion
        #region Members

        /// <summary>
        /// Caption of Date Edit
        /// </summary>
        [System.ComponentModel.DefaultValue("Label")]
        public string Label {
            get { return _label; }
            set { _label = value; }
        }
        /// <summary>
        /// Arabic caption of Date Edit
        /// </summary>
        [System.ComponentModel.DefaultValue("LabelArabic")]
        public string LabelArabic {
            get { return _labelArabic; }
            set { _labelArabic = value; }
        }
        #endregion
        #region Metdhos

        /// <summary>
        /// creating Carption
        /// </summary>
        private void createLabel() {
            // Any exception here, such as one from a null Parent, is swallowed so painting goes
            // on. The label is named from the English caption without spaces ("Start Date" becomes
            // "StartDate"). It sits one pixel below the editor's top.
            try {
                //check if we have a caption
                if (string.IsNullOrEmpty(_label))
                    return;

                //check if the layout is right to left
                if (AppBaseEntity.RightToLeft) {
                    //get left of control
                    tbLabel.Left = ComLib.GetArabicLabelLeft(Left, Width, _labelArabic.Length);
                    tbLabel.RightToLeft = RightToLeft.Yes;
                    tbLabel.Font = new Font("Arial", 10, FontStyle.Bold);
                    tbLabel.Text = _labelArabic;
                } else {
                    //check if we have an english caption
                    if (!string.IsNullOrEmpty(_label)) {
                        //get left of control
                        tbLabel.Left = ComLib.GetEnglishLabelLeft(Left, Width, _label.Length);
                        // In left-to-right layout, the position and text come from the English
                        // caption.
                        tbLabel.Text = _label;
                    }
                }
                //set the name of the label
                tbLabel.Name = _label.Replace(" ", "");
                //set the top of the control
                tbLabel.Top = Top + 1;
                //add control to the container
                Parent.Controls.Add(tbLabel);
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Switch between diferent date Formats
        /// </summary>
        [System.ComponentModel.DefaultValue("DateFormat")]
        public DateTypes DateTypes { get; set; }

        /// <summary>
        /// Display Format of the Date
        /// </summary>
        public string DateFormat {
            //get display format depending on the datetype
            get {
                // These are .NET standard format strings: d is short date, G is short date with
                // long time, T is long time and Y is year-month. Unlisted values fall back to g,
                // short date with short time.
                switch (DateTypes) {
                    case DateTypes.Date:
                        return "d";
                    case DateTypes.DateTime:
                        return "G";
                    case DateTypes.Time:
                        return "T";
                    case DateTypes.MonthYear:
                        return "Y";
                    default:
                        return "g";
                }
            }
        }

        #endregion
        #region Disposeable

        /// <summary>
        /// Dispose the control
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// desing Initializations
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // DevDateEdit
            // 
            this.Name = "DevDateEdit";

            this.ResumeLayout(false);

        }

        #endregion
    }
}
