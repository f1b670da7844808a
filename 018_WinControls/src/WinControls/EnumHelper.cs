using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Data.DAO.Commons;

namespace WinControls
{
    /// <summary>
    /// One entry of a list bound to a WinComboBox: the shown text (DisplayMember) and the value
    /// behind it (ValueMember), the names the combo boxes bind to.
    /// </summary>
    public class EnumListItem
    {
        public EnumListItem(string displayMember, object valueMember)
        {
            DisplayMember = displayMember;
            ValueMember = valueMember;
        }

        public string DisplayMember { get; set; }

        public object ValueMember { get; set; }

        public override string ToString()
        {
            return DisplayMember;
        }
    }

    /// <summary>
    /// Builds bindable lists of enum values, each shown by its resource description.
    /// </summary>
    public static class EnumHelper
    {
        /// <summary>
        /// The given values, in the given order.
        /// </summary>
        public static BindingList<EnumListItem> ToBindingList<T>(params T[] values) where T : struct, Enum
        {
            return ToBindingList((IEnumerable<T>)values);
        }

        public static BindingList<EnumListItem> ToBindingList<T>(this IEnumerable<T> values) where T : struct, Enum
        {
            return new BindingList<EnumListItem>(values.Select(v => new EnumListItem(DataHelper.GetDescriptionResource(v), v)).ToList());
        }

        /// <summary>
        /// Every value of an enum type, in declaration order; an alias (a second name for a value) is
        /// listed once.
        /// </summary>
        public static BindingList<EnumListItem> ToBindingList(Type enumType)
        {
            return new BindingList<EnumListItem>(Enum.GetValues(enumType).Cast<Enum>().Distinct()
                .Select(v => new EnumListItem(DataHelper.GetDescriptionResource(v), v)).ToList());
        }
    }
}
