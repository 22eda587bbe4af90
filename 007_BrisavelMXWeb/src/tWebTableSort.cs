/*
 * Table sort orders; Default and None are distinct values.
 */
namespace Brisavel.MX.Web
{
	public enum tWebTableSort
	{
		Default,
		None,
		Ascending,
		Descending
	}
}
