namespace Brisavel.MX.Web
{
	/// <summary>
	/// Headline styles; Default leaves the headline style unset.
	/// </summary>
	public enum tWebFontHeadline
	{
		Default,
		Standard1,
		Standard2,
		Standard3
	}
}
