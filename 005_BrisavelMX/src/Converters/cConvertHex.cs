/*
 * Appends a value as lowercase hexadecimal, left-padded with '0' to at least Digits characters but
 * never truncated, so Encode(255, 4) gives "00ff".
 */
using System;
using System.Text;

namespace Brisavel.MX.Converters {
public class cConvertHex {
  public static string Encode(long Value, int Digits) {
    StringBuilder Result=new StringBuilder(32);

    Encode(Result, Value, Digits);
    return Result.ToString();
  }

  public static void Encode(StringBuilder Result, long Value, int Digits) {
    string Temp;
    int i;

    Temp=Convert.ToString(Value, 16);
    i=Digits-Temp.Length;
    while(i-- > 0) Result.Append('0');
    Result.Append(Temp);
  }
}
}
