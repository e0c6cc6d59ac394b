namespace ValdaLor.Code
{
    /// <summary>
    /// The values of the date-language settings (DisplayInfo.DateLanguage, EnterDateLanguage):
    /// 1 is the Gregorian calendar alone; any other value keeps the Persian one.
    /// </summary>
    public static class DateLanguages
    {
        public const int English = 1;
    }
}
