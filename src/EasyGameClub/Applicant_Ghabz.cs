namespace EasyGameClub
{
    /// <summary>
    /// The state of an account in the ledger.
    /// </summary>
    public static class Applicant_Ghabz
    {
        public enum El_CreditorDebtor
        {
            Balance,
            Debtor,
            Creditor
        }
    }
}
