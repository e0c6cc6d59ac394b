namespace ValdaLor.Forms
{
    /// <summary>
    /// What an import did with a row.
    /// </summary>
    public enum AddDBResult
    {
        None,
        Insert,
        Update,
        Ignored,
        Fail
    }

    /// <summary>
    /// One row of a workbook: its number on the sheet, its values converted to the fields'
    /// types, whether it passed the checks, and what the import did with it and why.
    /// </summary>
    public class ExcelRow
    {
        public ExcelRow(int number, int fieldCount)
        {
            Number = number;
            Values = new object[fieldCount];
            IsValid = true;
        }

        public int Number { get; private set; }
        public object[] Values { get; private set; }
        public bool IsValid { get; private set; }
        public string Desc { get; set; }
        public AddDBResult AddResult { get; set; }

        internal ExcelRow Invalid(string reason)
        {
            IsValid = false;
            Desc = reason;
            AddResult = AddDBResult.Fail;
            return this;
        }
    }
}
