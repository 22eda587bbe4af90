/*
 * An exception carrying the rejected index and embedding it in its message, for example "Invalid
 * index (Value=5) !".
 */
using System;
using Brisavel.MX.Core;

namespace Brisavel.MX
{
	public class eInvalidIndex : cException
	{
		public readonly int Index;

		public eInvalidIndex(int Index) : base("Invalid index (Value=" + Index + ") !")
		{
			this.Index = Index;
		}
	}
}
