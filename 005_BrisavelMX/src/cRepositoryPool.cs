/*
 * An internal class in the global namespace holding one static Hashtable that starts out null.
 */
using System.Collections;

internal class cRepositoryPool
{
	internal static Hashtable mPool;
}
