/*
 * Builds a tree of HTML elements and writes it into a StringBuilder. Each node holds a tag name,
 * attribute and style collections, content in one of three forms (raw Html, plain Text or Xtf),
 * and an ordered list of children that Add links back to this node as parent. Render walks the
 * tree depth-first. It writes a node's own content when it has any, and its children otherwise.
 * ToString runs Render into a fresh buffer.
 */
using System.Collections;
using System.Collections.Specialized;
using Brisavel.MX.Converters;

namespace Brisavel.MX.Web.Html
{
	public class cHtmlTag
	{
		public string Html;
		public readonly NameValueCollection Attributes;
		public readonly NameValueCollection Styles;
		public string Tag;
		public string Text;
		public string Xtf;
		private ArrayList mItems;
		private cHtmlTag mParent;
		public cHtmlTag() : this("SPAN")
		{}

		public cHtmlTag(string Tag)
		{
			this.Tag = Tag;
			Html = "";
			Text = "";
			Xtf = "";
			Attributes = new NameValueCollection();
			Styles = new NameValueCollection();
			mItems = new ArrayList();
		}

		public void Add(cHtmlTag Value)
		{
			Value.mParent = this;
			mItems.Add(Value);
		}

		public cHtmlTag Add(string Tag)
		{
			cHtmlTag Value = new cHtmlTag(Tag);
			Value.mParent = this;
			mItems.Add(Value);
			return Value;
		}

		public void Clear() => mItems.Clear();

		public void Render(System.Text.StringBuilder Result)
		{
			// A bare SPAN with no attributes or styles emits only its content, with no wrapping
			// tag; children are rendered only when there is no content of its own.
			if (Tag == "SPAN" && Attributes.Count == 0 && Styles.Count == 0)
			{
				// Text is checked last, so when both Text and Xtf are set the encoded Text wins;
				// the result is stored in the Html field, replacing what was there.
				if (Xtf != "") Html = cConvertWeb.EncodeXtf(Xtf);
				if (Text != "") Html = cConvertWeb.EncodeText(Text);
				Result.Append(Html);
				// Children are skipped whenever the node has content of its own.
				if (Html == "")
					for (int i = 0, loopTo = mItems.Count - 1; i <= loopTo; i++)
						((cHtmlTag)mItems[i]).Render(Result);
			}
			else
			{
				Result.Append('<');
				Result.Append(Tag);

				for (int i = 0, loopTo = Attributes.Count - 1; i <= loopTo; i++)
				{
					Result.Append(' ');
					Result.Append(Attributes.GetKey(i));
					Result.Append("=\"");
					Result.Append(cConvertWeb.EncodeText(Attributes[i]));
					Result.Append('"');
				}

				if (Styles.Count > 0)
				{
					Result.Append(" style=\"");
					for (int i = 0, loopTo1 = Styles.Count - 1; i <= loopTo1; i++)
					{
						if (i > 0)
							Result.Append(';');
						Result.Append(Styles.GetKey(i));
						Result.Append(':');
						Result.Append(Styles[i]);
					}

					Result.Append('"');
				}

				Result.Append('>');

				int Level;
				// Offset is the index of the '>' just written; if it is still nonzero at the end,
				// the tag becomes self-closing by inserting '/' there, so "<BR>" becomes "<BR/>".
				int Offset = Result.Length - 1;
				if (Xtf != "") Html = cConvertWeb.EncodeXtf(Xtf);
				if (Text != "") Html = cConvertWeb.EncodeText(Text);

				if (Html == "")
				{
					Level = Result.Length;
					for (int i = 0, loopTo2 = mItems.Count - 1; i <= loopTo2; i++)
						((cHtmlTag)mItems[i]).Render(Result);

					// A separate closing tag is needed only if some child actually wrote output;
					// if every child is empty, the short form is kept.
					if (Level < Result.Length)
						Offset = 0;
				}
				else
				{
					Result.Append(Html);
					Offset = 0;
				}

				// These tags always get a separate end tag, even when they are empty.
				switch (Tag ?? "")
				{
					case "A":
					case "SCRIPT":
					case "SELECT":
					case "TITLE":
						{
							Offset = 0;
							break;
						}
				}

				if (Offset > 0)
					Result.Insert(Offset, '/');
				else
				{
					Result.Append("</");
					Result.Append(Tag);
					Result.Append('>');
				}
			}
		}

		public override string ToString()
		{
			var Result = new System.Text.StringBuilder(256);
			Render(Result);
			return Result.ToString();
		}

		public cHtmlTag this[int Index] => (cHtmlTag)mItems[Index];
		public int Count => mItems.Count;
		public bool HasAttributes => Attributes.Count > 0;
		public bool HasStyles => Styles.Count > 0;
	}
}
