/*
 * A public class with only an empty constructor and no state or behaviour.
 */
namespace Brisavel.MX
{
	public class cRepository
	{
		public cRepository()
		{
		}
	}
}
