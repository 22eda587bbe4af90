/*
 * A class with only an empty constructor, declared without a base class.
 */
namespace Brisavel.MX
{
	public class eInvalidType
	{
		public eInvalidType()
		{
		}
	}
}
