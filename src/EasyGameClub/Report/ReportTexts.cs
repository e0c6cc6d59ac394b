/*
 * Two static classes of string constants: Lang holds the invoice report's names, column captions
 * and title parts, and Settings holds the person ledger's filter captions, balance states and
 * register choices. Callers use them by name, so renaming a constant breaks its callers, while
 * changing its text only changes what is shown.
 */
namespace EasyGameClub.Classes
{
    /// <summary>Texts of the invoice report (FactorReportForm): report names, column captions, title parts.</summary>
    public static class Lang
    {
        public const string نمایش_فاکتور = "نمایش فاکتور";
        public const string فاکتور = "فاکتور";
        public const string فاکتور_بازی = "فاکتور بازی";
        public const string فاکتور_فروش = "فاکتور فروش";
        public const string فاکتور_خدمات = "فاکتور خدمات";
        public const string گزارش = "گزارش";
        public const string گزارش_فروش = "گزارش فروش";
        public const string گزارش_فروش_خدمات = "گزارش فروش خدمات";
        public const string زمان = "زمان";
        public const string مدت = "مدت";
        public const string جمع_کل = "جمع کل";
        /// <summary>
        /// These title parts carry their own leading and trailing spaces, so a caller can
        /// concatenate them between values without adding separators.
        /// </summary>
        public const string شخص = " شخص: ";
        public const string بازی = " بازی: ";
        public const string محصول = " محصول: ";
        public const string خدمات = " خدمات: ";
        public const string از = " از ";
        public const string تا = " تا ";
    }

    /// <summary>Texts of the person ledger (DaftarMoeenReportForm): filter captions, balance states, register choices.</summary>
    public static class Settings
    {
        public const string ReceiveBond = "سند دریافت";
        public const string PaymentMoeen = "معین پرداخت";
        public const string PersonGroup = "گروه اشخاص";
        public const string Person = "شخص";
        public const string Filter = "فیلتر";
        /// <summary>
        /// Unlike Lang's From and To, these parts have no surrounding spaces.
        /// </summary>
        public const string From = "از";
        public const string To = "تا";
        public const string Sum = "جمع";
        public const string PrecedingCredit = "مانده از قبل";
        public const string Creditor = "بستانکار";
        public const string Debtor = "بدهکار";
        public const string Equal = "بی حساب";
        public const string EndLine = "تسویه";
    }
}
