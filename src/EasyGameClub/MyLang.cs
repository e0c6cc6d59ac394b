namespace EasyGameClub
{
    /// <summary>
    /// Words of the interface that the entities add to stored names.
    /// </summary>
    public static class MyLang
    {
        /// <summary>
        /// Added to the name of the built-in account (ID 0).
        /// </summary>
        public const string Default = "پیش‌فرض";
    }
}
