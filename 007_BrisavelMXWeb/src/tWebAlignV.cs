/*
 * Vertical alignment options; Text is an alias that shares Top's value.
 */
namespace Brisavel.MX.Web
{
	public enum tWebAlignV
	{
		Default,
		Top,
		Middle,
		Bottom,
		Text = Top
	}
}
