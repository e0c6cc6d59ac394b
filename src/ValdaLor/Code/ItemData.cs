namespace ValdaLor.Code
{
    /// <summary>
    /// The kind of a receipt cell: plain text, or the first (ItemData1) or a later (Factor1) row
    /// of the signature boxes.
    /// </summary>
    public enum ItemTypes
    {
        ItemData,
        ItemData1,
        Factor1
    }

    /// <summary>
    /// One cell of a receipt line (PcPosLib): its text, kind, width and height, and a colour with
    /// the index of its font in the head's fonts (an empty colour writes the text plain).
    /// </summary>
    public class ItemData
    {
        public ItemTypes Type;
        public string Text = "";
        public int Width;
        public int Height;
        public string Color = "";
        public int FontID;
    }
}
