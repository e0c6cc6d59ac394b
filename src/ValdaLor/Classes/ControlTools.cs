namespace ValdaLor.Classes
{
    /// <summary>Imported by FinancialPrintForm with using static.</summary>
    public static class ControlTools
    {
    }
}
