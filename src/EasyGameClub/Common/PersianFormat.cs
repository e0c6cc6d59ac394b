using System;
using X0gPxR4ucSfd3qygy6K;

namespace EasyGameClub.Common
{
    /// <summary>ReportUtil's names for the report builder's digit and date text.</summary>
    internal static class PersianFormat
    {
        public static string ToPersianDigits(string text)
        {
            return b4avdY9zbmCwkFmn96q.lOm4UVM945(text);
        }

        public static string ToShamsiDate(DateTime date)
        {
            return b4avdY9zbmCwkFmn96q.xCF43JVuqb(date);
        }
    }

    /// <summary>Report settings that ReportUtil reads; the report picture is shown unless hidden.</summary>
    internal class AppSettings
    {
        public static readonly AppSettings Current = new AppSettings();

        public bool HideReportPicture;
    }
}
