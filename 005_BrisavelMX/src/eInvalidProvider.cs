/*
 * An exception carrying a provider name and error text, both quoted in its message as Name='...'
 * and Error='...'.
 */
using Brisavel.MX.Core;

namespace Brisavel.MX
{
	public class eInvalidProvider : cException
	{
		public readonly string Error;
		public readonly string Name;

		public eInvalidProvider(string Name, string Error) : base("Invalid provider (Name='" + Name + "', Error='" + Error + "') !")
		{
			this.Error = Error;
			this.Name = Name;
		}
	}
}
