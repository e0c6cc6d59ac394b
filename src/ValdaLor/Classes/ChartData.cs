using System;

namespace ValdaLor.Classes
{
	/// <summary>
	/// One point of a finance chart: its date, the same date's Persian month (1 to 12), season
	/// (1 to 4) and year, the amount, and the label chosen for the chart's period.
	/// </summary>
	public class ChartData
	{
		public DateTime date;
		public int month;
		public int season;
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
