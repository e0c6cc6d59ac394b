using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using ExcelDataReader;
using ValdaLor.Forms;

namespace ValdaLor.Code
{
    public enum ExcelDataType
    {
        String,
        Double,
        Date
    }

    /// <summary>
    /// One column of an import: its name, whether its cell may stay empty, its title (the name
    /// when empty), an extra check of the cell's text that returns an error or null, its type
    /// and the value an empty cell takes.
    /// </summary>
    public class ExcelField
    {
        public ExcelField(string name, bool allowEmpty = true, string title = "", Func<string, string> check = null, ExcelDataType type = ExcelDataType.String, object defaultValue = null)
        {
            Name = name;
            AllowEmpty = allowEmpty;
            Title = string.IsNullOrEmpty(title) ? name : title;
            Check = check;
            Type = type;
            DefaultValue = defaultValue;
        }

        public string Name { get; private set; }
        public bool AllowEmpty { get; private set; }
        public string Title { get; private set; }
        public Func<string, string> Check { get; private set; }
        public ExcelDataType Type { get; private set; }
        public object DefaultValue { get; private set; }
    }

    /// <summary>
    /// An import from a workbook: the sample sheet shown to the user (its first row is the
    /// column heads), the fields in the order of the workbook's columns, and the import itself,
    /// which gets the checked rows and whether rows already in the database are updated, and
    /// writes each row's result on it.
    /// </summary>
    public class ExcelData
    {
        public ExcelData(string[,] sample, Func<List<ExcelRow>, bool, bool> import)
        {
            Sample = sample;
            Import = import;
        }

        public string[,] Sample { get; private set; }
        public Func<List<ExcelRow>, bool, bool> Import { get; private set; }
        public List<ExcelField> Fields { get; } = new List<ExcelField>();

        /// <summary>
        /// Reads the first sheet of an .xlsx or .xls workbook; its first row holds the heads and
        /// is skipped, and rows with no cell filled are left out.
        /// </summary>
        public List<ExcelRow> ReadRows(string path)
        {
            var rows = new List<ExcelRow>();
            using (FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                int number = 0;
                while (reader.Read())
                {
                    if (++number == 1) continue;
                    var cells = new object[reader.FieldCount];
                    bool any = false;
                    for (int i = 0; i < cells.Length; i++)
                    {
                        cells[i] = reader.GetValue(i);
                        any |= cells[i] != null && cells[i].ToString().Trim() != "";
                    }
                    if (any)
                        rows.Add(ParseRow(cells, number));
                }
            }
            return rows;
        }

        /// <summary>
        /// Checks one row of cells against the fields and converts them to the fields' types. A
        /// row with an empty required cell, or a cell that is not of its field's type, is not
        /// valid and says why in Desc.
        /// </summary>
        public ExcelRow ParseRow(object[] cells, int number)
        {
            var row = new ExcelRow(number, Fields.Count);
            for (int i = 0; i < Fields.Count; i++)
            {
                ExcelField field = Fields[i];
                object cell = i < cells.Length ? cells[i] : null;
                string text = cell == null ? "" : cell.ToString().Trim();
                if (text == "")
                {
                    if (!field.AllowEmpty)
                        return row.Invalid("ستون '" + field.Title + "' خالی است");
                    row.Values[i] = field.Type == ExcelDataType.String ? field.DefaultValue ?? ""
                        : field.Type == ExcelDataType.Double ? (field.DefaultValue is double ? field.DefaultValue : 0d)
                        : field.DefaultValue as DateTime?;
                    continue;
                }
                string error = field.Check == null ? null : field.Check(text);
                if (error != null)
                    return row.Invalid(error);
                try
                {
                    row.Values[i] = field.Type == ExcelDataType.Double ? (cell is double ? cell : double.Parse(text.ToEnDigit().Replace(",", ""), CultureInfo.InvariantCulture))
                        : field.Type == ExcelDataType.Date ? (cell is DateTime ? cell : text.ShamsiToDate())
                        : (object)text;
                }
                catch (Exception)
                {
                    return row.Invalid("مقدار ستون '" + field.Title + "' معتبر نیست");
                }
            }
            return row;
        }
    }
}
