using System;

namespace ValdaLor.Code
{
    /// <summary>
    /// The number and date texts of the printed documents.
    /// </summary>
    public static class Converters
    {
        /// <summary>
        /// The amount in Persian words.
        /// </summary>
        public static string NumberToWords(double number)
        {
            return Persian.NumToString(number);
        }

        /// <summary>
        /// The date in the Persian calendar.
        /// </summary>
        public static string ToShamsi(DateTime date)
        {
            return Utils.MiladiToShamsi(date);
        }
    }
}
