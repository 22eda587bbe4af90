/*
 * Abstract contract for a log back end: messages by severity, trapped exceptions and watched named
 * values, each passed with a trace array.
 */
using System;

namespace Brisavel.MX.Core {
public abstract class cLogProvider {
  public abstract void Error(string Message, string[] Trace);
  public abstract void Info(string Message, string[] Trace);
  public abstract void Trap(Exception Exception, string[] Trace);
  public abstract void Warn(string Message, string[] Trace);
  public abstract void Watch(string Name, string Type, string Value, string[] Trace);
}
}
