namespace Brisavel.MX.Web
{
	/// <summary>
	/// Float placement; Default leaves it unset while None is an explicit choice.
	/// </summary>
	public enum tWebFloat
	{
		Default,
		None,
		Left,
		Right,
		// Names that the pages use: a centred or two-sided frame does not float.
		Center = None,
		LR = None,
		_Left = Left
	}
}
