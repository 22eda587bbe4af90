/*
 * Indent change options: none, increase or decrease.
 */
namespace Brisavel.MX.Web
{
	public enum tWebIndent
	{
		None,
		Increase,
		Decrease
	}
}
