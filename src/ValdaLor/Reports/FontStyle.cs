namespace ValdaLor.Reports
{
	/// <summary>Style of a report cell or printed line.</summary>
	public enum FontStyle
	{
		Regular,
		Bold,
		Italic,
		Underline,
		Strikeout,
		Title
	}
}
