/*
 * The three button kinds: plain button, reset or submit.
 */
namespace Brisavel.MX.Web
{
	public enum tWebButtonType
	{
		Button,
		Reset,
		Submit
	}
}
