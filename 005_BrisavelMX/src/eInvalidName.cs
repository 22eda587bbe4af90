/*
 * An exception carrying the rejected name and embedding that name in its message text.
 */
using Brisavel.MX.Core;

namespace Brisavel.MX
{
	public class eInvalidName : cException
	{
		public readonly string Name;

		public eInvalidName(string Name) : base("Invalid name (Value=" + Name + ") !")
		{
			this.Name = Name;
		}
	}
}
