using System;
using System.Collections.Generic;
using System.Linq;
using ValdaLor.Classes;

namespace ValdaLor.Code
{
    /// <summary>
    /// Chart helpers (not the DataVisualization control).
    /// </summary>
    public static class Chart
    {
        /// <summary>
        /// Adds up the points per period, 1 day, 2 Persian month, 3 season, 4 Persian year, keeping
        /// the points from 'from' to 'to' (a null bound is open). The result is in date order; each
        /// point carries the first date of its group.
        /// </summary>
        public static List<ChartData> GetChartData(int period, List<ChartData> data, DateTime? from, DateTime? to)
        {
            Func<ChartData, int> key;
            switch (period)
            {
                case 2: key = d => d.month.Year * 100 + d.month.Month; break;
                case 3: key = d => d.season.Year * 10 + d.season.Season; break;
                case 4: key = d => d.year; break;
                default: key = d => (int)(d.date.Date.Ticks / TimeSpan.TicksPerDay); break;
            }
            return data
                .Where(d => (!from.HasValue || d.date >= from.Value.Date) && (!to.HasValue || d.date < to.Value.Date.AddDays(1)))
                .OrderBy(d => d.date)
                .GroupBy(key)
                .Select(g => new ChartData
                {
                    date = g.First().date,
                    amount = g.Sum(d => d.amount),
                    month = g.First().month,
                    season = g.First().season,
                    year = g.First().year
                })
                .ToList();
        }
    }
}
