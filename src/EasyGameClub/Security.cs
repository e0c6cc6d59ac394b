using ValdaLor.Classes;

namespace EasyGameClub
{
    /// <summary>
    /// Texts that go with the copies of the database the program makes by itself.
    /// </summary>
    public static class Security
    {
        /// <summary>
        /// The description of an automatic copy: who was signed in when it was made.
        /// </summary>
        public static string Description()
        {
            return "پشتیبان خودکار" + (User.CurrentUser == null ? "" : " - " + User.CurrentUser.ID);
        }
    }
}
