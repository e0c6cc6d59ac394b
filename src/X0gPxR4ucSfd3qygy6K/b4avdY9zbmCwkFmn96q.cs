using System;
using System.Globalization;
using System.Text;

namespace X0gPxR4ucSfd3qygy6K
{
	/// <summary>
	/// Display text for the report builder (laRM1N4ORjdir68EgsR): digits in Persian and dates,
	/// months and seasons in the Persian calendar.
	/// </summary>
	internal static class b4avdY9zbmCwkFmn96q
	{
		private static readonly string[] MonthNames = { "فروردین", "اردیبهشت", "خرداد", "تیر", "مرداد", "شهریور", "مهر", "آبان", "آذر", "دی", "بهمن", "اسفند" };
		private static readonly string[] SeasonNames = { "بهار", "تابستان", "پاییز", "زمستان" };

		/// <summary>Latin digits become Persian digits; null becomes an empty text.</summary>
		public static string lOm4UVM945(string text)
		{
			if (text == null)
			{
				return "";
			}
			StringBuilder result = new StringBuilder(text.Length);
			foreach (char c in text)
			{
				result.Append(c >= '0' && c <= '9' ? (char)('۰' + (c - '0')) : c);
			}
			return result.ToString();
		}

		/// <summary>The date in the Persian calendar, as yyyy/MM/dd.</summary>
		public static string xCF43JVuqb(DateTime date)
		{
			PersianCalendar calendar = new PersianCalendar();
			return calendar.GetYear(date).ToString("0000") + "/" + calendar.GetMonth(date).ToString("00") + "/" + calendar.GetDayOfMonth(date).ToString("00");
		}

		/// <summary>Name of a Persian month, 1 to 12.</summary>
		public static string f2c4dCPAev(int month)
		{
			return MonthNames[month - 1];
		}

		/// <summary>Name of a season of the Persian year, 1 to 4.</summary>
		public static string xQo4RTeNNH(int season)
		{
			return SeasonNames[season - 1];
		}
	}
}
