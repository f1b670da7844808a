/*
 * Loads the school setting record when the control loads, shows the name of its linked sale
 * invoice property, and sends the record back to _fdm.Persist when Save is clicked. _schoolSetting
 * is shared state between the handlers: the selection button writes InvoiceSaleProperty straight
 * into it, while save only reads the text box to decide whether to clear that link before
 * persisting the whole object.
 */
using Settings.Properties;
using AppServer.Commons;
using Data.VO.Settings;
using Data.VO.Store;
using FDM.Settings;
using System;
using System.Windows.Forms;
using WinControls;

namespace Settings.Schools
{
    public partial class ucSchool : UserControl
    {
        SchoolSettingVO _schoolSetting = new SchoolSettingVO();
        SchoolSettingFDM _fdm = new SchoolSettingFDM();
        public ucSchool()
        {
            InitializeComponent();
        }

        void ucSchool_Load(object sender, System.EventArgs e)
        {
            beginEdit();
        }
           
        void beginEdit()
        {
            try
            {
                _schoolSetting = _fdm.GetSchoolSetting();

                // A missing record falls back to a fresh object, so later selections and Persist
                // still have something to work on.
                if (_schoolSetting == null)
                {
                    _schoolSetting = new SchoolSettingVO();; ;
                }

                stbInvoiceProperty.Text = _schoolSetting.InvoiceSaleProperty?.Name;
            }
            catch (Exception ex)
            {
                AppServer.AppCode.AppHelper.ShowException(ParentForm, ex);

            }
        }

        void endEdit()
        {

            // An emptied text box is the only way to drop the link; a non-empty box keeps whatever
            // the last selection stored, even if the text was typed over.
            if (string.IsNullOrEmpty(stbInvoiceProperty.Text))
            {
                _schoolSetting.InvoiceSaleProperty = null;
            }
            // The string returned by Persist is shown to the user as the outcome of the save.
            MessageBox.Show(_fdm.Persist(_schoolSetting), "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
          

        }
        

        private void btnSave_Click(object sender, EventArgs e)
        {
            endEdit();

        }
        private void stbInvoiceProperty_SelectClick(object sender, EventArgs e)
        {
            _schoolSetting.InvoiceSaleProperty = (sender as WinButtonEdit).ShowEntitySelect(AppServer.BaseForm.frmServerSelect.Kinds.SchoolInvoicePropertySale) as InvoicePropertiesVO;

        }
    }
}
