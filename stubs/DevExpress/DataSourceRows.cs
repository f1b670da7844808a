// Stand-in helper (no DevExpress counterpart in the project's calls): reads lists and field values the way the
// DevExpress data controller does, for DataTables, DataViews, IListSource, BindingSource and plain object lists.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.Data
{
    internal static class DataSourceRows
    {
        /// <summary>The rows of a data source: a DataTable gives its DefaultView, an IListSource its list.</summary>
        public static IList GetList(object dataSource, string dataMember = null)
        {
            if (dataSource == null) return null;
            object list = ListBindingHelper.GetList(dataSource, dataMember ?? "");
            if (list is IList l) return l;
            if (list is IEnumerable e) { var a = new ArrayList(); foreach (var o in e) a.Add(o); return a; }
            return null;
        }

        /// <summary>Value of a field ("A" or "A.B") of a row; null for an empty member gives the row itself.</summary>
        public static object GetValue(object row, string member)
        {
            if (row == null || row == DBNull.Value) return null;
            if (string.IsNullOrEmpty(member)) return row;
            if (row is DataRowView drv) return drv.Row.Table.Columns.Contains(member) ? Null(drv[member]) : null;
            if (row is DataRow dr) return dr.Table.Columns.Contains(member) ? Null(dr[member]) : null;
            if (row is IDictionary dict) return dict.Contains(member) ? dict[member] : null;
            object current = row;
            foreach (string part in member.Split('.'))
            {
                if (current == null) return null;
                PropertyDescriptor pd = TypeDescriptor.GetProperties(current).Find(part, true);
                if (pd == null) return null;
                current = pd.GetValue(current);
            }
            return current;
        }

        public static bool SetValue(object row, string member, object value)
        {
            if (row == null || string.IsNullOrEmpty(member)) return false;
            if (row is DataRowView drv) row = drv.Row;
            if (row is DataRow dr)
            {
                if (!dr.Table.Columns.Contains(member)) return false;
                dr[member] = value == null ? DBNull.Value : ConvertTo(value, dr.Table.Columns[member].DataType);
                return true;
            }
            if (row is IDictionary dict) { dict[member] = value; return true; }
            object target = row;
            string[] parts = member.Split('.');
            for (int i = 0; i < parts.Length - 1 && target != null; i++) target = GetValue(target, parts[i]);
            if (target == null) return false;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(target).Find(parts[parts.Length - 1], true);
            if (pd == null || pd.IsReadOnly) return false;
            pd.SetValue(target, ConvertTo(value, pd.PropertyType));
            return true;
        }

        public static Type GetFieldType(IList list, string member)
        {
            if (list == null || string.IsNullOrEmpty(member)) return typeof(object);
            if (list is DataView dv) return dv.Table.Columns.Contains(member) ? dv.Table.Columns[member].DataType : typeof(object);
            PropertyDescriptorCollection props = ListBindingHelper.GetListItemProperties(list);
            PropertyDescriptor pd = props.Find(member, true);
            if (pd != null) return pd.PropertyType;
            if (list.Count > 0 && list[0] != null)
            {
                object v = GetValue(list[0], member);
                if (v != null) return v.GetType();
            }
            return typeof(object);
        }

        public static object ConvertTo(object value, Type type)
        {
            if (value == null || value == DBNull.Value) return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t.IsInstanceOfType(value)) return value;
            try
            {
                if (t == typeof(Guid)) return value is string s ? (s.Length == 0 ? Guid.Empty : new Guid(s)) : new Guid(value.ToString());
                if (t.IsEnum) return value is string es ? Enum.Parse(t, es) : Enum.ToObject(t, value);
                if (value is string str && str.Length == 0 && t.IsValueType) return Activator.CreateInstance(t);
                return Convert.ChangeType(value, t, CultureInfo.CurrentCulture);
            }
            catch (Exception) { return value; }
        }

        /// <summary>Values compare as DevExpress editors do: equal objects, or equal text (a Guid against its string).</summary>
        public static bool ValuesEqual(object a, object b)
        {
            a = Null(a); b = Null(b);
            if (a == null || b == null) return a == null && b == null;
            if (a.Equals(b)) return true;
            return string.Equals(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
        }

        public static object Null(object v) { return v == DBNull.Value ? null : v; }

        public static int Compare(object a, object b)
        {
            a = Null(a); b = Null(b);
            if (a == null) return b == null ? 0 : -1;
            if (b == null) return 1;
            if (a is IComparable c && a.GetType() == b.GetType()) return c.CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }
    }
}
