namespace ValdaLor.Code
{
    /// <summary>The names the invoice report (FactorReportForm) calls on dates, pay types and amounts.</summary>
    public static partial class Utils
    {
        /// <summary>A yyyy/MM/dd Persian date written out, e.g. "1403/07/05" gives "5 مهر 1403".</summary>
        public static string ToLongDate(this string persianDate)
        {
            string[] parts = persianDate.ToEnDigit().Split('/');
            return int.Parse(parts[2]) + " " + PersianMonthNames[int.Parse(parts[1]) - 1] + " " + parts[0];
        }

        /// <summary>The name of an invoice's pay type (GetPayType).</summary>
        public static string ReceiveType(this int payType)
        {
            return GetPayType(payType);
        }

        /// <summary>An amount in digits with no thousands separators.</summary>
        public static string ToNumberString(this double value)
        {
            return ToNumberString(value, false);
        }
    }
}
