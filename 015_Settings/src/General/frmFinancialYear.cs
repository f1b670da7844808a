/*
 * Edits one FinancialYearVO of a fixed kind through fields that are filled and read by hand, not
 * through data binding. The id and kind are fixed at construction. On load, the title is chosen
 * from the kind and the text direction, and beginEdit fills the fields from the stored year. When
 * no stored year is found, it uses a new one that SettingsFDM prepares for that kind instead. Save
 * copies the fields back, stamps the kind, persists the year and closes the form. Delete applies
 * only to a year that has an Id, and Refresh runs beginEdit again, discarding unsaved edits.
 */
using System;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.Commons;
using Data.VO.Settings;

namespace Settings.General
{
    /// <summary>
    /// Adds or edits one financial year (or tax period) of the kind ucFinancialYearIndex lists.
    /// An empty id opens a new year numbered and coded by the business layer.
    /// </summary>
    public partial class frmFinancialYear : Form
    {
        #region Data
        private FinancialYearVO _financialYear = new FinancialYearVO();
        private FDM.Settings.SettingsFDM _fdm = new FDM.Settings.SettingsFDM();
        /// <summary>
        /// Fixed for the form's lifetime; Guid.Empty means a new year is wanted.
        /// </summary>
        private readonly Guid _financialYearId;
        private readonly FinancialYearVO.Kinds _kind;
        #endregion

        #region Construct
        public frmFinancialYear(Guid financialYearId, FinancialYearVO.Kinds kind)
        {
            InitializeComponent();
            _financialYearId = financialYearId;
            _kind = kind;
            if (AppHelper.RightToLeft)
            {
                RightToLeft = RightToLeft.Yes;
            }
        }
        #endregion

        #region Methods
        private void beginEdit()
        {
            // A year is fetched only for a non-empty id. A null result, or one with an empty Id,
            // falls through to GetNewFinancialYear, so an unknown id opens a new year instead.
            if (_financialYearId != Guid.Empty)
                _financialYear = _fdm.GetById(_financialYearId);
            if (_financialYear == null || _financialYear.Id == Guid.Empty)
                _financialYear = _fdm.GetNewFinancialYear(_kind);

            tbCode.Text = _financialYear.Code;
            tbLocalName.Text = _financialYear.LocalName;
            tbEnglishName.Text = _financialYear.EnglishName;
            // Dates are copied only for a stored year. A new year leaves the pickers at their
            // current values, and endEdit then saves those values.
            if (_financialYear.Id != Guid.Empty)
            {
                dtStart.Value = _financialYear.FinancialYearStart;
                dtEnd.Value = _financialYear.FinancialYearEnd;
            }
            cbIsCurrent.Checked = _financialYear.IsCurrent;
        }

        private void endEdit()
        {
            try
            {
                _financialYear.Code = tbCode.Text;
                _financialYear.LocalName = tbLocalName.Text;
                _financialYear.EnglishName = tbEnglishName.Text;
                // Date drops the time of day, so the start and end are stored as whole days.
                _financialYear.FinancialYearStart = dtStart.Value.Date;
                _financialYear.FinancialYearEnd = dtEnd.Value.Date;
                _financialYear.IsCurrent = cbIsCurrent.Checked;
                // The kind is set from the constructor argument on every save, so the saved year
                // has the kind this form was opened with.
                _financialYear.Kind = _kind;

                string msg = _fdm.Persist(_financialYear);
                AppHelper.ShowMessage(this, msg);
                // The form closes after Persist returns, whatever message it gave; only an
                // exception keeps it open.
                this.Close();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
        #endregion

        #region Events
        private void frmFinancialYear_Load(object sender, EventArgs e)
        {
            try
            {
                tsFinancialYear.HideNavigation();
                if (AppHelper.RightToLeft)
                    this.Text = _kind == FinancialYearVO.Kinds.Accounting ? "فترة ضريبية" : "سنة مالية";
                else
                    this.Text = _kind == FinancialYearVO.Kinds.Accounting ? "Tax Period" : "Financial Year";
                beginEdit();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void tsFinancialYear_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnSave":
                    endEdit();
                    break;
                case "btnDelete":
                    // A year that was never stored has nothing to delete, so the click is ignored.
                    if (_financialYear.Id == Guid.Empty) return;
                    try
                    {
                        AppHelper.ShowMessage(this, _fdm.Delete(_financialYear));
                        this.Close();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnRefresh":
                    beginEdit();
                    break;
            }
        }
        #endregion
    }
}
