namespace ValdaLor.Classes
{
    /// <summary>
    /// Names and codes shared by the editions of the software.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Appended to the name of a soft-deleted row, followed by its id, so the name is free again.
        /// </summary>
        public const string DeletedStr = "_Deleted_";

        /// <summary>
        /// Put after every value of a joined list of values.
        /// </summary>
        public const string Separator = ",";

        public static class TableNames
        {
            public const string Factor = "Factor";
            public const string FactorDayan = "FactorDayan";
            public const string FactorDayanTemp = "FactorDayanTemp";
            public const string FactorInfo = "FactorInfo";
            public const string FactorInfoTemp = "FactorInfoTemp";
            public const string FactorNosheh = "FactorNosheh";
            public const string FactorNoshehTemp = "FactorNoshehTemp";
            public const string Numbers = "Numbers";
            public const string Person = "Persons";
            public const string Receive = "tb_Receive";
            public const string ReceiveTemp = "ReceiveTemp";
        }

        /// <summary>
        /// The value is the ID of the invoice-number pattern in Spec.FactorPatternsList.
        /// </summary>
        public enum FactorPatterns
        {
            Sell = 1,
            Buy = 12
        }

        public enum TransTypes
        {
            BankTransfer = 1
        }

        public enum SoftwareGroups
        {
            Game,
            Club,
            Charge,
            Exchange,
            Salary
        }

        public enum Softwares
        {
            GameClub,
            Academy,
            Fitness,
            Club,
            Apartment,
            Building,
            Charge,
            ChargeNet,
            ChargePlus,
            Coin,
            Factor,
            Accounting,
            AccountingPlus,
            AS,
            Inventory,
            Guard,
            Queue,
            Shift,
            Taxpayer
        }
    }

    public static class FactorPatternsText
    {
        /// <summary>
        /// The text the invoice's Type column holds for a pattern: FactorAddForm writes a finished
        /// sale as "فاکتور فروش" (an unfinished one stays "سفارش فروش", an order).
        /// </summary>
        public static string Text(this Constants.FactorPatterns pattern)
        {
            return pattern == Constants.FactorPatterns.Buy ? "فاکتور خرید" : "فاکتور فروش";
        }
    }
}
