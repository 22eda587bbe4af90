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
		Right
	}
}
