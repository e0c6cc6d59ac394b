namespace ValdaLor.Classes
{
    /// <summary>
    /// Helpers for a form's controls. FinancialPrintForm imports them with "using static"; the one
    /// it calls, SetFormFont, binds to LocalForm's own, so this class holds nothing more.
    /// </summary>
    public static class ControlTools
    {
    }
}
