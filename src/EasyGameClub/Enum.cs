/*
 * Defines the club program's delete-check results and its fixed label constants. Each *DeleteState
 * enum is a bit set: 0 (OK) means a record can be removed, and each nonzero bit names one reason
 * it cannot, so several reasons combine with | and are tested with &. Many members are second
 * names for an existing bit, and they compare equal because their numbers are equal. The structs
 * hold const values, which C# copies into calling code when that code is compiled, so a changed
 * constant reaches callers only once they are rebuilt.
 */
using System;

namespace EasyGameClub
{
    [Flags]
    public enum BankDeleteState
    {
        OK = 0,
        IDError = 1,
        PayError = 2,
        ReceiveError = 4,
        CostError = 8,
        TransferError = 16,
        IncomeError = 32,
        FactorError = 64,
        /// <summary>
        /// CanDelete and OK are both 0. On a [Flags] enum, HasFlag with a zero argument is true for
        /// every value, so a deletable state must be checked with == OK, not HasFlag.
        /// </summary>
        CanDelete = OK,
        /// <summary>
        /// Default is IDError (1), so a state that starts at Default reports an ID problem until
        /// that bit is cleared.
        /// </summary>
        Default = IDError,
        HasPay = PayError,
        HasRec = ReceiveError,
        HasCost = CostError,
        HasTrans = TransferError,
        HasIncome = IncomeError,
        HasFactor = FactorError,
        /// <summary>
        /// ChildExists is 2|4|8|16|32|64 = 126, which is every bit except IDError. A state of
        /// PayError|TransferError = 18 gives 18 &amp; 126 = 18, which is nonzero, so one test
        /// catches any child reason. IDError alone gives 1 &amp; 126 = 0 and is not caught.
        /// </summary>
        ChildExists = PayError | ReceiveError | CostError | TransferError | IncomeError | FactorError,
        /// <summary>
        /// The In* names are more aliases for the same six bits and do not follow the Error names:
        /// InReceive is FactorError (64), not ReceiveError (4).
        /// </summary>
        InBankPayment = PayError,
        InBankReceive = ReceiveError,
        InPayment = CostError,
        InTransfer = TransferError,
        InBanks = IncomeError,
        InReceive = FactorError
    }

    /// <summary>
    /// Holds only const strings, so an instance of the struct carries no data.
    /// </summary>
    public struct BloodTypes
    {
        public const string Unknown = "نامشخص";
        public const string On = "O-";
        public const string Op = "O+";
        public const string An = "A-";
        public const string Ap = "A+";
        public const string Bn = "B-";
        public const string Bp = "B+";
        public const string ABn = "AB-";
        public const string ABp = "AB+";
    }

    public struct ComputeTypes
    {
        public const string Time = "زمان";
        public const string Count = "تعداد";
    }

    [Flags]
    public enum CostTypeDeleteState
    {
        OK = 0,
        IDError = 1,
        CostError = 2,
        ChildCostTypeError = 4,
        None = OK,
        HasCost = CostError,
        ChildCostType = ChildCostTypeError
    }

    /// <summary>
    /// Pairs each int code with its display text. All is 0, the same as default(int), so an unset
    /// int reads as All.
    /// </summary>
    public struct DebtorCreditorState
    {
        public const int All = 0;
        public const string AllText = "تمام وضعیت ها";
        public const int Balance = 1;
        public const string BalanceText = "تسویه حساب ها";
        public const int Debtor = 2;
        public const string DebtorText = "بدهکاران";
        public const int Creditor = 3;
        public const string CreditorText = "بستانکاران";
    }

    public struct FactorTypes
    {
        public const string All = "همه";
        public const string Permanent = "دائمی";
        public const string Temporary = "موقت";
    }

    [Flags]
    public enum GameDeleteState
    {
        OK = 0,
        IDError = 1,
        FactorError = 2
    }

    [Flags]
    public enum GameTypeDeleteState
    {
        OK = 0,
        IDError = 1,
        GameError = 2
    }

    /// <summary>
    /// Has only OK and IDError, so an ID problem is the one reason it can report.
    /// </summary>
    [Flags]
    public enum GameTypePriceDeleteState
    {
        OK = 0,
        IDError = 1
    }

    [Flags]
    public enum IncomeTypeDeleteState
    {
        OK = 0,
        IDError = 1,
        IncomeError = 2
    }

    public struct MaritalTypes
    {
        public const string Unknown = "";
        public const string Single = "مجرد";
        public const string Married = "متاهل";
    }

