/*
 * A static logging front end that forwards errors, info, warnings, trapped exceptions and watched
 * values to one provider. The provider is created once, in the static constructor, from the type
 * name in cManifest.LogProvider. If creation fails, the exception is swallowed, the provider stays
 * null, and every logging call returns without effect. Both GetTrace overloads return an empty
 * array on every path.
 */
using System;
using System.Reflection;
using Brisavel.MX.Core;

namespace Brisavel.MX
{
	public class cLog
	{
		private static cLogProvider mProvider;

		static cLog()
		{
			try
			{
				// A null assembly name searches the executing assembly, true makes the type-name
				// match ignore case, and Unwrap turns the returned handle into the object.
				mProvider = (cLogProvider)Activator.CreateInstance(null, cManifest.LogProvider, true, BindingFlags.Default, null, null, null, null).Unwrap();
			}
			catch
			{
			}
		}

		public static void Error(string Message)
		{
			if(mProvider == null)
				return;

			mProvider.Error(Message, GetTrace());
		}

		public static void Info(string Message)
		{
			if(mProvider == null)
				return;

			mProvider.Info(Message, GetTrace());
		}

		public static void Trap(Exception Exception)
		{
			if(mProvider == null)
				return;

			mProvider.Trap(Exception, GetTrace(Exception));
		}

		public static void Warn(string Message)
		{
			if(mProvider == null)
				return;

			mProvider.Warn(Message, GetTrace());
		}

		/// <summary>
		/// Null is sent as System.Object with text (null), and bool as true or false. DateTime uses
		/// a fixed pattern with no zone conversion. Anything else sends its runtime type name and
		/// its ToString in double quotes, so 5 gives Int32 and "5".
		/// </summary>
		public static void Watch(string Name, object Value)
		{
			if(mProvider == null)
				return;

			if(Value == null)
				mProvider.Watch(Name, "System.Object", "(null)", GetTrace());
			else if(Value is bool)
				mProvider.Watch(Name, "System.Boolean", ((bool)Value) == true ? "true" : "false", GetTrace());
			else if(Value is DateTime)
				mProvider.Watch(Name, "System.DateTime", ((DateTime)Value).ToString("yyyy-MM-dd HH:mm:ss"), GetTrace());
			else
				mProvider.Watch(Name, Value.GetType().Name, '"' + Value.ToString() + '"', GetTrace());
		}

		private static string[] GetTrace()
		{
			if(cManifest.DebugTrace == false)
				return new string[0];

			return new string[0];
		}

		private static string[] GetTrace(Exception Exception)
		{
			if(cManifest.DebugTrace == false)
				return new string[0];

			return new string[0];
		}
	}
}
