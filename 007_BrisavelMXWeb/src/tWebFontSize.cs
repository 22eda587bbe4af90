/*
 * Font size options; L aliases Big, while Smaller and Tiny alias Small.
 */
namespace Brisavel.MX.Web
{
	public enum tWebFontSize
	{
		Default,
		Big,
		Small,
		Sub,
		Sup,
		L = Big,
		Smaller = Small,
		Tiny = Small
	}
}
