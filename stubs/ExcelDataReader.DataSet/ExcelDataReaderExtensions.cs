// Stand-in for ExcelDataReader.DataSet (package ExcelDataReader.DataSet, not served here):
// IExcelDataReader.AsDataSet with ExcelDataSetConfiguration / ExcelDataTableConfiguration.
// Each sheet becomes a DataTable; with UseHeaderRow the first row names the columns.
using System;
using System.Data;

namespace ExcelDataReader
{
    /// <summary>
    /// Holds only UseHeaderRow in this stub; the library's class also has EmptyColumnNamePrefix,
    /// ReadHeaderRow, FilterRow, FilterColumn and TransformValue.
    /// </summary>
    public class ExcelDataTableConfiguration
    {
        public bool UseHeaderRow { get; set; }
    }

    /// <summary>
    /// Holds only ConfigureDataTable in this stub; the library's class also has UseColumnDataType
    /// and FilterSheet.
    /// </summary>
    public class ExcelDataSetConfiguration
    {
        public Func<IExcelDataReader, ExcelDataTableConfiguration> ConfigureDataTable { get; set; }
    }

    public static class ExcelDataReaderExtensions
    {
        public static DataSet AsDataSet(this IExcelDataReader reader, ExcelDataSetConfiguration configuration = null)
        {
            var dataSet = new DataSet();
            reader.Reset();
            do
            {
                var tableConfiguration = configuration?.ConfigureDataTable?.Invoke(reader) ?? new ExcelDataTableConfiguration();
                var table = new DataTable(reader.Name);
                bool first = true;
                while (reader.Read())
                {
                    if (first)
                    {
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            string name = tableConfiguration.UseHeaderRow ? Convert.ToString(reader.GetValue(i)) : null;
                            if (string.IsNullOrEmpty(name)) name = "Column" + i;
                            string unique = name;
                            for (int n = 1; table.Columns.Contains(unique); n++) unique = name + "_" + n;
                            table.Columns.Add(unique, typeof(object));
                        }
                        first = false;
                        if (tableConfiguration.UseHeaderRow) continue;
                    }
                    var row = table.NewRow();
                    for (int i = 0; i < reader.FieldCount && i < table.Columns.Count; i++)
                        row[i] = reader.GetValue(i) ?? DBNull.Value;
                    table.Rows.Add(row);
                }
                dataSet.Tables.Add(table);
            } while (reader.NextResult());
            return dataSet;
        }
    }
}
