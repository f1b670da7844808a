/*
 * Returns a date range through public fields instead of a DialogResult. Both dates default to
 * today and _formCancel starts true, so closing by the title bar counts as a cancel. Only OK
 * copies the pickers' dates, time removed, and clears the flag.
 */
using AppServer.AppCode;
using System;
using System.Windows.Forms;

namespace AppServer.ReportEngine
{
    /// <summary>
    /// Asks for the period of a report run by ReportEngine: _fromDate and _toDate are read after
    /// the dialog closes; _formCancel is true unless the user confirmed.
    /// </summary>
    public class frmReportEngineParams : Form
    {
        public DateTime _fromDate = DateTime.Today;
        public DateTime _toDate = DateTime.Today;
        public bool _formCancel = true;

        private Label lblFrom;
        private DateTimePicker dtFrom;
        private Label lblTo;
        private DateTimePicker dtTo;
        private Button btnOk;
        private Button btnCancel;

        public frmReportEngineParams()
        {
            InitializeComponent();
            if (AppHelper.RightToLeft)
            {
                RightToLeft = RightToLeft.Yes;
                RightToLeftLayout = true;
                lblFrom.Text = "من تاريخ";
                lblTo.Text = "الى تاريخ";
                btnOk.Text = "موافق";
                btnCancel.Text = "الغاء";
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // .Date keeps only the day, so the range is two midnight values and a caller decides
            // how to treat the end day.
            _fromDate = dtFrom.Value.Date;
            _toDate = dtTo.Value.Date;
            _formCancel = false;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            _formCancel = true;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtFrom = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtTo = new System.Windows.Forms.DateTimePicker();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblFrom.Location = new System.Drawing.Point(12, 15);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(80, 20);
            this.lblFrom.Text = "From";
            this.dtFrom.Location = new System.Drawing.Point(100, 12);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(180, 20);
            this.lblTo.Location = new System.Drawing.Point(12, 45);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(80, 20);
            this.lblTo.Text = "To";
            this.dtTo.Location = new System.Drawing.Point(100, 42);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new System.Drawing.Size(180, 20);
            this.btnOk.Location = new System.Drawing.Point(100, 80);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 26);
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new System.Drawing.Point(195, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 26);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 120);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblFrom, this.dtFrom, this.lblTo, this.dtTo, this.btnOk, this.btnCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReportEngineParams";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Report Period";
            this.ResumeLayout(false);
        }
    }
}
