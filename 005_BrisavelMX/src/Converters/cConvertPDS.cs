/*
 * Packs a list of strings into one '^'-prefixed, '|'-separated string and unpacks it again,
 * escaping '^' as "^e" and '|' as "^p" inside fields. Dictionaries travel as alternating key and
 * value fields.
 */
using System;
using System.Collections;
using System.Text;

namespace Brisavel.MX.Converters {
public class cConvertPDS {
  public static string[] Decode(string Value) {
    string[] Fields;
    int i;

    if(Value.Length == 0) return new string[0];
    // Drops the leading '^' marker, so "^" alone decodes to one empty field.
    Value=Value.Substring(1);
    Fields=Value.Split('|');
    for(i=0; i<Fields.Length; i++) Fields[i]=Fields[i].Replace("^p","|").Replace("^e","^");
    return Fields;
  }

  public static Hashtable DecodeHashtable(string Value) {
    Hashtable Result;
    string[] Fields;
    int i;

    Fields=Decode(Value);
    Result=new Hashtable();
    // Expects keys and values to alternate; a repeated key makes Hashtable.Add throw.
    for(i=0; i<Fields.Length; i+=2) Result.Add(Fields[i], Fields[i+1]);
    return Result;
  }

  public static string Encode(params string[] Values) {
    StringBuilder Result;
    int i;

    if(Values.Length == 0) return "";
    Result=new StringBuilder(256);
    Result.Append('^');
    // '^' is escaped before '|' so the '^' introduced by "^p" is not escaped again. Encode("a|b",
    // "c") gives "^a^pb|c".
    Result.Append(Values[0].Replace("^","^e").Replace("|","^p"));
    for(i=1; i<Values.Length; i++) {
      Result.Append('|');
      Result.Append(Values[i].Replace("^","^e").Replace("|","^p"));
    }
    return Result.ToString();
  }

  public static string EncodeDictionary(IDictionary Value) {
    IDictionaryEnumerator dictionaryEnumerator;
    string[] Values;
    int i;

    if(Value.Count == 0) return "";
    Values=new string[Value.Count*2];
    dictionaryEnumerator=Value.GetEnumerator();
    i=0;
    while(dictionaryEnumerator.MoveNext()) {
      Values[i++]=dictionaryEnumerator.Key.ToString();
      Values[i++]=dictionaryEnumerator.Value.ToString();
    }
    return Encode(Values);
  }
}
}
