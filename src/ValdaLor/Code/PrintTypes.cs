namespace ValdaLor.Code
{
    /// <summary>
    /// The page or printer a document is laid out for.
    /// </summary>
    public enum PrintTypes
    {
        A4,
        A5,
        Half,
        Normal,
        Roll,
        Thermal
    }
}
