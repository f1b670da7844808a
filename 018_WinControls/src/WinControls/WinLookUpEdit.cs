using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Data.DAO.Settings;
using Data.VO.Settings;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace WinControls
{
    /// <summary>
    /// LookUpEdit with a caption (Label / LabelArabic), bound to a list of entities (shown by
    /// Name, valued by Id) or to the values of an enum. IsFinancialYear and IsTaxPeriod make it
    /// list the financial years or the accounting (tax) periods by itself, the current one chosen.
    /// </summary>
    public class WinLookUpEdit : LookUpEdit
    {
        private readonly CaptionLabel _caption;
        private bool _isFinancialYear;
        private bool _isTaxPeriod;
        private bool _showUnselectedItem;

        public WinLookUpEdit()
        {
            _caption = new CaptionLabel(this);
        }

        [Category("!CybeNias"), Description("Caption shown beside the box")]
        public string Label
        {
            get { return _caption.Text; }
            set { _caption.Text = value; }
        }

        [Category("!CybeNias"), Description("Arabic caption shown beside the box")]
        public string LabelArabic
        {
            get { return _caption.TextArabic; }
            set { _caption.TextArabic = value; }
        }

        /// <summary>
        /// Lists the financial years (FinancialYearVO, kind FinancialYear).
        /// </summary>
        [Category("!CybeNias"), DefaultValue(false)]
        public bool IsFinancialYear
        {
            get { return _isFinancialYear; }
            set { _isFinancialYear = value; }
        }

        /// <summary>
        /// Lists the tax periods: the accounting periods (FinancialYearVO, kind Accounting).
        /// </summary>
        [Category("!CybeNias"), DefaultValue(false)]
        public bool IsTaxPeriod
        {
            get { return _isTaxPeriod; }
            set { _isTaxPeriod = value; }
        }

        /// <summary>
        /// When true the choice may be emptied (Delete key), leaving EditValue null.
        /// </summary>
        [Category("!CybeNias"), DefaultValue(false)]
        public bool ShowUnselectedItem
        {
            get { return _showUnselectedItem; }
            set
            {
                _showUnselectedItem = value;
                Properties.AllowNullInput = value ? DefaultBoolean.True : DefaultBoolean.False;
            }
        }

        /// <summary>
        /// Raised when the user picks another entry of the list.
        /// </summary>
        public event EventHandler<PopupSelectionChangedEventArgs> SelectionChanged;

        /// <summary>
        /// Lists the entities by Name; EditValue is the chosen one's Id.
        /// </summary>
        public void DataSourceIList<T>(IList<T> list)
        {
            Properties.Columns.Clear();
            Properties.Columns.Add(new LookUpColumnInfo("Name", AppCaption("Name", "الاسم")));
            Properties.ShowHeader = false;
            Properties.DisplayMember = "Name";
            Properties.ValueMember = "Id";
            Properties.DataSource = list;
        }

        /// <summary>
        /// Lists the values of an enum by their descriptions; EditValue is the chosen value.
        /// </summary>
        public void DataSourceEnum(Type enumType)
        {
            Properties.Columns.Clear();
            Properties.Columns.Add(new LookUpColumnInfo(nameof(EnumListItem.DisplayMember), AppCaption("Name", "الاسم")));
            Properties.ShowHeader = false;
            Properties.DisplayMember = nameof(EnumListItem.DisplayMember);
            Properties.ValueMember = nameof(EnumListItem.ValueMember);
            Properties.DataSource = EnumHelper.ToBindingList(enumType);
        }

        private static string AppCaption(string english, string arabic)
        {
            return Data.AppBaseEntity.RightToLeft ? arabic : english;
        }

        protected override void OnCreateControl()
        {
            if (!DesignMode && Properties.DataSource == null && (_isFinancialYear || _isTaxPeriod))
                BindFinancialYears(_isTaxPeriod ? FinancialYearVO.Kinds.Accounting : FinancialYearVO.Kinds.FinancialYear);
            base.OnCreateControl();
        }

        private void BindFinancialYears(FinancialYearVO.Kinds kind)
        {
            IList<FinancialYearVO> years = new FinancialYearDAO().GetAll(kind);
            DataSourceIList(years);
            FinancialYearVO current = years.FirstOrDefault(o => o.IsCurrent);
            if (current != null)
                EditValue = current.Id;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (Focused)
                SelectionChanged?.Invoke(this, new PopupSelectionChangedEventArgs(SelectedIndex));
        }
    }
}
