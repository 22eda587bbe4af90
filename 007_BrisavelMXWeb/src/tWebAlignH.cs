/*
 * Horizontal alignment options, with Default as the zero value.
 */
namespace Brisavel.MX.Web
{
	public enum tWebAlignH
	{
		Default,
		Left,
		Center,
		Right
	}
}
