/*
 * Edits one currency in a dialog opened by the currency list. Load fetches the record for the
 * shared AppHelper.Id and copies it into the controls. If no record is found, it uses a new one
 * from CurrencyFDM instead. Save validates the price, copies the controls back, persists,
 * refreshes the shared fraction and closes. For a new currency, picking a currency code fills the
 * name boxes; if no code is picked at save time, one may be guessed from the English name. The
 * type box is always disabled, and the price box is also disabled for the Original type.
 */
using System;
using System.Windows.Forms;
using WinControls;
using AppServer.AppCode;
using FDM.Accounts;
using Data;
using Data.VO.Accounts;
using AppServer.BaseForm;
using Data.VO.Reports;

namespace AccountsProj.Accounts
{
    public partial class frmCurrencyItem : AppFormBase
    {
        #region Fileds

        private CurrencyVO _currency;
        private CurrencyFDM _fdm = new CurrencyFDM();
        #endregion

        #region Constructor

        public frmCurrencyItem()
        {
            InitializeComponent();
        }

        #endregion

        #region EventHandlers

        private void frmCurrencyItem_Load(object sender, EventArgs e)
        {
            BeginEdit();
        }

        #endregion

        #region MenuStrip EventHandler      

        #endregion

        #region Functions

        private void BeginEdit()
        {
            _currency = _fdm.GetById(AppHelper.Id);
            if (_currency == null)
            {
                _currency = new CurrencyVO();
                _currency = _fdm.GetNew();
            }
            // The type list is built from the CurrencyVO.Types enum. A currency with no Id is then
            // forced to Foreign, by setting the record's Type and also the selected index to that
            // enum member's numeric value.
            cbType.EnumDataSource = typeof(CurrencyVO.Types);
            cbType.SelectedValue = _currency.Type;
            if (_currency.Id == Guid.Empty)
            {
                _currency.Type = CurrencyVO.Types.Foreign;
                cbType.SelectedIndex = (int)CurrencyVO.Types.Foreign;
            }            
            cbType.Enabled = false;            
            tbCode.Text = _currency.Code;
            tbEnglishName.Text = _currency.EnglishName;
            tbEnglishSubName.Text = _currency.EnglishSubName;
            tbLocalName.Text = _currency.LocalName;
            tbLocalSubName.Text = _currency.LocalSubName;
            tbShortName.Text = _currency.ShortName;
            tbNote.Text = _currency.Note;
            tbPrice.Text = _currency.Price.ToString();
            tbFraction.Text = _currency.Fraction.ToString();
            cbCurrencyCode.Text = _currency.CurrencyCode;
            if (_currency.Type == CurrencyVO.Types.Original)
            {
                tbPrice.Enabled = false;
            }
            this.Text = _currency.Name;
        }

        /// <summary>
        /// A zero price, or price text that is not a number, stops the save silently, with no
        /// message.
        /// </summary>
        private void EndEdit()
        {
            if (!ValidationConstraints())
                return;

            // The guessed code is written to the record before the other fields are copied. It
            // survives only because the copy from cbCurrencyCode further down runs just when an
            // item is selected.
            selectCurrencyCode();

            _currency.Type = (CurrencyVO.Types)cbType.SelectedValue;
            _currency.Code = tbCode.Text;
            _currency.EnglishName = tbEnglishName.Text;
            _currency.EnglishSubName = tbEnglishSubName.Text;
            _currency.LocalName = tbLocalName.Text;
            _currency.LocalSubName = tbLocalSubName.Text;
            _currency.ShortName = tbShortName.Text;
            _currency.Note = tbNote.Text;
            _currency.Price =Convert.ToDecimal(tbPrice.Text);
            // Fraction text that is not a whole number from 0 to 255 makes Convert.ToByte throw
            // here, after the record's other fields have already been changed.
            _currency.Fraction = Convert.ToByte(tbFraction.Text);
            if (cbCurrencyCode.SelectedIndex >= 0)
                _currency.CurrencyCode = cbCurrencyCode.Text;

            string message = _fdm.Persist(_currency);
            // After every save, the Original currency's fraction is read back into the shared
            // AppBaseEntity.Fraction, whichever currency was saved.
            AppBaseEntity.Fraction = _fdm.GetFraction(CurrencyVO.Types.Original);
            AppHelper.ShowMessage(this, message);
            Close();
        }

        private void selectCurrencyCode()
        {
            if (cbCurrencyCode.SelectedIndex < 0)
            {
                // Checks run in order and the first match wins. Contains is case-sensitive, so
                // "Saudi Riyal" gives ar-SA, while "saudi riyal" matches nothing and leaves the
                // code as it was.
                if (tbEnglishName.Text.Contains("Dubai"))
                    _currency.CurrencyCode = "ar-AE";
                else if (tbEnglishName.Text.Contains("Saudi"))
                    _currency.CurrencyCode = "ar-SA";
                else if (tbEnglishName.Text.Contains("kuwait"))
                    _currency.CurrencyCode = "ar-KW";
                else if (tbEnglishName.Text.Contains("Eyg"))
                    _currency.CurrencyCode = "ar-EG";
                else if (tbEnglishName.Text.Contains("Syri"))
                    _currency.CurrencyCode = "ar-SY";
                else if (tbEnglishName.Text.Contains("South af"))
                    _currency.CurrencyCode = "en-ZA";
                else if (tbEnglishName.Text.Contains("united state"))
                    _currency.CurrencyCode = "en-US";
                else if (tbEnglishName.Text.Contains("gold"))
                    _currency.CurrencyCode = "GBP";
                else if (tbEnglishName.Text.Contains("Euro"))
                    _currency.CurrencyCode = "Euro";
                else if (tbEnglishName.Text.Contains("Rand"))
                    _currency.CurrencyCode = "Rand";                
            }
            
        }

        private bool ValidationConstraints()
        {
            decimal price;
            // TryParse uses the current culture, so the decimal separator follows the machine's
            // settings; EndEdit parses the same text again with Convert.ToDecimal.
            if (!decimal.TryParse(tbPrice.Text, out price) || price == 0)
                return false;
            return true;
        }
        #endregion

        private void tsCurrencyItem_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    break;
                case "btnSave":
                    EndEdit();
                    break;
                case "btnDelete":
                    if (_currency == null)
                        break;
                    // Deletes whatever record was loaded, then closes the dialog; the list
                    // refreshes once the dialog returns.
                    AppHelper.ShowMessage(this, _fdm.Delete(_currency));
                    this.Close();
                    break;
                case "btnPrint":
                    currentObj = _currency;
                    break;
            }
        }

        private void cbCurrencyCode_SelectedValueChanged(object sender, EventArgs e)
        {
            // Only a currency with no Id yet gets its names filled in from CurrencyInfo. For a
            // saved currency, changing the code leaves the name boxes as typed.
            if (_currency.Id == Guid.Empty)
            {
                _currency.CurrencyCode = cbCurrencyCode.Items[cbCurrencyCode.SelectedIndex].ToString();
                CurrencyInfo info = new CurrencyInfo(_currency);
                tbEnglishName.Text = info.EnglishCurrencyName;
                tbEnglishSubName.Text = info.EnglishCurrencyPartName;
                tbLocalName.Text = info.Arabic1CurrencyName;
                tbLocalSubName.Text = info.Arabic1199CurrencyName;
                tbShortName.Text = info.CurrencyCode;
            }
        }
    }
}
