namespace EasyGameClub
{
    /// <summary>
    /// Words of the interface shared by lists and the Excel import.
    /// </summary>
    public static class InterfaceText
    {
        public const string RegistrationTime = "زمان ثبت";
        public const string ID = "کد";
        public const string Name = "نام";
        public const string Price = "قیمت";
        public const string Desc = "توضیحات";
        public const string MyComputer1 = "کامپیوتر 1";
        public const string Price500 = "500";
        public const string InvalidData = "اطلاعات نامعتبر";
    }
}
