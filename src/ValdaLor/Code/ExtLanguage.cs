namespace ValdaLor.Code
{
    /// <summary>
    /// The bill list's words.
    /// </summary>
    public static class ExtLanguage
    {
        /// <summary>
        /// Also the type of a bill that is not settled yet (an open order): the bill form writes
        /// this type first and keeps it while a game of the bill runs.
        /// </summary>
        public const string Factor = "سفارش فروش";
        public const string SheuldBe = " قابل پرداخت";
        public const string Total = "جمع کل: ";
        public const string Error = "خطا";
        public const string Question = "سوال";
        public const string DeleteRecordQuestion = "آیا از حذف همه فاکتورهای موقت اطمینان دارید؟";
        public const string TaxFactorQuestion = "آیا همه فاکتورهای موقت دائمی شوند؟";
        public const string TableFillingPrevent = "تا وقتی میزی در حال بازی است فاکتورهای موقت حذف نمی شوند.";
        public const string GameIsRunningError = "تا وقتی میزی در حال بازی است این کار ممکن نیست.";
    }
}
