/*
 * Layout direction options, with Default as the zero value.
 */
namespace Brisavel.MX.Web
{
	public enum tWebDirection
	{
		Default,
		Horizontal,
		Vertical
	}
}
