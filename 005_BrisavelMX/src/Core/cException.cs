/*
 * An exception that hands itself to cLog.Trap as soon as it is constructed.
 */
namespace Brisavel.MX.Core {
public class cException : System.Exception {
  public cException(string Message) : base(Message) {
    cLog.Trap(this);
  }
}
}
