using System;
using ValdaLor.Code;

namespace ValdaLor.Classes
{
	/// <summary>
	/// One point of a finance chart: its date, the same date's Persian month, season and year,
	/// the amount, and the label chosen for the chart's period.
	/// </summary>
	public class ChartData
	{
		public DateTime date;
		public MonthOfYear month;
		public SeasonOfYear season;
		public int year;
		public double amount;
		public string text;
	}
}

namespace ValdaLor.Classes.Chart
{
	public enum ChartModel
	{
		Pie,
		Pie3D
	}
}
