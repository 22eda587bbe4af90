/*
 * Parses a date-time string against a fixed-width pattern in which yyyy, dd, MM, HH, mm and ss
 * mark digit runs, and any other character must match the value at the same position. Components
 * missing from the pattern default to year 1, month 1, day 1, 00:00:00.
 */
using System;

namespace Brisavel.MX.Converters {
public class cConvertDateTime {
  public static DateTime Decode(string Value, string Format) {
    int Year = 1, Month = 1, Day = 1, Hour = 0, Minute = 0, Second = 0;

    int i,n;

    n=Format.Length;
    for(i=0; i<n; ) {
      string Pattern;
      string Text;
      bool HasBeenConverted=false;

      try {
        // The four-character token is tried before the two-character ones. With format "HH:mm" and
        // value "13:45", Hour gets 13, ':' matches itself and Minute gets 45.
        if(i+3 < n) {
          Pattern=Format.Substring(i,4);
          Text=Value.Substring(i,4);
          switch(Pattern) {
            case "yyyy": Year=Convert.ToInt32(Text); HasBeenConverted=true; break;
          }
          if(HasBeenConverted) {
            i += 4;
            continue;
          }
        }
        if(i+1 < n) {
          Pattern=Format.Substring(i,2);
          Text=Value.Substring(i,2);
          switch(Pattern) {
            case "dd": Day=Convert.ToInt32(Text); HasBeenConverted=true; break;
            case "MM": Month=Convert.ToInt32(Text); HasBeenConverted=true; break;
            case "HH": Hour=Convert.ToInt32(Text); HasBeenConverted=true; break;
            case "mm": Minute=Convert.ToInt32(Text); HasBeenConverted=true; break;
            case "ss": Second=Convert.ToInt32(Text); HasBeenConverted=true; break;
          }
          if(HasBeenConverted) {
            i += 2;
            continue;
          }
        }
      } catch(Exception Error) {
        // Substring and number-parsing failures, such as a short value or non-digits, are rethrown
        // carrying both strings.
        throw new Exception("Invalid date time (Value='"+ Value +"', Format='"+ Format +"', Error='"+ Error.Message +"') !");
      }
      if(Format[i] == Value[i]) i++;
      else {
        throw new Exception("Invalid date time (Value='"+  Value +"', Format='"+  Format +"') !");
      }
    }
    return new DateTime(Year,Month,Day,Hour,Minute,Second);
  }
}
}
