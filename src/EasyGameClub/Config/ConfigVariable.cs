namespace EasyGameClub.Config
{
    /// <summary>The receipts' registration state: a copy is registered once the user is converted from the trial.</summary>
    internal class ConfigVariable
    {
        public static readonly ConfigVariable Instance = new ConfigVariable();

        public bool IsRegistered
        {
            get { return ValdaLor.Classes.User.CurrentUser.CBTConverted; }
        }
    }
}
