/*
 * Font position options; Default is the only member.
 */
namespace Brisavel.MX.Web
{
	public enum tWebFontPosition
	{
		Default
	}
}
