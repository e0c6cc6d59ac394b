/*
 * Holds the fixed Persian words and phrases that the printed bill uses as its labels and headings.
 * Every member is a const string, so its text is compiled into each caller, and a changed value
 * needs those callers rebuilt.
 */
namespace EasyGameClub.Classes
{
    /// <summary>
    /// The words of the printed bill.
    /// </summary>
    public static class BaseLang
    {
        public const string All = "کل";
        public const string AllProduct = "اقلام";
        public const string Calc = "محاسبه";
        public const string Client = "مشتری";
        public const string Count = "تعداد";
        public const string Date = "تاریخ";
        public const string Desc = "توضیحات";
        public const string Discount = "تخفیف";
        public const string End = "پایان";
        public const string Error = "خطا";
        public const string Export = "خروجی";
        public const string Factor = "فاکتور";
        public const string FactorNumber = "شماره فاکتور";
        public const string GameOrTask = "بازی ها";
        public const string Min = "دقیقه";
        public const string Name = "نام";
        /// <summary>
        /// Unlike the others, this is a whole sentence: the message for when there is no document
        /// to export.
        /// </summary>
        public const string Null = "سندی برای خروجی وجود ندارد";
        // It stands between an amount in words and the currency; its word can't be told from its
        // name there, so it stays empty.
        public const string Or = "";
        public const string PersonCount = "تعداد نفرات";
        public const string Price = "مبلغ";
        public const string Product = "کالا";
        public const string ProductAndService = "کالاها";
        /// <summary>
        /// Received holds the credit-side accounting word, while RemaningAccount holds the
        /// remaining balance.
        /// </summary>
        public const string Received = "بستانکار";
        public const string RemaningAccount = "مانده حساب";
        /// <summary>
        /// Row and RowTitle carry the same text, so either name gives the same label.
        /// </summary>
        public const string Row = "ردیف";
        public const string RowTitle = "ردیف";
        public const string Service = "خدمات";
        public const string Start = "شروع";
        public const string Sum = "جمع";
        public const string SumPrice = "جمع مبلغ";
        public const string Table = "میز";
        public const string Unit = "واحد";
        public const string UnitPrice = "فی";
        public const string Word = "به حروف";
    }
}
