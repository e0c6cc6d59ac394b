using System;
using ValdaLor.Code;

namespace EasyGameClub.Printing
{
	/// <summary>
	/// Display text for the report builder (HtmlPageBuilder), from the Persian helpers of
	/// Utils: digits in Persian, and dates, months and seasons in the Persian calendar.
	/// </summary>
	internal static class PrintText
	{
		/// <summary>Latin digits become Persian digits; a null cell becomes an empty text.</summary>
		public static string PersianDigits(string text)
		{
			return text == null ? "" : text.ToPersianDigits();
		}

		public static string ShamsiDate(DateTime date)
		{
			return Utils.MiladiToShamsi(date);
		}

		public static string MonthName(MonthOfYear month)
		{
			return month.FormatMonth();
		}

		public static string SeasonName(SeasonOfYear season)
		{
			return season.FormatSeason();
		}
	}
}
