// Stand-in for the ExcelDataReader.DataSet package (not served by the registry): AsDataSet and
// its two configuration classes, as DriverCore/Model/SupportModel.cs uses them.
using System;
using System.Data;

namespace ExcelDataReader
{
    public class ExcelDataSetConfiguration
    {
        public Func<IExcelDataReader, ExcelDataTableConfiguration> ConfigureDataTable { get; set; }
    }

    public class ExcelDataTableConfiguration
    {
        /// <summary>The first row of each sheet gives the column names and is not a data row.</summary>
        public bool UseHeaderRow { get; set; }
    }

    public static class ExcelDataReaderExtensions
    {
        /// <summary>
        /// Reads the workbook from its start into one DataTable per sheet, Tables[0] being the first
        /// sheet. Cells keep the reader's objects, empty ones become DBNull; all-empty rows at the end
        /// of a sheet are dropped.
        /// </summary>
        public static DataSet AsDataSet(this IExcelDataReader reader, ExcelDataSetConfiguration configuration = null)
        {
            reader.Reset();
            var result = new DataSet();
            do
            {
                ExcelDataTableConfiguration tableConfig = configuration?.ConfigureDataTable?.Invoke(reader) ?? new ExcelDataTableConfiguration();
                var table = new DataTable(reader.Name);
                bool first = true;
                int emptyRows = 0;
                while (reader.Read())
                {
                    if (first)
                    {
                        first = false;
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            string name = tableConfig.UseHeaderRow ? Convert.ToString(reader.GetValue(i)) : null;
                            if (string.IsNullOrEmpty(name)) name = "Column" + i;
                            string unique = name;
                            for (int n = 1; table.Columns.Contains(unique); n++) unique = name + "_" + n;
                            table.Columns.Add(unique, typeof(object));
                        }
                        if (tableConfig.UseHeaderRow) continue;
                    }
                    DataRow row = table.NewRow();
                    bool empty = true;
                    for (int i = 0; i < table.Columns.Count && i < reader.FieldCount; i++)
                    {
                        object value = reader.GetValue(i);
                        row[i] = value ?? DBNull.Value;
                        empty &= value == null;
                    }
                    if (empty) { emptyRows++; continue; }
                    for (; emptyRows > 0; emptyRows--) table.Rows.Add(table.NewRow());
                    table.Rows.Add(row);
                }
                result.Tables.Add(table);
            } while (reader.NextResult());
            return result;
        }
    }
}
