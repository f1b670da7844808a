/*
 * Edits a single employee request whose input controls are built at run time from a property
 * definition. ShowForm stores the definition and an optional record id, sizes the form through the
 * helper and opens it. The Load handler then has the helper build the controls in MainPanel, finds
 * the fixed fields by name, and fills every control from a new or fetched record. Save copies the
 * control values back into the record, with the dynamic fields turned into JSON by the helper, and
 * passes it to the FDM object to persist. ShowForm must run before Load, because Load reads
 * _property.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AppServer;
using AppServer.AppCode;
using AppServer.Commons;
using DevExpress.XtraEditors;
using Data.VO;
using Data.VO.HR;
using Data.VO.HR.HRCommon;
using FDM.HR.HRCommon;
using System.Linq;
using DevExpress.XtraPivotGrid;
using System.Drawing;

namespace HRApp.Common
{
    public class frmEmployeeRequest : AppServer.BaseForm.AppFormBase
    {
        /// <summary>
        /// These stay null until BindingStaticControls finds them by name among the controls the
        /// helper built in MainPanel; the designer never creates them.
        /// </summary>
        WinControls.WinTextBox tbCode;
        WinControls.WinTextBox tbNumber;
        WinControls.WinTextBox tbLocalName;
        WinControls.WinTextBox tbEnglishName;
        WinControls.WinTextBox tbSpecialNumber;
        WinControls.WinTextBox tbDescription;
        WinControls.WinTextBox tbNote;
        WinControls.WinLookUpEdit cbStatus;
        WinControls.WinLookUpEdit cbBranch;
        WinControls.WinLookUpEdit cbDepartment;
        WinControls.WinLookUpEdit cbEmployee;
        WinControls.DevExpressControls.DevDateEdit dtRequestDate;

        EmployeeRequestPropertyVO _property;
        EmployeeRequestVO _employeeRequest;
        EmployeeRequestFDM _fdm;
        EmployeeRequestPropertyHelper helper;
        /// <summary>
        /// Guid.Empty, the default when ShowForm gets no id, means a new request. Any other value
        /// loads an existing request and allows delete.
        /// </summary>
        Guid _employeeRequestID;

        private System.ComponentModel.IContainer components;
        private WinControls.WinToolStripItm winToolStripItm1;
        private DevExpress.XtraEditors.XtraScrollableControl MainPanel;

        public frmEmployeeRequest()
        {
            _fdm = new EmployeeRequestFDM();
            InitializeComponent();
            // This must come after InitializeComponent: MainPanel is null until
            // InitializeComponent assigns it, and the helper takes the field by ref.
            helper = new EmployeeRequestPropertyHelper(ref MainPanel);
        }

        public void ShowForm(EmployeeRequestPropertyVO prop, Guid id = new Guid())
        {
            try
            {
                // If anything here throws, the exception is shown and the form closes without
                // being opened.
                _employeeRequestID = id;
                _property = prop;
                // The title becomes the designer text plus " - " and the property name, for
                // example "Employee Request - " followed by _property.Name.
                this.Text = this.Text + " - " + _property.Name;
                Size = helper.GetFormSizeByProperty(this, ref this.MainPanel, _property);

                this.Refresh();
                base.OpenForm(this, true);
            }
            catch (Exception err)
            {
                AppHelper.ShowException(err);
                Close();
            }
        }

        /// <summary>
        /// Controls[name] gives null when no child has that name, so a field the helper did not
        /// build stays null. A child of another type makes its cast throw.
        /// </summary>
        private void BindingStaticControls()
        {
            tbCode = (WinControls.WinTextBox)MainPanel.Controls["tbCode"];
            tbNumber = (WinControls.WinTextBox)MainPanel.Controls["tbNumber"];
            tbLocalName = (WinControls.WinTextBox)MainPanel.Controls["tbLocalName"];
            tbEnglishName = (WinControls.WinTextBox)MainPanel.Controls["tbEnglishName"];
            tbSpecialNumber = (WinControls.WinTextBox)MainPanel.Controls["tbSpecialNumber"];
            tbDescription = (WinControls.WinTextBox)MainPanel.Controls["tbDescription"];
            tbNote = (WinControls.WinTextBox)MainPanel.Controls["tbNote"];
            cbStatus = (WinControls.WinLookUpEdit)MainPanel.Controls["cbStatus"];
            dtRequestDate = (WinControls.DevExpressControls.DevDateEdit)MainPanel.Controls["dtRequestDate"];
            cbBranch = (WinControls.WinLookUpEdit)MainPanel.Controls["cbBranch"];
            cbDepartment = (WinControls.WinLookUpEdit)MainPanel.Controls["cbDepartment"];
            cbEmployee = (WinControls.WinLookUpEdit)MainPanel.Controls["cbEmployee"];
        }

        private void frmEmployeeRequest_Load(object sender, EventArgs e)
        {
            try
            {
                // Controls are laid out in ascending ControlSequence order. The check after this
                // stops binding when the definition produced nothing.
                helper.RefreshFormControls(_property.EmployeeRequestPropertyDetails.OrderBy(o => o.ControlSequence).ToList());
                if (MainPanel.Controls.Count == 0)
                    throw new Exception("No Controls to show");

                BindingStaticControls();

                this.Refresh();
                beginEdit();

                this.Refresh();
            }
            catch (Exception err)
            {
                // A load error is only shown; the form stays open.
                AppHelper.ShowException(err);
            }
        }

        private void beginEdit()
        {
            // The record comes from one of two sources: GetNewEmployeeRequest builds one from the
            // property, or GetEmployeeRequestByID fetches a stored one.
            if (_employeeRequestID == Guid.Empty)
                _employeeRequest = _fdm.GetNewEmployeeRequest(_property);
            else
                _employeeRequest = _fdm.GetEmployeeRequestByID(_employeeRequestID);


            tbCode.Text = _employeeRequest.Code;
            tbNumber.Text = Convert.ToString(_employeeRequest.Number);
            tbLocalName.Text = _employeeRequest.LocalName;
            tbEnglishName.Text = _employeeRequest.EnglishName;
            tbSpecialNumber.Text = _employeeRequest.SpecialNumber;
            tbDescription.Text = _employeeRequest.Description;
            tbNote.Text = _employeeRequest.Note;
            dtRequestDate.DateTime = _employeeRequest.RequestDate;
            cbStatus.EditValue = _employeeRequest.Status;
            // The null-conditional leaves the lookup with a null EditValue, so nothing is
            // selected, when the request has no branch, department or employee.
            cbBranch.EditValue = _employeeRequest.Branch?.Id;
            cbDepartment.EditValue = _employeeRequest.Department?.Id;
            cbEmployee.EditValue = _employeeRequest.Employee?.Id;

            // The dynamic controls are filled from the stored JSON, using the property details to
            // match values to controls.
            helper.PutDataInControls(_employeeRequest.JsonData, _property.EmployeeRequestPropertyDetails);
        }

        private void winToolStripItm1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    // Any answer other than Yes cancels the close.
                    if (MessageBox.Show(this, "Do you want to close this form?", "Confiramtion", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) return;
                    Close();
                    break;

                case "btnSave":
                    // A false result means endEdit already showed its error. The form stays open
                    // and nothing is persisted.
                    if (!endEdit()) return;
                    string message = "";
                    try
                    {
                        // Persist returns the message that is shown. If it throws, the form stays
                        // open so the input is kept.
                        message = _fdm.Persist(_employeeRequest);
                        AppHelper.ShowMessage(this, message);
                        Close();
                    }
                    catch (Exception err)
                    {
                        AppHelper.ShowException(this, err);
                    }
                    break;

                case "btnDelete":
                    // A request that was never saved has no stored record, so delete does nothing.
                    if (_employeeRequestID == Guid.Empty) return;

                    string msg = "";
                    try
                    {
                        msg = _fdm.Delete(_employeeRequest);

                        AppHelper.ShowMessage(this, msg);
                        Close();
                    }
                    catch (Exception err)
                    {
                        AppHelper.ShowException(this, err);
                    }
                    break;

                case "btnPrint":
                    break;

                case "btnPrintDefault":
                    break;
            }
        }

        /// <summary>
        /// Copies the controls back into _employeeRequest in order and stops at the first
        /// exception. Fields assigned before the failure keep their new values. For example, Number
        /// text "12a" makes Convert.ToInt32 throw a FormatException after Code is already set, and
        /// an empty box does the same.
        /// </summary>
        private bool endEdit()
        {
            try
            {
                _employeeRequest.Code = tbCode.Text;
                _employeeRequest.Number = Convert.ToInt32(tbNumber.Text);
                _employeeRequest.LocalName = tbLocalName.Text;
                _employeeRequest.EnglishName = tbEnglishName.Text;
                _employeeRequest.SpecialNumber = tbSpecialNumber.Text;
                _employeeRequest.Description = tbDescription.Text;
                _employeeRequest.Note = tbNote.Text;
                _employeeRequest.RequestDate = dtRequestDate.DateTime;
                // The unboxing cast throws when nothing is selected (null EditValue), and that
                // sends control to the catch below.
                _employeeRequest.Status = (EmployeeRequestVO.Statuses)cbStatus.EditValue;
                // The selected row object of each lookup is stored directly, so the cast throws
                // unless the lookup's data source holds this VO type.
                _employeeRequest.Branch = (Data.VO.Commons.BranchVO)cbBranch.GetSelectedDataRow();
                _employeeRequest.Department = (Data.VO.HR.HRDictionaryVO)cbDepartment.GetSelectedDataRow();
                _employeeRequest.Employee = (Data.VO.HR.EmployeeVO)cbEmployee.GetSelectedDataRow();
                // The helper serializes the values of the dynamic controls, as listed by the
                // property details, into a JSON string.
                _employeeRequest.JsonData = helper.GetJsonDynamicControlsData(_property.EmployeeRequestPropertyDetails);
                return true;
            }
            catch (Exception err)
            {
                AppHelper.ShowException(err);
                return false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only the managed components container is released here. The dynamic controls live in
            // MainPanel and are disposed with the form's control tree.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.winToolStripItm1 = new WinControls.WinToolStripItm(this.components);
            this.MainPanel = new DevExpress.XtraEditors.XtraScrollableControl();
            this.SuspendLayout();
            // 
            // winToolStripItm1
            // 
            this.winToolStripItm1.Location = new System.Drawing.Point(0, 0);
            this.winToolStripItm1.Name = "winToolStripItm1";
            this.winToolStripItm1.Size = new System.Drawing.Size(734, 38);
            this.winToolStripItm1.TabIndex = 1;
            this.winToolStripItm1.tb_KeyDown = null;
            this.winToolStripItm1.Text = "winToolStripItm1";
            this.winToolStripItm1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.winToolStripItm1_ItemClicked);
            // 
            // MainPanel
            // 
            this.MainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MainPanel.Location = new System.Drawing.Point(0, 41);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(734, 524);
            this.MainPanel.TabIndex = 2;
            // 
            // frmEmployeeRequest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 561);
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.winToolStripItm1);
            this.Name = "frmEmployeeRequest";
            this.Text = "Employee Request";
            this.Load += new System.EventHandler(this.frmEmployeeRequest_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
