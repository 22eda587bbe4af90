/*
 * A named tree node that holds a value and an optional child list, created on first use. Children
 * flagged Root act as nested elements, and the others act as named attributes. The typed getters
 * find a child by name with a linear scan and convert its Value. They fall back to the caller's
 * default only when the conversion step throws. ToXml walks the tree and writes each Root node as
 * an element: its non-Root children become attributes, and its Root children are written
 * recursively before its own encoded value.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Text;

namespace Brisavel.MX.Data
{
	public class cNode
	{
		public string Name;
		/// <summary>
		/// ToXml writes only Root nodes as elements. A non-Root node is written as an attribute of
		/// its parent, and its own children are never written.
		/// </summary>
		public bool Root;
		public object Value;
		/// <summary>
		/// Null until the first Add, and Clear sets it back to null. Count, Get and ToXml treat
		/// null as no children, and the position accessors and Remove report eInvalidIndex.
		/// </summary>
		private ArrayList mNodes = null;

		public cNode(string Name, object Value, bool Root)
		{
			this.Name = Name;
			this.Root = Root;
			this.Value = Value;
		}

		/// <summary>
		/// Returns the position at which Node was appended, which ArrayList.Add gives as the count
		/// before adding.
		/// </summary>
		public int Add(cNode Node)
		{
			if(mNodes == null)
				mNodes = new ArrayList();

			return mNodes.Add(Node);
		}

		/// <summary>
		/// Names are not checked for uniqueness. A later child with an existing name is hidden from
		/// the name lookups, which return the first match.
		/// </summary>
		public cNode Add(string Name, object Value, bool Root)
		{
			if(mNodes == null)
				mNodes = new ArrayList();

			cNode Node = new cNode(Name, Value, Root);
			mNodes.Add(Node);
			return Node;
		}

		/// <summary>
		/// Creates a non-Root child, which ToXml writes as an attribute of this node.
		/// </summary>
		public cNode AddData(string Name, object Value)
		{
			return Add(Name, Value, false);
		}

		/// <summary>
		/// With no value and no Root children of its own, this child is written by ToXml as a
		/// self-closing element.
		/// </summary>
		public cNode AddRoot(string Name)
		{
			return Add(Name, null, true);
		}

		public cNode AddRoot(string Name, object Value)
		{
			return Add(Name, Value, true);
		}

		/// <summary>
		/// Drops the whole list, not just its items, so Count becomes 0 and the next Add builds a
		/// new list; Name and Value stay.
		/// </summary>
		public void Clear()
		{
			mNodes = null;
		}

		public bool Exists(string Name)
		{
			return Get(Name) != null;
		}

		public bool GetBool(string Name)
		{
			return GetBool(Name, false);
		}

		/// <summary>
		/// A missing name makes Get return null, so the call on it throws and Default is returned.
		/// The To methods catch their own failures, so a present but unconvertible value gives the
		/// conversion's fallback, not Default: "abc" yields false here, and with GetInt it yields
		/// 0.
		/// </summary>
		public bool GetBool(string Name, bool Default)
		{
			try
			{
				return Get(Name).ToBool();
			}
			catch
			{
				return Default;
			}
		}

		public byte GetByte(string Name)
		{
			return GetByte(Name, 0);
		}

		public byte GetByte(string Name, byte Default)
		{
			try
			{
				return Get(Name).ToByte();
			}
			catch
			{
				return Default;
			}
		}

		public byte[] GetBytes(string Name)
		{
			return GetBytes(Name, new byte[0]);
		}

		/// <summary>
		/// A present node whose Value is null returns null, because casting null to byte[]
		/// succeeds. Only a missing node gives Default.
		/// </summary>
		public byte[] GetBytes(string Name, byte[] Default)
		{
			try
			{
				return Get(Name).ToBytes();
			}
			catch
			{
				return Default;
			}
		}

		public Color GetColor(string Name)
		{
			return GetColor(Name, Color.Black);
		}

		public Color GetColor(string Name, Color Default)
		{
			try
			{
				return Get(Name).ToColor();
			}
			catch
			{
				return Default;
			}
		}

		public DateTime GetDateTime(string Name)
		{
			return GetDateTime(Name, DateTime.MinValue);
		}

		public DateTime GetDateTime(string Name, DateTime Default)
		{
			try
			{
				return Get(Name).ToDateTime();
			}
			catch
			{
				return Default;
			}
		}

		public decimal GetDecimal(string Name)
		{
			return GetDecimal(Name, 0);
		}

		public decimal GetDecimal(string Name, decimal Default)
		{
			try
			{
				return Get(Name).ToDecimal();
			}
			catch
			{
				return Default;
			}
		}

		public double GetDouble(string Name)
		{
			return GetDouble(Name, 0);
		}

		public double GetDouble(string Name, double Default)
		{
			try
			{
				return Get(Name).ToDouble();
			}
			catch
			{
				return Default;
			}
		}

		public float GetFloat(string Name)
		{
			return GetFloat(Name, 0);
		}

		public float GetFloat(string Name, float Default)
		{
			try
			{
				return Get(Name).ToFloat();
			}
			catch
			{
				return Default;
			}
		}

		public int GetInt(string Name)
		{
			return GetInt(Name, 0);
		}

		public int GetInt(string Name, int Default)
		{
			try
			{
				return Get(Name).ToInt();
			}
			catch
			{
				return Default;
			}
		}

		public long GetLong(string Name)
		{
			return GetLong(Name, 0);
		}

		public long GetLong(string Name, long Default)
		{
			try
			{
				return Get(Name).ToLong();
			}
			catch
			{
				return Default;
			}
		}

		public cNode GetNode(string Name)
		{
			return Get(Name);
		}

		/// <summary>
		/// Needs no catch, because Get signals a missing name with null rather than an exception.
		/// </summary>
		public cNode GetNode(string Name, cNode Default)
		{
			cNode Node = Get(Name);
			return Node == null ? Default : Node;
		}

		public sbyte GetSbyte(string Name)
		{
			return GetSbyte(Name, 0);
		}

		public sbyte GetSbyte(string Name, sbyte Default)
		{
			try
			{
				return Get(Name).ToSbyte();
			}
			catch
			{
				return Default;
			}
		}

		public short GetShort(string Name)
		{
			return GetShort(Name, 0);
		}

		public short GetShort(string Name, short Default)
		{
			try
			{
				return Get(Name).ToShort();
			}
			catch
			{
				return Default;
			}
		}

		public string GetString(string Name)
		{
			return GetString(Name, "");
		}

		/// <summary>
		/// Unlike the numeric getters, Default is also used when the node exists but its Value is
		/// null, because ToString throws in that case.
		/// </summary>
		public string GetString(string Name, string Default)
		{
			try
			{
				return Get(Name).ToString();
			}
			catch
			{
				return Default;
			}
		}

		public uint GetUint(string Name)
		{
			return GetUint(Name, 0);
		}

		public uint GetUint(string Name, uint Default)
		{
			try
			{
				return Get(Name).ToUint();
			}
			catch
			{
				return Default;
			}
		}

		public ulong GetUlong(string Name)
		{
			return GetUlong(Name, 0);
		}

		public ulong GetUlong(string Name, ulong Default)
		{
			try
			{
				return Get(Name).ToUlong();
			}
			catch
			{
				return Default;
			}
		}

		public ushort GetUshort(string Name)
		{
			return GetUshort(Name, 0);
		}

		public ushort GetUshort(string Name, ushort Default)
		{
			try
			{
				return Get(Name).ToUshort();
			}
			catch
			{
				return Default;
			}
		}

		/// <summary>
		/// Get and set both turn any failure into eInvalidIndex, including a list that is still
		/// null before the first Add. Set replaces an item in place and cannot append.
		/// </summary>
		public cNode this[int Index]
		{
			get
			{
				try
				{
					return (cNode)mNodes[Index];
				}
				catch
				{
					throw new eInvalidIndex(Index);
				}
			}

			set
			{
				try
				{
					mNodes[Index] = value;
				}
				catch
				{
					throw new eInvalidIndex(Index);
				}
			}
		}

		/// <summary>
		/// Get throws eInvalidName when no child has the name. Set replaces the first child with
		/// that name and throws eInvalidName when Set reports no match. The new node's own Name is
		/// not checked.
		/// </summary>
		public cNode this[string Name]
		{
			get
			{
				cNode Node = Get(Name);

				if(Node == null)
					throw new eInvalidName(Name);

				return Node;
			}

			set
			{
				if(Set(Name, value))
					throw new eInvalidName(Name);
			}
		}

		public int Count
		{
			get
			{
				return mNodes == null ? 0 : mNodes.Count;
			}
		}

		public bool IsNull
		{
			get
			{
				return Value == null;
			}
		}

		/// <summary>
		/// Children after Index move down one position, so positions held by callers shift.
		/// </summary>
		public void Remove(int Index)
		{
			try
			{
				mNodes.RemoveAt(Index);
			}
			catch
			{
				throw new eInvalidIndex(Index);
			}
		}

		public bool ToBool()
		{
			try
			{
				return Convert.ToBoolean(Value);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Convert throws on out-of-range values, so 300 yields 0 rather than a wrapped value; a
		/// null Value also gives 0.
		/// </summary>
		public byte ToByte()
		{
			try
			{
				return Convert.ToByte(Value);
			}
			catch
			{
				return 0;
			}
		}

		/// <summary>
		/// The cast succeeds only for a byte array or null; any other type gives an empty array.
		/// </summary>
		public byte[] ToBytes()
		{
			try
			{
				return (byte[])Value;
			}
			catch
			{
				return new byte[0];
			}
		}

		/// <summary>
		/// Only a boxed Color unboxes; a string such as "Red", or a null Value, gives Black.
		/// </summary>
		public Color ToColor()
		{
			try
			{
				return (Color)Value;
			}
			catch
			{
				return Color.Black;
			}
		}

		public DateTime ToDateTime()
		{
			try
			{
				return Convert.ToDateTime(Value);
			}
			catch
			{
				return DateTime.MinValue;
			}
		}

		public decimal ToDecimal()
		{
			try
			{
				return Convert.ToDecimal(Value);
			}
			catch
			{
				return 0;
			}
		}

		public double ToDouble()
		{
			try
			{
				return Convert.ToDouble(Value);
			}
			catch
			{
				return 0;
			}
		}

		public float ToFloat()
		{
			try
			{
				return Convert.ToSingle(Value);
			}
			catch
			{
				return 0;
			}
		}

		public int ToInt()
		{
			try
			{
				return Convert.ToInt32(Value);
			}
			catch
			{
				return 0;
			}
		}

		public long ToLong()
		{
			try
			{
				return Convert.ToInt64(Value);
			}
			catch
			{
				return 0;
			}
		}

		public sbyte ToSbyte()
		{
			try
			{
				return Convert.ToSByte(Value);
			}
			catch
			{
				return 0;
			}
		}

		public short ToShort()
		{
			try
			{
				return Convert.ToInt16(Value);
			}
			catch
			{
				return 0;
			}
		}

		/// <summary>
		/// Has no catch, so a null Value throws here; GetString depends on this to fall back to its
		/// default.
		/// </summary>
		public override string ToString()
		{
			return Value.ToString();
		}

		public uint ToUint()
		{
			try
			{
				return Convert.ToUInt32(Value);
			}
			catch
			{
				return 0;
			}
		}

		public ulong ToUlong()
		{
			try
			{
				return Convert.ToUInt64(Value);
			}
			catch
			{
				return 0;
			}
		}

		public ushort ToUshort()
		{
			try
			{
				return Convert.ToUInt16(Value);
			}
			catch
			{
				return 0;
			}
		}

		/// <summary>
		/// Non-compact output indents each element by two spaces per level and ends tags with '\n';
		/// compact output puts everything on one line.
		/// </summary>
		public string ToXml()
		{
			StringBuilder Result = new StringBuilder();
			ToXml(Result, 0, false);
			return Result.ToString();
		}

		public string ToXml(bool Compact)
		{
			StringBuilder Result = new StringBuilder();
			ToXml(Result, 0, Compact);
			return Result.ToString();
		}

		/// <summary>
		/// A non-Root node writes nothing. Example: root A with data child b=1 and a Root child C
		/// holding "x" gives the lines &lt;A B="1"&gt;, then   &lt;C&gt;, then x&lt;/C&gt;, then
		/// &lt;/A&gt;. The value sits on its own unindented line because the newline follows
		/// '&gt;'.
		/// </summary>
		internal void ToXml(StringBuilder Result, int Level, bool Compact)
		{
			if(Root == false)
				return;

			int i;
			int Count = mNodes == null ? 0 : mNodes.Count;
			cNode Node;
			bool UseRoot = false;

			if(Compact == false)
			{
				for(i = 0; i < Level; i++)
					Result.Append("  ");
			}

			Result.Append('<');
			// Element and attribute names are upper-cased and are not escaped; only values pass
			// through Encode.
			Result.Append(Name.ToUpper());

			// The first pass writes non-Root children as attributes in list order and only notes
			// whether any Root child exists.
			for(i = 0; i < Count; i++)
			{
				Node = (cNode)mNodes[i];

				if(Node.Root == false)
				{
					Result.Append(' ');
					Result.Append(Node.Name.ToUpper());
					Result.Append("=\"");
					Result.Append(Encode(Node.Value));
					Result.Append('"');
				}
				else
					UseRoot = true;
			}

			// A tag is self-closed only when there is neither a value nor an element child; any
			// non-null Value gets open and close tags.
			if(Value == null && UseRoot == false)
			{
				Result.Append("/>");

				if(Compact == false)
					Result.Append('\n');
			}
			else
			{
				Result.Append('>');

				if(Compact == false)
					Result.Append('\n');

				// The second pass writes Root children one level deeper, before this node's own
				// text, so the text follows the child elements.
				for(i = 0; i < Count; i++)
				{
					Node = (cNode)mNodes[i];

					if(Node.Root)
						Node.ToXml(Result, Level + 1, Compact);
				}

				if(Value != null)
					Result.Append(Encode(Value));

				Result.Append("</");
				Result.Append(Name.ToUpper());
				Result.Append('>');

				if(Compact == false)
					Result.Append('\n');
			}
		}

		/// <summary>
		/// Turns bool into "1" or "0", Color into "#AARRGGBB" and DateTime into UTC text, then escapes
		/// XML characters; "&amp;" goes first so the entities added after it are not escaped twice.
		/// </summary>
		private string Encode(object Value)
		{
			if(Value is bool)
				Value = (bool)Value == true ? "1" : "0";

			if(Value is Color)
				Value = "#" + ((Color)Value).ToArgb().ToString("X8");

			if(Value is DateTime)
				Value = ((DateTime)Value).ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss");

			// A null value encodes as nothing, so its attribute is written as empty quotes.
			StringBuilder Result = new StringBuilder(Value == null ? "" : Value.ToString());
			Result.Replace("&", "&amp;");
			Result.Replace("\"", "&quot;");
			Result.Replace(">", "&gt;");
			Result.Replace("<", "&lt;");
			return Result.ToString();
		}

		/// <summary>
		/// Ordinal, case-sensitive comparison returning the first match. Lookups use a name's
		/// original casing even though ToXml writes it upper-cased.
		/// </summary>
		private cNode Get(string Name)
		{
			int i;
			int Count = mNodes == null ? 0 : mNodes.Count;

			for(i = 0; i < Count; i++)
				if(((cNode)mNodes[i]).Name == Name)
					return (cNode)mNodes[i];

			return null;
		}

		/// <summary>
		/// Returns false when a child was replaced and true when no name matched. The string
		/// indexer's setter throws on true.
		/// </summary>
		private bool Set(string Name, cNode Node)
		{
			int i;
			int Count = mNodes.Count;

			for(i = 0; i < Count; i++)
				if(((cNode)mNodes[i]).Name == Name)
				{
					mNodes[i] = Node;
					return false;
				}

			return true;
		}
	}
}
