using System;

namespace ValdaLor.Code
{
    /// <summary>
    /// How a DBQueryField's value goes into the SQL text or its parameter.
    /// </summary>
    public enum DBDataType
    {
        Integer,
        String,
        StringTrim,
        Double,
        Boolean,
        Date,
        DateTime,
        Now,
        Ignore
    }

    /// <summary>
    /// One column and its value for an insert or update. In the lists given to the data helpers
    /// the first field is the key.
    /// </summary>
    public class DBQueryField
    {
        public string Name;
        public object Value;
        public DBDataType DataType;

        public DBQueryField(string name, object value, DBDataType dataType)
        {
            Name = name;
            DataType = dataType;
            Value = value == null ? DBNull.Value : value;
            // The helpers cast the value to the declared type, so numbers and enums are brought to it.
            if (dataType == DBDataType.StringTrim && value is string s)
                Value = s.Trim();
            else if (dataType == DBDataType.Integer && (value is Enum || value is long || value is short || value is byte))
                Value = Convert.ToInt32(value);
            else if (dataType == DBDataType.Double && (value is int || value is long || value is float || value is decimal))
                Value = Convert.ToDouble(value);
        }
    }

    /// <summary>
    /// A column of a table, numbered by SubID.
    /// </summary>
    public class DBField
    {
        public int SubID;
        public string Name;
        public object Value;

        public DBField(int subID, string name, object value)
        {
            SubID = subID;
            Name = name;
            Value = value;
        }
    }

    /// <summary>
    /// A column that a list can be sorted by: its database name and the name shown to the user.
    /// </summary>
    public class SortItem
    {
        public string DBName;
        public string FaName;
        public bool Asc;

        public SortItem(string dbName, string faName, bool asc)
        {
            DBName = dbName;
            FaName = faName;
            Asc = asc;
        }

        public override string ToString()
        {
            return FaName;
        }
    }

    public enum DocTypes
    {
        Received, Pay, Fund, Harvest, Income, Cost, BuyCheck, SellCheck, Transfer, Wage, Dealing,
        Creditor, Debtor, Enter, Exit, InBack, OutBack, BuyFactor, SellFactor, BackFactor, ReturnFactor, PreSellFactor
    }

    public enum FinanceTypes
    {
        Received, Pay, Fund, Harvest, Income, Cost, BuyCheck, SellCheck, Transfer, Wage, Dealing, PayLoan, ReceivedLoan
    }

    /// <summary>
    /// Paper sizes of the printed documents (not System.Drawing.Printing.PaperSize).
    /// </summary>
    public enum PaperSize
    {
        A4,
        A5
    }
}