    /// <summary>
    /// Values are distinct powers of two up to 1 << 24, so all the reasons fit together in one
    /// int; a new reason needs the next unused power, 1 << 25. The names below OK's group that
    /// share a number are other names of the same reason.
    /// </summary>
    [Flags]
    public enum PersonDeleteState
    {
        OK = 0,
        IDError = 1,
        PayError = 2,
        ReceiveError = 4,
        ServiceError = 8,
        WorkError = 16,
        FactorError = 32,
        QueueError = 64,
        HomeError = 128,
        ChargeError = 256,
        PersonClassError = 512,
        CoachPersonClassError = 1024,
        CoachClassError = 2048,
        ReminderError = 4096,
        SectionError = 8192,
        ScheduleError = 16384,
        /// <summary>
        /// From here the values use shift notation. 1 &lt;&lt; 15 is 32768, the next power after
        /// ScheduleError's 16384.
        /// </summary>
        IsMainFamilyMember = 1 << 15,
        HasFamily = 1 << 16,
        HasGroup = 1 << 17,
        HasReservedSeatInEvent = 1 << 18,
        HasReservedSeatInEventHistory = 1 << 19,
        HasReturn = 1 << 20,
        HasSessionSell = 1 << 21,
        HasPermission = 1 << 22,
        HasReservedSeatInMeetingLog = 1 << 23,
        HasMapDefects = 1 << 24,
        None = OK,
        /// <summary>
        /// HasSale shares FactorError's bit (32), so the two reasons cannot be told apart in a
        /// result.
        /// </summary>
        HasSale = FactorError
    }

    [Flags]
    public enum PersonGroupDeleteState
    {
        OK = 0,
        IDError = 1,
        PersonError = 2,
        /// <summary>
        /// NOT_ALLOWED and HAS_PERSON are aliases of bits 1 and 2.
        /// </summary>
        NOT_ALLOWED = IDError,
        HAS_PERSON = PersonError
    }

    public struct PersonTypes
    {
        public const string None = "";
        public const string All = "همه اشخاص";
        public const string Member = "عضو";
        public const string Coach = "مربی";
        public const string WithoutCoach = "بدون مربی";
        public const string Resident = "ساکن";
        public const string Owner = "مالک";
        public const string ResidentOwner = "ساکن و مالک";
        public const string ResidentOrOwner = "ساکن یا مالک";
        public const string Other = "اشخاص متفرقه";
    }

    /// <summary>
    /// Success is 0 like OK, and both Factor and HaveSale alias FactorError (2).
    /// </summary>
    [Flags]
    public enum ProductDeleteState
    {
        OK = 0,
        IDError = 1,
        FactorError = 2,
        StockError = 4,
        Success = OK,
        Factor = FactorError,
        HaveSale = FactorError,
        HaveStock = StockError
    }

    [Flags]
    public enum ReceiveDeleteState
    {
        OK = 0,
        IDError = 1,
        FactorError = 2,
        ServiceError = 4,
        PersonClassDetailError = 8,
        Factor = FactorError,
        Service = ServiceError,
        ClassInstalment = PersonClassDetailError
    }

    /// <summary>
    /// The codes are digit strings, not ints, so they are compared as text and each code sits
    /// beside its display text.
    /// </summary>
    public struct ReminderTypes
    {
        public const string Birthday = "1";
        public const string BirthdayText = "سالروز تولد";
        public const string Validate = "2";
        public const string ValidateText = "اتمام اعتبار عضویت";
        public const string Discharge = "2";
        public const string DischargeText = "سررسید تاریخ تخلیه";
        public const string Membership = "3";
        public const string MembershipText = "اتمام اعتبار حق عضویت";
        public const string Insurance = "4";
        public const string InsuranceText = "اتمام اعتبار بیمه";
        public const string Class = "5";
        public const string ClassText = "اتمام اعتبار کلاس ";
        public const string Other = "9";
        public const string OtherText = "اتمام اعتبار ";
    }

    [Flags]
    public enum ReserveDeleteState
    {
        OK = 0,
    }

    [Flags]
    public enum ServiceDeleteState
    {
        OK = 0,
        IDError = 1,
        FactorError = 2,
        ReportError = 4,
        /// <summary>
        /// Disable is 0, the same as OK, and both UsedInFactor and StockUse alias FactorError (2).
        /// </summary>
        Disable = OK,
        UsedInFactor = FactorError,
        StockUse = FactorError,
        RptUse = ReportError
    }

    public struct SexTypes
    {
        public const string Unknown = "";
        public const string Male = "مرد";
        public const string Female = "زن";
        public const string Mixed = "مختلط";
    }

    [Flags]
    public enum UnitDeleteState
    {
        OK = 0,
        IDError = 1,
        ProductError = 2,
        Unknown = IDError,
        HasProduct = ProductError
    }

    public struct UseTypes
    {
        public const string Private = "اختصاصی";
        public const string Public = "عمومی";
    }
}

namespace EasyGameClub.Management
{
    /// <summary>
    /// GameAdd through ReserveChange get the implicit values 0 to 7 in the order they are declared,
    /// so inserting a member renumbers every member after it.
    /// </summary>
    public enum ActionType
    {
        GameAdd,
        GameEnd,
        GameEdit,
        GameDelete,
        FactorAdd,
        FactorEdit,
        FactorDelete,
        ReserveChange,
        // A session started from a bill is the tile's GameAdd under another name.
        GameStart = GameAdd
    }
}
