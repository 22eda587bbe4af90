/*
 * An exception with the fixed message "Not implemented." and no further fields.
 */
using Brisavel.MX.Core;

namespace Brisavel.MX
{
	public class eNotImplemented : cException
	{
		public eNotImplemented() : base("Not implemented.")
		{
		}
	}
}
