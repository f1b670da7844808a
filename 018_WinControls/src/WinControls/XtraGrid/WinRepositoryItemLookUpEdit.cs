using System;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace WinControls.XtraGrid
{
    /// <summary>
    /// Lookup editor of a grid column that lists the values of an enum by their descriptions;
    /// the cell's value is the enum value.
    /// </summary>
    public class WinRepositoryItemLookUpEdit : RepositoryItemLookUpEdit
    {
        public void DataSourceEnum(Type enumType)
        {
            Columns.Clear();
            Columns.Add(new LookUpColumnInfo(nameof(EnumListItem.DisplayMember)));
            ShowHeader = false;
            DisplayMember = nameof(EnumListItem.DisplayMember);
            ValueMember = nameof(EnumListItem.ValueMember);
            DataSource = EnumHelper.ToBindingList(enumType);
        }
    }
}
