namespace EasyGameClub
{
    /// <summary>
    /// The kinds of bill, as kept in the Type column of the invoice table.
    /// </summary>
    public static class FactorType
    {
        public const string Bill = "Bill";
        public const string Factor = "Factor";
        public const string Game = "Game";
        public const string Payment = "Payment";
        public const string Product = "Product";
        public const string Service = "Service";
        public const string Time = "Time";
    }
}
