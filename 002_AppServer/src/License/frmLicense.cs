/*
 * Gathers a licence request for the current machine and submits it in one call. On load it
 * relabels the form for right-to-left, binds the period list to every ActivationPeriods value and
 * fills the read-only device id from LicenseHelper. Submit builds a CompanyLicenseVO from the
 * inputs, shows whatever message submitLicenseRequest returns, and closes. Any exception is shown
 * instead and leaves the form open.
 */
using AppServer.AppCode;
using Data.VO.License;
using System;
using System.Windows.Forms;

namespace AppServer.License
{
    /// <summary>
    /// The licence request form: the company name, the period asked for and the representative
    /// who asked are sent for this device through LicenseHelper.submitLicenseRequest, whose
    /// validation decides whether the request is accepted. Approval is given elsewhere
    /// (frmLicenseList); this form only submits the request.
    /// </summary>
    public class frmLicense : Form
    {
        private Label lblDeviceId;
        private TextBox tbDeviceId;
        private Label lblCompany;
        private TextBox tbCompany;
        private Label lblPeriod;
        private ComboBox cbActivationPeriod;
        private Label lblFrom;
        private DateTimePicker dtFrom;
        private Label lblTo;
        private DateTimePicker dtTo;
        private Label lblRequestedBy;
        private TextBox tbRequestedBy;
        private Button btnSubmit;
        private Button btnClose;

        private readonly LicenseHelper _helper = new LicenseHelper();

        public frmLicense()
        {
            InitializeComponent();
        }

        private void frmLicense_Load(object sender, EventArgs e)
        {
            try
            {
                if (AppHelper.RightToLeft)
                {
                    RightToLeft = RightToLeft.Yes;
                    RightToLeftLayout = true;
                    Text = "طلب ترخيص";
                    lblDeviceId.Text = "رقم الجهاز";
                    lblCompany.Text = "الشركة";
                    lblPeriod.Text = "مدة التفعيل";
                    lblFrom.Text = "من تاريخ";
                    lblTo.Text = "الى تاريخ";
                    lblRequestedBy.Text = "مقدم الطلب";
                    btnSubmit.Text = "ارسال الطلب";
                    btnClose.Text = "اغلاق";
                }
                // Binding the enum values lists the periods in declaration order and selects the
                // first, so the SelectedItem cast in btnSubmit_Click gets an enum value back.
                cbActivationPeriod.DataSource = Enum.GetValues(typeof(CompanyLicenseVO.ActivationPeriods));
                // The device id is fetched, never typed; if this throws, the message is shown and
                // the box stays blank, with the period list already bound.
                tbDeviceId.Text = _helper.getDeviceId();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                // The single company box fills both the local and the English name; .Date drops
                // any time of day from the pickers.
                var company = new CompanyLicenseVO
                {
                    LocalName = tbCompany.Text,
                    EnglishName = tbCompany.Text,
                    ActivationPeriod = (CompanyLicenseVO.ActivationPeriods)cbActivationPeriod.SelectedItem,
                    FromDate = dtFrom.Value.Date,
                    ToDate = dtTo.Value.Date,
                    RequestedBy = tbRequestedBy.Text
                };
                // The form closes after any returned message, whatever it says; only an exception
                // keeps it open for another try.
                AppHelper.ShowMessage(this, _helper.submitLicenseRequest(company));
                Close();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblDeviceId = new System.Windows.Forms.Label();
            this.tbDeviceId = new System.Windows.Forms.TextBox();
            this.lblCompany = new System.Windows.Forms.Label();
            this.tbCompany = new System.Windows.Forms.TextBox();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.cbActivationPeriod = new System.Windows.Forms.ComboBox();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtFrom = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtTo = new System.Windows.Forms.DateTimePicker();
            this.lblRequestedBy = new System.Windows.Forms.Label();
            this.tbRequestedBy = new System.Windows.Forms.TextBox();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labels
            // 
            this.lblDeviceId.Location = new System.Drawing.Point(12, 15);
            this.lblDeviceId.Size = new System.Drawing.Size(110, 20);
            this.lblDeviceId.Name = "lblDeviceId";
            this.lblDeviceId.Text = "Device Id";
            this.lblCompany.Location = new System.Drawing.Point(12, 45);
            this.lblCompany.Size = new System.Drawing.Size(110, 20);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Text = "Company";
            this.lblPeriod.Location = new System.Drawing.Point(12, 75);
            this.lblPeriod.Size = new System.Drawing.Size(110, 20);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Text = "Activation Period";
            this.lblFrom.Location = new System.Drawing.Point(12, 105);
            this.lblFrom.Size = new System.Drawing.Size(110, 20);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Text = "From";
            this.lblTo.Location = new System.Drawing.Point(12, 135);
            this.lblTo.Size = new System.Drawing.Size(110, 20);
            this.lblTo.Name = "lblTo";
            this.lblTo.Text = "To";
            this.lblRequestedBy.Location = new System.Drawing.Point(12, 165);
            this.lblRequestedBy.Size = new System.Drawing.Size(110, 20);
            this.lblRequestedBy.Name = "lblRequestedBy";
            this.lblRequestedBy.Text = "Requested By";
            // 
            // inputs
            // 
            this.tbDeviceId.Location = new System.Drawing.Point(130, 12);
            this.tbDeviceId.Name = "tbDeviceId";
            this.tbDeviceId.ReadOnly = true;
            this.tbDeviceId.Size = new System.Drawing.Size(260, 20);
            this.tbCompany.Location = new System.Drawing.Point(130, 42);
            this.tbCompany.Name = "tbCompany";
            this.tbCompany.Size = new System.Drawing.Size(260, 20);
            this.cbActivationPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbActivationPeriod.Location = new System.Drawing.Point(130, 72);
            this.cbActivationPeriod.Name = "cbActivationPeriod";
            this.cbActivationPeriod.Size = new System.Drawing.Size(260, 21);
            this.dtFrom.Location = new System.Drawing.Point(130, 102);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(260, 20);
            this.dtTo.Location = new System.Drawing.Point(130, 132);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new System.Drawing.Size(260, 20);
            this.tbRequestedBy.Location = new System.Drawing.Point(130, 162);
            this.tbRequestedBy.Name = "tbRequestedBy";
            this.tbRequestedBy.Size = new System.Drawing.Size(260, 20);
            // 
            // buttons
            // 
            this.btnSubmit.Location = new System.Drawing.Point(130, 200);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(125, 28);
            this.btnSubmit.Text = "Submit Request";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            this.btnClose.Location = new System.Drawing.Point(265, 200);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(125, 28);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmLicense
            // 
            this.AcceptButton = this.btnSubmit;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(410, 245);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblDeviceId, this.tbDeviceId, this.lblCompany, this.tbCompany, this.lblPeriod, this.cbActivationPeriod,
            this.lblFrom, this.dtFrom, this.lblTo, this.dtTo, this.lblRequestedBy, this.tbRequestedBy, this.btnSubmit, this.btnClose});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLicense";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Licence Request";
            this.Load += new System.EventHandler(this.frmLicense_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
