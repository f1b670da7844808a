/*
 * Loads spreadsheet data from a file the user picks in a dialog. NamesOfSheets opens the workbook
 * through the ACE OLE DB provider and returns its worksheet names. OpenExcelFile returns a
 * DataTable parsed either from a tab-separated .dat log or from the first sheet of an Excel file
 * via ExcelDataReader. Both show a message and return null when the chosen path doesn't exist,
 * which includes a cancelled dialog, where FileName is empty.
 */
using ExcelDataReader;
using System;
using System.Data;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Linq;

namespace AppServer.ExcelSheet
{
    public class ExcelHelper
    {

        public List<string> NamesOfSheets()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.ShowDialog();
            string filePath = openFileDialog.FileName;
            if (!File.Exists(filePath))
            {
                MessageBox.Show("File not found");
                return null;
            }

            // HDR=Yes treats the first row of each sheet as column names. The ACE 12.0 provider
            // must be installed or Open throws, and because Open sits outside the try, that
            // exception reaches the caller.
            using (var cn = new OleDbConnection(@"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath + ";Extended Properties='Excel 12.0;HDR=Yes;'"))
            {
                cn.Open();
                try
                {
                    List<string> sheetsInExcelFile = new List<string>();
                    // OLE DB lists worksheets with a trailing $ (ending in $' when the name is
                    // quoted), while named ranges lack it, so this filter keeps only sheets.
                    sheetsInExcelFile = cn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null)
                   .Rows.Cast<DataRow>()
                   .Where(i => i["TABLE_NAME"].ToString().EndsWith("$") || i["TABLE_NAME"].ToString().EndsWith("$'"))
                   .Select(i => i["TABLE_NAME"].ToString()).ToList();

                    List<string> columnNames = new List<string>();
                    DataTable dtSheetInfos = new DataTable();
                    // An empty sheet list makes this index throw; the catch below turns that, and
                    // any query failure, into a null result.
                    OleDbCommand cmd = new OleDbCommand($"select * from [{sheetsInExcelFile[0]}]", cn);
                    using (OleDbDataReader dr = cmd.ExecuteReader())
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            while (dr.Read())
                            {
                                if (dr[0].ToString() != "")
                                {
                                    columnNames.Add(dr[0].ToString());
                                }
                            }
                        }
                        cn.Close();
                    }
                    return sheetsInExcelFile;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        public DataTable OpenExcelFile(bool useHeaderRow = true)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.ShowDialog();
            string filePath = openFileDialog.FileName;
            if (!File.Exists(filePath))
            {
                MessageBox.Show("File not found");
                return null;
            }
            else if (filePath.EndsWith(".dat"))
            {
                // A .dat file is read as a tab-separated log and mapped onto fixed Code, DateTime
                // and LogType columns.
                DataTable excelDataTable = new DataTable();
                DataColumn excelCol;
                excelCol = new DataColumn("Code", typeof(string));
                excelDataTable.Columns.Add(excelCol);
                excelCol = new DataColumn("DateTime", typeof(DateTime));
                excelDataTable.Columns.Add(excelCol);
                excelCol = new DataColumn("LogType", typeof(int));
                excelDataTable.Columns.Add(excelCol);

                string[] readLines = File.ReadAllLines(filePath);
                for (int i = 0; i < readLines.Length; i++)
                {
                    DataRow excelDataRow = excelDataTable.NewRow();
                    excelDataRow[0] = readLines[i].Split('\t')[0];
                    // The date text is tab field 1 joined with the third space-separated token of
                    // the whole line. Parsing uses the current culture, and a short line or an
                    // unparsable value throws out of the method uncaught.
                    excelDataRow[1] = Convert.ToDateTime(readLines[i].Split('\t')[1] + ' ' + readLines[i].Split(' ')[2]);
                    excelDataRow[2] = Convert.ToInt32(readLines[i].Split('\t')[4]);
                    excelDataTable.Rows.Add(excelDataRow);
                }
                return excelDataTable;
            }
            else
            {
                using (FileStream stream = File.Open(filePath, FileMode.Open, FileAccess.Read))
                {
                    using (var reader = ExcelReaderFactory.CreateReader(stream))
                    {
                        // CreateReader picks the reader from the stream content. Only the first
                        // sheet's table is returned, and its first row becomes the column names
                        // when useHeaderRow is true.
                        return reader.AsDataSet(new ExcelDataSetConfiguration
                        {
                            ConfigureDataTable =_ => new ExcelDataTableConfiguration
                            {
                                UseHeaderRow=useHeaderRow,
                            
                            },
                          
                        }).Tables[0];
                    }
                }
            }
        }
    }
}
