/*
 * Overflow handling options, with Default as the zero value.
 */
namespace Brisavel.MX.Web
{
	public enum tWebOverflow
	{
		Default,
		Auto,
		Hidden,
		Scroll,
		Visible
	}
}
