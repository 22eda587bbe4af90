/*
 * Turns values into web-safe text: colors into names or #rrggbb, strings into percent-escaped or
 * HTML-escaped form, and Xtf markup into HTML. Xtf input is plain text with bracketed tags such as
 * [B] or [A url=...]. EncodeXtf scans the text, escapes the runs between tags, and hands each tag
 * to EncodeXtfTag. EncodeXtfTag reads from the shared position mIndex up to the closing bracket
 * and returns an HTML fragment. Tag names map to operation numbers through a table built on first
 * use, and unknown or rejected tags come out as a visible error span rather than raw markup.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Text;

namespace Brisavel.MX.Converters {
/// <summary>
/// The Xtf converter keeps its parse state in per-thread static fields, so concurrent calls on
/// different threads keep their own input and position.
/// </summary>
public class cConvertWeb {
  /// <summary>
  /// Holds the values for [$name] substitution tags and is replaced on every EncodeXtf call; null
  /// turns substitution off.
  /// </summary>
  [ThreadStatic] private static IDictionary mArguments;
  /// <summary>
  /// Set by [N] and cleared by [/N]; while it is set, text between tags is copied without HTML
  /// escaping.
  /// </summary>
  [ThreadStatic] private static bool mEncodingNative;
  /// <summary>
  /// Current position in mValue. EncodeXtfTag advances it to the tag's closing ']', and the
  /// EncodeXtf loop then steps past that bracket.
  /// </summary>
  [ThreadStatic] private static int mIndex;
  [ThreadStatic] private static string mValue;
  /// <summary>
  /// Maps upper-case tag names to the case numbers used in EncodeXtfTag; unlike the fields above,
  /// it is not per-thread.
  /// </summary>
  private static Hashtable mDecodeXtfTagOperations;

  public static string EncodeColor(System.Drawing.Color Value) {
    StringBuilder Result;

	// Known colors whose names are under eight characters are emitted by name. Anything else
	// becomes lowercase #rrggbb with alpha dropped, so R=10, G=200, B=255 gives "#0ac8ff".
	if (Value.IsKnownColor && (Value.Name.Length < 8)) {
	  return Value.Name;
	} else {
		Result=new StringBuilder(8);
		Result.Append('#');
		if(Value.R < 16) Result.Append('0');
		Result.Append(Convert.ToString(Value.R,16));
		if(Value.G < 16) Result.Append('0');
		Result.Append(Convert.ToString(Value.G,16));
		if(Value.B < 16) Result.Append('0');
		Result.Append(Convert.ToString(Value.B,16));
		return Result.ToString();
	}
  }

  /// <summary>
  /// Percent-escapes everything except ASCII letters, digits and _*@-+./, using lowercase hex.
  /// Characters below 256 become %xx and others %uxxxx, so a space gives "%20" and '€' (U+20AC)
  /// gives "%u20ac".
  /// </summary>
  public static string EncodeEsc(string Value) {
    StringBuilder Result;
    char Char;

    Result=new StringBuilder(Value.Length*2);
    for(int i=0; i<Value.Length; i++) {
      Char=Value[i];
      switch(Char) {
        case '_':
        case '*':
        case '@':
        case '-':
        case '+':
        case '.':
        case '/': Result.Append(Char); continue;
      }
      if((Char >= 'a' && Char <= 'z') ||
         (Char >= 'A' && Char <= 'Z') ||
         (Char >= '0' && Char <= '9')) {
        Result.Append(Char);
        continue;
      }
      if(Char < 256) {
        Result.Append('%');
        cConvertHex.Encode(Result, (ushort)Char, 2);
      } else {
        Result.Append("%u");
        cConvertHex.Encode(Result, (ushort)Char, 4);
      }
    }
    return Result.ToString();
  }

  public static string EncodeText(string Value) {
    return EncodeText(Value, true);
  }

  public static string EncodeText(string Value, bool LineBreaks) {
    StringBuilder Result;
    string Temp;
    ushort w;

    Result=new StringBuilder(Value);
    // '&' is replaced first so the ampersands of the entities added below are not escaped a second
    // time.
    Result.Replace("&","&amp;");
    Result.Replace("\"","&quot;");
    Result.Replace("<","&lt;");
    Result.Replace(">","&gt;");
    Result.Replace("\t"," ");
    // Runs after '<' and '>' are escaped, so the inserted <BR/> tags survive. Pass false where the
    // result goes into an attribute value.
    if(LineBreaks) Result.Replace("\n","<BR/>");
    Temp=Result.ToString();
    Result.Length=0;
    for(int i=0; i<Temp.Length; i++) {
      w=Temp[i];
      // Every non-ASCII UTF-16 unit becomes a decimal character reference, e.g. 'é' (233) becomes
      // "&#233;"; surrogate pairs are emitted as two separate references.
      if(w > 127) {
        Result.Append("&#");
        Result.Append(w);
        Result.Append(';');
      } else Result.Append((char)w);
    }
    return Result.ToString();
  }

  /// <summary>
  /// Leaves URI delimiters such as ?, &amp;, = and : intact so a complete address keeps its
  /// structure; other characters below 256 become %xx.
  /// </summary>
  public static string EncodeUri(string Value) {
    StringBuilder Result;
    char Char;

    Result=new StringBuilder(Value.Length*2);
    for(int i=0; i<Value.Length; i++) {
      Char=Value[i];
      switch(Char) {
        case '_':
        case '-':
        case '.':
        case '!':
        case '~':
        case '*':
        case'\'':
        case '(':
        case ')':
        case ',':
        case '/':
        case '?':
        case ':':
        case '@':
        case '&':
        case '=':
        case '+':
        case '$': Result.Append(Char); continue;
      }
      if((Char >= 'a' && Char <= 'z') ||
         (Char >= 'A' && Char <= 'Z') ||
         (Char >= '0' && Char <= '9')) {
        Result.Append(Char);
        continue;
      }
      if((ushort)Char < 256) {
        Result.Append('%');
        cConvertHex.Encode(Result, (ushort)Char, 2);
      }
    }
    return Result.ToString();
  }

  /// <summary>
  /// Works like EncodeUri except that ?, &amp;, = and + are also escaped, so the result can sit
  /// inside one query value: "a&amp;b" gives "a%26b".
  /// </summary>
  public static string EncodeUriValue(string Value) {
    StringBuilder Result;
    char Char;

    Result=new StringBuilder(Value.Length*2);
    for(int i=0; i<Value.Length; i++) {
      Char=Value[i];
      switch(Char) {
        case '_':
        case '-':
        case '.':
        case '!':
        case '~':
        case '*':
        case'\'':
        case '(':
        case ')':
        case ',':
        case '/':
        case ':':
        case '@':
        case '$': Result.Append(Char); continue;
      }
      if((Char >= 'a' && Char <= 'z') ||
         (Char >= 'A' && Char <= 'Z') ||
         (Char >= '0' && Char <= '9')) {
        Result.Append(Char);
        continue;
      }
      if((ushort)Char < 256) {
        Result.Append('%');
        cConvertHex.Encode(Result, (ushort)Char, 2);
      }
    }
    return Result.ToString();
  }

  /// <summary>
  /// All four overloads share the per-thread parse state and end in the StringBuilder overload that
  /// takes Arguments.
  /// </summary>
  public static string EncodeXtf(string Value) {
    StringBuilder Result;

    Result=new StringBuilder(Value.Length*2);
    EncodeXtf(Value, Result, null);
    return Result.ToString();
  }

  public static string EncodeXtf(string Value, IDictionary Arguments) {
    StringBuilder Result;

    Result=new StringBuilder(Value.Length*2);
    EncodeXtf(Value, Result, Arguments);
    return Result.ToString();
  }

  public static void EncodeXtf(string Value, StringBuilder Result) {
    EncodeXtf(Value, Result, null);
  }

  public static void EncodeXtf(string Value, StringBuilder Result, IDictionary Arguments) {
    StringBuilder Buffer;
    char Char;
    bool TagFound;

    // Resets all per-thread state, so every call starts outside native mode and at position 0.
    mArguments=Arguments;
    mEncodingNative=false;
    mIndex=0;
    mValue=Value;
    Buffer=new StringBuilder(256);
    TagFound=false;
    while(mIndex < Value.Length) {
      Char=Value[mIndex];
      // A '[' only sets TagFound, and the next character decides what happens. A second '[' yields
      // a literal '[' ("a[[b" gives "a[b"); anything else flushes the pending text and parses a
      // tag starting at that character.
      if(TagFound) {
        if(Char == '[') Buffer.Append('[');
        else {
          Result.Append(mEncodingNative ? Buffer.ToString() : EncodeText(Buffer.ToString()));
          Buffer.Length=0;
          // EncodeXtfTag leaves mIndex on the closing ']', which the increment below then skips,
          // so "x[B]y[/B]" gives "x<B>y</B>".
          Result.Append(EncodeXtfTag());
        }
        TagFound=false;
      } else if(Char == '[') TagFound=true;
      else Buffer.Append(Char);
      mIndex++;
    }
    Result.Append(EncodeText(Buffer.ToString()));
  }

  private static string EncodeXtfTag() {
    // Builds the tag table lazily on the first call; its numbers are the case labels in the switch
    // below.
    if(mDecodeXtfTagOperations == null) {
      Hashtable Temp;

      Temp=new Hashtable(76, 0.5F);
      Temp.Add("+", 0);
      Temp.Add("/+", 1);
      Temp.Add("++", 2);
      Temp.Add("/++", 3);
      Temp.Add("--", 4);
      Temp.Add("/--", 5);
      Temp.Add("-", 6);
      Temp.Add("/-", 7);
      Temp.Add("*", 8);
      Temp.Add("A", 9);
      Temp.Add("/A", 10);
      Temp.Add("B", 11);
      Temp.Add("/B", 12);
      Temp.Add("C", 13);
      Temp.Add("/C", 14);
      Temp.Add("CODE", 15);
      Temp.Add("/CODE", 16);
      Temp.Add("I", 17);
      Temp.Add("/I", 18);
      Temp.Add("IMG", 19);
      Temp.Add("H1", 20);
      Temp.Add("/H1", 21);
      Temp.Add("H2", 22);
      Temp.Add("/H2", 23);
      Temp.Add("H3", 24);
      Temp.Add("/H3", 25);
      Temp.Add("LIST", 26);
      Temp.Add("/LIST", 27);
      Temp.Add("N", 28);
      Temp.Add("/N", 29);
      Temp.Add("NL", 30);
      Temp.Add("P", 31);
      Temp.Add("/P", 32);
      Temp.Add("S", 33);
      Temp.Add("/S", 34);
      Temp.Add("U", 35);
      Temp.Add("/U", 36);
      mDecodeXtfTagOperations=Temp;
    }
    StringBuilder Result;
    Hashtable Attributes;
    string Name,
           AttributeName,
           AttributeValue;
    char Char;
    bool GetName,
         SpecialParsingHref,
         SpecialParsingAttributeValue;

    Result=new StringBuilder(256);
    Attributes=new Hashtable();
    Name="";
    AttributeName="";
    AttributeValue="";
    GetName=true;
    SpecialParsingHref=false;
    SpecialParsingAttributeValue=false;
    // A small state machine. GetName reads the tag name up to a space or ']', SpecialParsingHref
    // reads an attribute name, SpecialParsingAttributeValue is inside double quotes, and the last
    // branch reads an unquoted value. For [A url="x y" target=_blank], the name is "A" and the
    // attributes are url "x y" and target "_blank".
    for(;mIndex<mValue.Length; mIndex++) {
      Char=mValue[mIndex];
      if(GetName) {
        if(Char == ']') {
          // Tag names are upper-cased, so [b] and [B] are the same tag.
          Name=Result.ToString().ToUpper();
          break;
        } else if(Char == ']' || Char == ' ') {
          Name=Result.ToString().ToUpper();
          GetName=false;
          SpecialParsingHref=true;
          Result.Length=0;
        }
        else Result.Append(Char);
      } else if(SpecialParsingHref) {
        // Attribute names are lower-cased and trimmed; an attribute with no '=' is stored with an
        // empty value.
        if(Char == ']') {
          AttributeName=Result.ToString().ToLower().Trim();
          Attributes.Add(AttributeName, "");
          break;
        }
        switch(Char) {
          case '=': AttributeName=Result.ToString().ToLower().Trim();
                    Attributes.Add(AttributeName, "");
                    SpecialParsingHref=false;
                    Result.Length=0;
                    break;
          case ' ': AttributeName=Result.ToString().ToLower().Trim();
                    Attributes.Add(AttributeName, "");
                    Result.Length=0;
                    break;
          default : Result.Append(Char);
                    break;
        }
      } else if(SpecialParsingAttributeValue) {
        switch(Char) {
          // Inside quotes, a doubled quote stands for one '"', and spaces and ']' are ordinary
          // characters.
          case '"' :if(mIndex+1<mValue.Length && mValue[mIndex+1]=='"') {
                      Result.Append('"');
                      mIndex++;
                    } else SpecialParsingAttributeValue=false;
                    break;
          default :Result.Append(Char);
                    break;
        }
      } else {
        if(Char == ']') {
          Attributes[AttributeName]=Result.ToString();
          break;
        }
        switch(Char) {
          case '"' :SpecialParsingAttributeValue=true;
                    break;
          // A space ends an unquoted value and returns to reading the next attribute name.
          case ' ' :Attributes[AttributeName]=Result.ToString();
                    SpecialParsingHref=true;
                    Result.Length=0;
                    break;
          default :Result.Append(Char);
                    break;
        }
      }
    }
    Result.Length=0;
    try {
      object Operation;
      bool BadTag;

      // Hashtable's indexer yields null for an unknown name, which skips the switch and falls
      // through to substitution or the error span.
      Operation=mDecodeXtfTagOperations[Name];
      BadTag=false;
      if(Operation != null) switch((int)Operation) {
        case  0 :return "<BIG>";
        case  1 :return "</BIG>";
        case  2 :return "<SUP>";
        case  3 :return "</SUP>";
        case  4 :return "<SUB>";
        case  5 :return "</SUB>";
        case  6 :return "<SMALL>";
        case  7 :return "</SMALL>";
        case  8 :BadTag=true;
                break;
        // A missing url leaves AttributeValue null, which IsScriptUri accepts and
        // AppendXtfAttribute writes as href="".
        case  9 :AttributeValue=(string)Attributes["url"];
                if(IsScriptUri(AttributeValue)) {
                  AttributeValue="\"URL\" attribute invalid !";
                  BadTag=true;
                  break;
                }
                Result.Append("<A");
                AppendXtfAttribute(Result, "href", AttributeValue);
                if(Attributes.Contains("target")) {
                  AppendXtfAttribute(Result, "target", Attributes["target"]);
                }
                Result.Append('>');
                return Result.ToString();
        case 10 :return "</A>";
        case 11 :Result.Append("<B");
                // GetName is reused here to record whether colortext opened a style attribute, so
                // colorback is either appended after ';' or opens its own. [B colortext=red
                // colorback=#ffff00] gives <B style=color:red;background:#ffff00>. The I, P, S and
                // U cases follow the same pattern.
                AttributeValue=DecodeXtfColor(Attributes["colortext"], out GetName);
                if(AttributeValue != "") Result.Append(AttributeValue);
                AttributeValue=DecodeXtfColor(Attributes["colorback"]);
                if(AttributeValue != "") {
                  if(GetName) Result.Append(';');
                  else Result.Append(" style=");
                  Result.Append("background:");
                  Result.Append(AttributeValue);
                }
                Result.Append('>');
                return Result.ToString();
        case 12 :return "</B>";
        // Follows the same pattern as B, but the color attributes are named text and back.
        case 13 :Result.Append("<SPAN");
                AttributeValue=DecodeXtfColor(Attributes["text"], out GetName);
                if(AttributeValue != "") Result.Append(AttributeValue);
                AttributeValue=DecodeXtfColor(Attributes["back"]);
                if(AttributeValue != "") {
                  if(GetName) Result.Append(';');
                  else Result.Append(" style=");
                  Result.Append("background:");
                  Result.Append(AttributeValue);
                }
                Result.Append('>');
                return Result.ToString();
        case 14 :return "</SPAN>";
        case 15 :return "<PRE>";
        case 16 :return "</PRE>";
        case 17 :Result.Append("<I");
                AttributeValue=DecodeXtfColor(Attributes["colortext"], out GetName);
                if(AttributeValue != "") Result.Append(AttributeValue);
                AttributeValue=DecodeXtfColor(Attributes["colorback"]);
                if(AttributeValue != "") {
                  if(GetName) Result.Append(';');
                  else Result.Append(" style=");
                  Result.Append("background:");
                  Result.Append(AttributeValue);
                }
                Result.Append('>');
                return Result.ToString();
        case 18 :return "</I>";
        // url is required and checked the same way as for A. The optional layout attributes are
        // copied in a fixed order, each HTML-escaped.
        case 19 :Result.Append("<IMG");
                if(Attributes.Contains("url")) {
                  if(IsScriptUri((string)Attributes["url"])) {
                    AttributeValue="\"URL\" attribute invalid !";
                    BadTag=true;
                    break;
                  }
                  AppendXtfAttribute(Result, "src", Attributes["url"]);
                } else {
                  AttributeValue="\"URL\" attribute missing !";
                  BadTag=true;
                  break;
                }
                if(Attributes.Contains("align")) {
                  AppendXtfAttribute(Result, "align", Attributes["align"]);
                }
                if(Attributes.Contains("vspace")) {
                  AppendXtfAttribute(Result, "vspace", Attributes["vspace"]);
                }
                if(Attributes.Contains("hspace")) {
                  AppendXtfAttribute(Result, "hspace", Attributes["hspace"]);
                }
                if(Attributes.Contains("height")) {
                  AppendXtfAttribute(Result, "height", Attributes["height"]);
                }
                if(Attributes.Contains("width")) {
                  AppendXtfAttribute(Result, "width", Attributes["width"]);
                }
                Result.Append('>');
                return Result.ToString();
        case 20 :return "<DIV class=mx4a>";
        case 21 :return "</DIV>";
        case 22 :return "<SPAN class=mx4b>";
        case 23 :return "</SPAN><BR><BR>";
        case 24 :return "<SPAN class=mx4c>";
        case 25 :return "</SPAN><BR><BR>";
        case 26 :BadTag=true;
                break;
        case 27 :BadTag=true;
                break;
        // [N] and [/N] switch native mode and emit nothing.
        case 28 :mEncodingNative=true;
                return "";
        case 29 :mEncodingNative=false;
                return "";
        case 30 :return "<BR>";
        case 31 :Result.Append("<P");
                AttributeValue=DecodeXtfColor(Attributes["colortext"], out GetName);
                if(AttributeValue != "") Result.Append(AttributeValue);
                AttributeValue=DecodeXtfColor(Attributes["colorback"]);
                if(AttributeValue != "") {
                  if(GetName) Result.Append(';');
                  else Result.Append(" style=");
                  Result.Append("background:");
                  Result.Append(AttributeValue);
                }
                Result.Append('>');
                return Result.ToString();
        case 32 :return "</P>";
        case 33 :Result.Append("<S");
                AttributeValue=DecodeXtfColor(Attributes["colortext"], out GetName);
                if(AttributeValue != "") Result.Append(AttributeValue);
                AttributeValue=DecodeXtfColor(Attributes["colorback"]);
                if(AttributeValue != "") {
                  if(GetName) Result.Append(';');
                  else Result.Append(" style=");
                  Result.Append("background:");
                  Result.Append(AttributeValue);
                }
                Result.Append('>');
                return Result.ToString();
        case 34 :return "</S>";
        case 35 :Result.Append("<U");
                AttributeValue=DecodeXtfColor(Attributes["colortext"], out GetName);
                if(AttributeValue != "") Result.Append(AttributeValue);
                AttributeValue=DecodeXtfColor(Attributes["colorback"]);
                if(AttributeValue != "") {
                  if(GetName) Result.Append(';');
                  else Result.Append(" style=");
                  Result.Append("background:");
                  Result.Append(AttributeValue);
                }
                Result.Append('>');
                return Result.ToString();
        case 36 :return "</U>";
      }
      if(!BadTag) {
        // Name was upper-cased, so [$user] looks up the key "USER". The value found is inserted as
        // is, without HTML escaping.
        if(mArguments != null && Name.Length > 0 && Name[0]=='$') {
          AttributeValue=Name.Substring(1).Trim();
          if(mArguments.Contains(AttributeValue)) return mArguments[AttributeValue].ToString();
        }
        AttributeValue="Invalid tag.";
      }
    } catch(Exception Error) {
      AttributeValue=Error.Message;
    }
    // Rejected, unknown or failing tags are shown as <SPAN class=mx>XTF[NAME]message</SPAN>, with
    // both parts escaped. [*], [LIST] and [/LIST] carry an empty message.
    Result.Length=0;
    Result.Append("<SPAN class=mx>XTF[");
    Result.Append(EncodeText(Name));
    Result.Append(']');
    Result.Append(EncodeText(AttributeValue));
    Result.Append("</SPAN>");
    return Result.ToString();
  }

  private static string DecodeXtfColor(object Value) {
    StringBuilder Result;
    Color Color;
    string Result1;
    string Value1;

    if(Value == null) return "";
    Value1=Value.ToString();
    Color=Color.FromName(Value1);
    Result=new StringBuilder(8);
    Result.Append('#');
    if(Color.R < 16) Result.Append('0');
    Result.Append(Convert.ToString(Color.R, 16));
    if(Color.G < 16) Result.Append('0');
    Result.Append(Convert.ToString(Color.G, 16));
    if(Color.B < 16) Result.Append('0');
    Result.Append(Convert.ToString(Color.B, 16));
    Result1=Result.ToString().ToLower();
    // Inputs no longer than the #rrggbb form and made only of letters, digits and '#' are kept as
    // written, so "red" and "#ffff00" pass through. Any other input is replaced by the #rrggbb
    // form of what Color.FromName resolves.
    return (Value1.Length <= Result1.Length && IsXtfColorName(Value1)) ? Value1 : Result1;
  }

  private static bool IsXtfColorName(string Value) {
    foreach(char c in Value) {
      if(!((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '#')) return false;
    }
    return true;
  }

  private static void AppendXtfAttribute(StringBuilder Result, string Name, object Value) {
    Result.Append(' ');
    Result.Append(Name);
    Result.Append("=\"");
    // LineBreaks is false so no <BR/> lands inside the attribute, and quotes become &quot; so the
    // value cannot close the attribute early.
    Result.Append(EncodeText(Value == null ? "" : Value.ToString(), false));
    Result.Append('"');
  }

  /// <summary>
  /// Reports whether the text before the first ':' is javascript or vbscript, ignoring case,
  /// whitespace and control characters, so " Java\tScript:x" counts. A '/', '?' or '#' before any
  /// ':' means there is no scheme.
  /// </summary>
  private static bool IsScriptUri(string Value) {
    StringBuilder Scheme;
    string Name;

    if(Value == null) return false;
    Scheme=new StringBuilder();
    foreach(char c in Value) {
      if(c == ':') {
        Name=Scheme.ToString();
        return Name == "javascript" || Name == "vbscript";
      }
      if(c == '/' || c == '?' || c == '#') return false;
      if(!char.IsWhiteSpace(c) && !char.IsControl(c)) Scheme.Append(char.ToLowerInvariant(c));
    }
    return false;
  }

  /// <summary>
  /// Returns the color as a ready " style=color:..." fragment and reports through StyleCreated
  /// whether it did, so callers can join a background rule with ';'.
  /// </summary>
  private static string DecodeXtfColor(object Value, out bool StyleCreated) {
    StyleCreated=false;
    if(Value == null) return "";
    else {
      string Result;

      Result=DecodeXtfColor(Value);
      StyleCreated=true;
      return " style=color:" + Result;
    }
  }
}
}
