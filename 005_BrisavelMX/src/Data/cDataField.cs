/*
 * Wraps one untyped value and converts it on demand. Every conversion swallows failures and
 * returns a fallback instead: false, 0, DateTime.MinValue, a caller-given default, or an empty
 * string for ToString.
 */
using System;
using Brisavel.MX.Converters;

namespace Brisavel.MX.Data {
public class cDataField {
  public object Value;

  public bool ToBool() {
    try {
      return Convert.ToBoolean(Value);
    } catch {
      return false;
    }
  }

  /// <summary>
  /// Overflow also counts as failure, so a Value of 300 gives 0 from ToByte.
  /// </summary>
  public byte ToByte() {
    try {
      return Convert.ToByte(Value);
    } catch {
      return 0;
    }
  }

  public DateTime ToDateTime() {
    try {
      return Convert.ToDateTime(Value);
    } catch {
      return DateTime.MinValue;
    }
  }

  /// <summary>
  /// Value is rendered as text and parsed with cConvertDateTime.Decode. A null Value or a mismatch
  /// with Format lands in the catch.
  /// </summary>
  public DateTime ToDateTime(string Format) {
    try {
      return cConvertDateTime.Decode(Value.ToString(),Format);
    } catch {
      return DateTime.MinValue;
    }
  }

  public DateTime ToDateTime(string Format, DateTime Default) {
    try {
      return cConvertDateTime.Decode(Value.ToString(),Format);
    } catch {
      return Default;
    }
  }

  /// <summary>
  /// Convert treats a null Value as 0 here, so only IsNull tells null apart from zero.
  /// </summary>
  public long ToLong() {
    try {
      return Convert.ToInt64(Value);
    } catch {
      return 0;
    }
  }

  public int ToInt() {
    try {
      return Convert.ToInt32(Value);
    } catch {
      return 0;
    }
  }

  public sbyte ToSbyte() {
    try {
      return Convert.ToSByte(Value);
    } catch {
      return 0;
    }
  }

  public short ToShort() {
    try {
      return Convert.ToInt16(Value);
    } catch {
      return 0;
    }
  }

  public override string ToString() {
    try {
      return Convert.ToString(Value);
    } catch {
      return "";
    }
  }

  public ulong ToUlong() {
    try {
      return Convert.ToUInt64(Value);
    } catch {
      return 0;
    }
  }

  public uint ToUint() {
    try {
      return Convert.ToUInt32(Value);
    } catch {
      return 0;
    }
  }

  public ushort ToUshort() {
    try {
      return Convert.ToUInt16(Value);
    } catch {
      return 0;
    }
  }

  public bool IsNull {
    get {
      return Value == null;
    }
  }
}
}
