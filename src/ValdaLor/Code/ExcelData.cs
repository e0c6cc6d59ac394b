using System;
using System.Collections.Generic;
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
    /// A column that the Excel import reads: the columns of the sheet are taken in the order of
    /// the fields.
    /// </summary>
    public class ExcelField
    {
        public string Name;
        public bool AllowEmpty;
        public string Title;
        public string[] Choices;
        public ExcelDataType Type;
        public object Default;

        /// <param name="allowEmpty">an empty cell takes the default value; otherwise the row is invalid</param>
        /// <param name="title">the heading shown, when it is not the name</param>
        /// <param name="choices">the only values the cell may hold, or null for any</param>
        public ExcelField(string name, bool allowEmpty = true, string title = "", string[] choices = null,
            ExcelDataType type = ExcelDataType.String, object defaultValue = null)
        {
            Name = name;
            AllowEmpty = allowEmpty;
            Title = string.IsNullOrEmpty(title) ? name : title;
            Choices = choices;
            Type = type;
            Default = defaultValue ?? "";
        }

        /// <summary>
        /// The cell as a value of the field's type: a number, a date (a date cell, or a Persian date
        /// written as text such as 1395/01/01) or trimmed text. An empty cell gives the default.
        /// Throws when the cell does not hold a value of the type.
        /// </summary>
        public object Convert(object cell)
        {
            var text = cell == null || cell == DBNull.Value ? "" : cell.ToString().Trim();
            if (text == "")
            {
                if (!AllowEmpty)
                    throw new FormatException();
                return Default;
            }
            if (Choices != null && Array.IndexOf(Choices, text) < 0)
                throw new FormatException();
            switch (Type)
            {
                case ExcelDataType.Double:
                    return cell is double d ? d : double.Parse(text.ToEnDigit().Replace(",", ""));
                case ExcelDataType.Date:
                    return cell is DateTime date ? date : text.ShamsiToDate();
                default:
                    return text;
            }
        }
    }

    /// <summary>
    /// What an Excel import needs: a sample of the sheet (rows of headings, notes or example
    /// values), the fields, and the code that saves the rows read. The code is given the valid
    /// rows and whether rows already in the database are to be updated.
    /// </summary>
    public class ExcelData
    {
        public readonly string[,] Sample;
        public readonly Func<List<ExcelRow>, bool, bool> Import;
        public readonly List<ExcelField> Fields = new List<ExcelField>();

        public ExcelData(string[,] sample, Func<List<ExcelRow>, bool, bool> import)
        {
            Sample = sample;
            Import = import;
        }
    }
}
