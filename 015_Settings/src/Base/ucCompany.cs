/*
 * Lets the user view and save company and voucher settings and wipe the database after taking a
 * backup. The Load handler reads both settings objects through the shared _fdm instance and fills
 * the check boxes. btnSave_Click copies the check boxes back into those same objects and persists
 * them. Because Save writes into the objects that Load filled, Load must run first, or Save sends
 * fresh default objects. The cleanup button asks for two confirmations, backs up, and only then
 * deletes all data.
 */
using System;
using System.Windows.Forms;

namespace Settings.Base
{
    
    public partial class ucCompany : UserControl
    {
        /// <summary>
        /// Shared by every handler for loading, persisting, backing up and the database backup
        /// call.
        /// </summary>
        private FDM.Settings.SettingsFDM _fdm = new FDM.Settings.SettingsFDM();
        /// <summary>
        /// Replaced by the loaded record in ucCompany_Load; Save and the file picker both write
        /// into whichever instance is current.
        /// </summary>
        private Data.VO.Settings.CompanySettingVO _companySetting = new Data.VO.Settings.CompanySettingVO();
        private Data.VO.Settings.VoucherSettingsVO _voucherSettings = new Data.VO.Settings.VoucherSettingsVO();

        #region Constructor

        public ucCompany()
        {
            InitializeComponent();
        }

        #endregion Constructor
        
        #region Events

        /// <summary>
        /// Company settings are persisted before voucher settings. If the first Persist throws, the
        /// voucher flags are not saved. Only the voucher Persist result is shown to the user.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            _companySetting.IsSewingCompany = cbSewing.Checked;
            _companySetting.IsAutoTranslater = cbAutoTranslater.Checked;
            _companySetting.DeleteTemplateAfterOpenning = cbDeleteTemplateAfterOpenning.Checked;

            try
            {
                // An empty path is stored as null, so the next Load falls back to the default
                // image under the executable's folder.
                if (string.IsNullOrEmpty(stbBackgroundImagePath.Text))
                {
                    _companySetting.BackgroundImagePath = null;
                }
                else
                {
                    _companySetting.BackgroundImagePath = stbBackgroundImagePath.Text;
                }

                _fdm.Persist(_companySetting);

                _voucherSettings.IsPost = cbAutoPost.Checked;
                _voucherSettings.NewGlNumberIfDoublicated = cbNewGlNumberIfDoublicated.Checked;
                var result = _fdm.Persist(_voucherSettings);
                MessageBox.Show(result);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }           
        }

        /// <summary>
        /// Either fetch may return null. A fresh VO then takes its place, so the controls get
        /// default values and a later Save still has an object to fill.
        /// </summary>
        private void ucCompany_Load(object sender, EventArgs e)
        {
            _companySetting = _fdm.getCompanySetting();

            if (_companySetting == null)
            {
                _companySetting = new Data.VO.Settings.CompanySettingVO();
            }

            cbSewing.Checked = _companySetting.IsSewingCompany;
            cbAutoTranslater.Checked = _companySetting.IsAutoTranslater;
            cbDeleteTemplateAfterOpenning.Checked = _companySetting.DeleteTemplateAfterOpenning;

            // The default is built from the executable's directory, so it is shown even when
            // nothing has been stored yet. Saving without editing the box stores that default
            // path.
            if (string.IsNullOrEmpty(_companySetting.BackgroundImagePath))
                stbBackgroundImagePath.Text = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\images\\IxnonoBackground.jpg";
            else
                stbBackgroundImagePath.Text = _companySetting.BackgroundImagePath;

            _voucherSettings = _fdm.GetVoucherSettings();

            if (_voucherSettings == null)
            {
                _voucherSettings = new Data.VO.Settings.VoucherSettingsVO();
            }

            cbAutoPost.Checked = _voucherSettings.IsPost;
            cbNewGlNumberIfDoublicated.Checked = _voucherSettings.NewGlNumberIfDoublicated;
        }

        /// <summary>
        /// When the dialog is cancelled, FileName stays empty and nothing changes. A chosen file is
        /// written to the VO and the text box, but it is only stored by btnSave_Click, which
        /// re-reads the text box.
        /// </summary>
        private void stbBackgroundImagePath_SelectClick(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.ShowDialog();

            if (ofd.FileName == "") return;

            _companySetting.BackgroundImagePath = ofd.FileName;
            stbBackgroundImagePath.Text = _companySetting.BackgroundImagePath;
        }

        /// <summary>
        /// Two gates must both pass: the generic yes/no prompt, then a typed confirmation. Only the
        /// exact strings "delete" or "DELETE" go on; null or any other reply returns without a
        /// backup.
        /// </summary>
        private void winSimpleButton1_Click(object sender, EventArgs e)
        {
            try
            {
                if (AppServer.AppCode.AppHelper.ConfirmBeforeDeleted() == DialogResult.Yes)
                {
                    using (var frm = new AppServer.BaseForm.frmAppDeleteConfirmation())
                    {
                        frm.FormShow("type DELETE");
                        if (frm.deletedReason == null || (!frm.deletedReason.Equals("delete") && !frm.deletedReason.Equals("DELETE"))) { return; }
                    }

                    // The backup runs before DeleteAllData, so a copy exists before the wipe. The
                    // file name is the database name plus day, month and year as unpadded numbers;
                    // for example, day 5 and month 3 give "53" followed by the year.
                    var backUpMessage = _fdm.SQLDatabaseBackUp(Data.Connection.CurrentConnection, AppDomain.CurrentDomain.BaseDirectory + "DataBases", Data.Connection.CurrentConnection.DataBaseName + "_" + DateTime.Now.Day + DateTime.Now.Month + DateTime.Now.Year);
                    Data.DAO.Commons.DatabaseDeleter databaseManager = new Data.DAO.Commons.DatabaseDeleter();
                    databaseManager.DeleteAllData();
                    MessageBox.Show("All the Data has been Delete, " + Environment.NewLine +" " + backUpMessage);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion Events
    }
}
