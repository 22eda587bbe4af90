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
		Standard3,
		// Names that the pages use for the three headline levels.
		h1 = Standard1,
		_1 = Standard1,
		Header1 = Standard1,
		H2 = Standard2,
		H3 = Standard3,
		H4 = Standard3
	}
}
