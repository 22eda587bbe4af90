/*
 * Declares the callback signature for reporting a message with a progress number.
 */
using System;

namespace Brisavel.MX
{
	public delegate void dOnProgress(string Message, int Progress);
}
