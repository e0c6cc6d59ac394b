namespace EasyGameClub.Common
{
    /// <summary>Report settings that ReportUtil reads; the report picture is shown unless hidden.</summary>
    internal class AppSettings
    {
        public static readonly AppSettings Current = new AppSettings();

        public bool HideReportPicture;
    }
}
