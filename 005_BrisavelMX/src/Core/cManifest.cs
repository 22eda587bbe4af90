/*
 * Holds process-wide settings as static fields and fills them from arguments of the form
 * -Key:value. Arguments not starting with '-' and unknown keys are ignored, and a later repeat of
 * a key overrides an earlier one. ApplicationName and MachineName are not set by Initialize.
 */
using System;

namespace Brisavel.MX.Core {
public class cManifest {
  private const string APPLICATIONPROVIDER="-ApplicationProvider:";
  private const string DEBUGTRACE="-DebugTrace:";
  private const string DEVELOPMENTENVIRONMENT="-DevelopmentEnvironment:";
  private const string LOGPROVIDER="-LogProvider:";
  private const string REPOSITORYPROVIDER="-RepositoryProvider:";
  private const string SECURITYPROVIDER="-SecurityProvider:";

  public static string ApplicationName;
  public static bool DebugTrace;
  public static bool DevelopmentEnvironment;
  public static string MachineName;
  public static string ApplicationProvider;
  public static string LogProvider;
  public static string RepositoryProvider;
  public static string SecurityProvider;

  /// <summary>
  /// DebugTrace is on until an argument turns it off.
  /// </summary>
  static cManifest() {
    DebugTrace=true;
  }

  public static void Initialize(string[] Arguments) {
    string Arg;

    for(int i=0; i<Arguments.Length; i++) {
      Arg=Arguments[i];
      if(Arg.Length > 0 && Arg[0]=='-') {
        // Only the exact lowercase text "true" enables a flag; "-DebugTrace:True" or
        // "-DebugTrace:1" turns DebugTrace off.
        if(Arg.StartsWith(DEBUGTRACE, StringComparison.Ordinal)) DebugTrace=(Arg.Substring(DEBUGTRACE.Length) == "true");
        if(Arg.StartsWith(DEVELOPMENTENVIRONMENT, StringComparison.Ordinal)) DevelopmentEnvironment=(Arg.Substring(DEVELOPMENTENVIRONMENT.Length) == "true");
        // Provider settings keep the raw text after the colon, which may be empty.
        if(Arg.StartsWith(APPLICATIONPROVIDER, StringComparison.Ordinal)) ApplicationProvider=Arg.Substring(APPLICATIONPROVIDER.Length);
        if(Arg.StartsWith(LOGPROVIDER, StringComparison.Ordinal)) LogProvider=Arg.Substring(LOGPROVIDER.Length);
        if(Arg.StartsWith(REPOSITORYPROVIDER, StringComparison.Ordinal)) RepositoryProvider=Arg.Substring(REPOSITORYPROVIDER.Length);
        if(Arg.StartsWith(SECURITYPROVIDER, StringComparison.Ordinal)) SecurityProvider=Arg.Substring(SECURITYPROVIDER.Length);
      }
    }
  }
}
}
