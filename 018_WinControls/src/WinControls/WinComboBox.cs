using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace WinControls
{
    /// <summary>
    /// ComboBox with a caption (Label / LabelArabic), filled from a list (ItemsDataSource) or from
    /// all values of an enum (EnumDataSource), optionally led by an empty "unselected" entry.
    /// </summary>
    public class WinComboBox : ComboBox
    {
        private readonly CaptionLabel _caption;
        private object _itemsDataSource;
        private Type _enumDataSource;
        private bool _showUnselectedItem;
        private bool _chekForItemExists;

        public WinComboBox()
        {
            _caption = new CaptionLabel(this);
        }

        public WinComboBox(IContainer container) : this()
        {
            container?.Add(this);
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
        /// When true, lists of enum values get an empty first entry whose value is "All", so index
        /// 0 means "nothing chosen" (the callers compare SelectedValue with "All").
        /// </summary>
        [Category("!CybeNias"), DefaultValue(false)]
        public bool ShowUnselectedItem
        {
            get { return _showUnselectedItem; }
            set { _showUnselectedItem = value; }
        }

        /// <summary>
        /// When true, text typed into the box that matches no entry is cleared on leaving it.
        /// </summary>
        [Category("!CybeNias"), DefaultValue(false)]
        public bool ChekForItemExists
        {
            get { return _chekForItemExists; }
            set { _chekForItemExists = value; }
        }

        /// <summary>
        /// The list shown; entries are read through DisplayMember and ValueMember.
        /// </summary>
        [Category("!CybeNias"), DefaultValue(null), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object ItemsDataSource
        {
            get { return _itemsDataSource; }
            set
            {
                _itemsDataSource = value;
                IEnumerable<EnumListItem> enumItems = value as IEnumerable<EnumListItem>;
                if (enumItems != null)
                    BindEnumItems(enumItems);
                else
                    DataSource = value;
            }
        }

        /// <summary>
        /// An enum type whose values are all listed, each shown by its description.
        /// </summary>
        [Category("!CybeNias"), DefaultValue(null), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Type EnumDataSource
        {
            get { return _enumDataSource; }
            set
            {
                _enumDataSource = value;
                if (value == null)
                    DataSource = null;
                else
                    BindEnumItems(EnumHelper.ToBindingList(value));
            }
        }

        /// <summary>
        /// The value of the chosen entry; null chooses the empty entry, or none without one.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new object SelectedValue
        {
            get { return base.SelectedValue; }
            set
            {
                if (value == null)
                    SelectedIndex = _showUnselectedItem && Items.Count > 0 ? 0 : -1;
                else
                    base.SelectedValue = value;
            }
        }

        private void BindEnumItems(IEnumerable<EnumListItem> items)
        {
            List<EnumListItem> list = new List<EnumListItem>();
            if (_showUnselectedItem)
                list.Add(new EnumListItem(string.Empty, "All"));
            list.AddRange(items);
            DataSource = null;
            DisplayMember = nameof(EnumListItem.DisplayMember);
            ValueMember = nameof(EnumListItem.ValueMember);
            DataSource = new BindingList<EnumListItem>(list);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            if (_chekForItemExists && DropDownStyle != ComboBoxStyle.DropDownList
                && !string.IsNullOrEmpty(Text) && FindStringExact(Text) < 0)
            {
                SelectedIndex = -1;
                Text = string.Empty;
            }
            base.OnValidating(e);
        }
    }
}
