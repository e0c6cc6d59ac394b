using System;
using ValdaLor.Code;

namespace ValdaLor.Classes
{
    /// <summary>
    /// One point of a chart: its date (also as Persian month, season and year), amount and label.
    /// </summary>
    public class ChartData
    {
        public DateTime date;
        public double amount;
        public MonthOfYear month;
        public SeasonOfYear season;
        public int year;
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
