// A plain stand-in for the mshtml interop (Internet Explorer's document object model), not the real
// one: the interfaces hold only the members the project calls, and one view class over an
// HtmlAgilityPack node answers them all, so a cast of an element to any of them succeeds.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using HtmlAgilityPack;

namespace mshtml {
	public interface HTMLDocument {
		string title { get; }
		IHTMLElementCollection getElementsByTagName(string v);
		IHTMLElementCollection getElementsByName(string v);
	}

	public interface IHTMLElementCollection {
		int length { get; }
		object item(object name = null, object index = null);
	}

	public interface IHTMLElement {
		string innerText { get; }
		IHTMLElementCollection getElementsByTagName(string v);
	}

	public interface HTMLInputElement : IHTMLElement {
		string value { get; set; }
		void click();
	}

	public interface HTMLTable : IHTMLElement {
		IHTMLElementCollection rows { get; }
	}

	public interface HTMLTableRow : IHTMLElement {
		IHTMLElementCollection cells { get; }
	}

	public interface HTMLTableCell : IHTMLElement {
		int colSpan { get; }
	}

	public interface HTMLFontElement : IHTMLElement {
	}

	public interface HTMLBlockElement : IHTMLElement {
	}

	public interface HTMLAnchorElement : IHTMLElement {
		string href { get; }
	}

	/// <summary>
	/// The page loaded by an AxWebBrowser, parsed by HtmlAgilityPack.
	/// </summary>
	internal sealed class cDocument : HTMLDocument {
		internal readonly AxSHDocVw.AxWebBrowser Browser;
		internal readonly string Url;
		internal readonly HtmlDocument Html;

		internal cDocument(AxSHDocVw.AxWebBrowser Browser, string Url, string Text) {
			this.Browser = Browser;
			this.Url = Url;
			Html = new HtmlDocument();
			Html.LoadHtml(Text);
		}

		public string title {
			get {
				HtmlNode n = Html.DocumentNode.Descendants("title").FirstOrDefault();
				return n == null ? "" : cElement.TextOf(n);
			}
		}

		/// <summary>
		/// The page's text, a line for each block (title, paragraph, heading, table row ...), for the
		/// control to show.
		/// </summary>
		internal string Text {
			get {
				var s = new StringBuilder();
				foreach (HtmlNode n in Html.DocumentNode.DescendantsAndSelf()) {
					if (n.NodeType == HtmlNodeType.Element && Regex.IsMatch(n.Name, "^(title|p|div|br|h[1-6]|li|tr|table|form|frame)$"))
						s.Append('\n');
					else if (n.NodeType == HtmlNodeType.Text && n.ParentNode.Name != "script" && n.ParentNode.Name != "style")
						s.Append(cElement.TextOf(n)).Append(' ');
				}
				return string.Join("\r\n", s.ToString().Split('\n').Select(l => l.Trim()).Where(l => l != ""));
			}
		}

		public IHTMLElementCollection getElementsByTagName(string v) {
			return new cElementCollection(this, Html.DocumentNode.Descendants(v.ToLowerInvariant()));
		}

		public IHTMLElementCollection getElementsByName(string v) {
			return new cElementCollection(this, Html.DocumentNode.Descendants().Where(
				n => n.NodeType == HtmlNodeType.Element && n.GetAttributeValue("name", null) == v));
		}

		/// <summary>
		/// Sends the form of the clicked submit button, by GET or POST, with the values of its named
		/// fields as they stand now.
		/// </summary>
		internal void Submit(HtmlNode Button) {
			HtmlNode form = Button.Ancestors("form").FirstOrDefault();
			IEnumerable<HtmlNode> fields;
			if (form != null)
				fields = form.Descendants();
			else {
				// HtmlAgilityPack may close a form at once and leave its fields after it: the form is
				// then the last one before the button, its fields those up to the next form.
				List<HtmlNode> all = Html.DocumentNode.Descendants().ToList();
				int at = all.IndexOf(Button);
				int start = all.FindLastIndex(at, n => n.Name == "form");
				if (start < 0) return;
				form = all[start];
				int end = all.FindIndex(start + 1, n => n.Name == "form");
				fields = all.Skip(start + 1).Take((end < 0 ? all.Count : end) - start - 1);
			}
			var query = new StringBuilder();
			foreach (HtmlNode n in fields) {
				string name = n.GetAttributeValue("name", "");
				if (name == "" || n.Attributes["disabled"] != null) continue;
				string value;
				switch (n.Name) {
					case "input":
						string type = n.GetAttributeValue("type", "text").ToLowerInvariant();
						if (type == "submit" || type == "image" || type == "button" || type == "reset") {
							if (n != Button) continue;
							if (type == "image") {
								Append(query, name + ".x", "0");
								Append(query, name + ".y", "0");
								continue;
							}
						}
						if ((type == "checkbox" || type == "radio") && n.Attributes["checked"] == null) continue;
						value = n.GetAttributeValue("value", type == "checkbox" || type == "radio" ? "on" : "");
						break;
					case "textarea":
						value = HtmlEntity.DeEntitize(n.InnerText);
						break;
					case "select":
						HtmlNode o = n.Descendants("option").FirstOrDefault(x => x.Attributes["selected"] != null)
							?? n.Descendants("option").FirstOrDefault();
						if (o == null) continue;
						value = o.GetAttributeValue("value", cElement.TextOf(o));
						break;
					default:
						continue;
				}
				Append(query, name, HtmlEntity.DeEntitize(value));
			}
			var action = new Uri(new Uri(Url), HtmlEntity.DeEntitize(form.GetAttributeValue("action", "")));
			string target = form.GetAttributeValue("target", "");
			if (form.GetAttributeValue("method", "get").ToLowerInvariant() == "post")
				Browser.Submit(action.AbsoluteUri, Encoding.ASCII.GetBytes(query.ToString()), target);
			else {
				var u = new UriBuilder(action);
				u.Query = query.ToString();
				Browser.Submit(u.Uri.AbsoluteUri, null, target);
			}
		}

		static void Append(StringBuilder Query, string Name, string Value) {
			if (Query.Length > 0) Query.Append('&');
			Query.Append(HttpUtility.UrlEncode(Name)).Append('=').Append(HttpUtility.UrlEncode(Value));
		}
	}

	internal sealed class cElementCollection : IHTMLElementCollection {
		readonly cDocument mDocument;
		readonly List<HtmlNode> mNodes;

		internal cElementCollection(cDocument Document, IEnumerable<HtmlNode> Nodes) {
			mDocument = Document;
			mNodes = Nodes.ToList();
		}

		public int length {
			get { return mNodes.Count; }
		}

		/// <summary>
		/// The element at the position given by name (a number); null past the end.
		/// </summary>
		public object item(object name = null, object index = null) {
			int i = Convert.ToInt32(name ?? 0);
			if (i < 0 || i >= mNodes.Count) return null;
			return new cElement(mDocument, mNodes[i]);
		}
	}

	internal sealed class cElement : HTMLInputElement, HTMLTable, HTMLTableRow, HTMLTableCell,
		HTMLFontElement, HTMLBlockElement, HTMLAnchorElement {
		readonly cDocument mDocument;
		readonly HtmlNode mNode;

		internal cElement(cDocument Document, HtmlNode Node) {
			mDocument = Document;
			mNode = Node;
		}

		internal static string TextOf(HtmlNode Node) {
			return Regex.Replace(HtmlEntity.DeEntitize(Node.InnerText), @"\s+", " ").Trim();
		}

		public string innerText {
			get { return TextOf(mNode); }
		}

		public IHTMLElementCollection getElementsByTagName(string v) {
			return new cElementCollection(mDocument, mNode.Descendants(v.ToLowerInvariant()));
		}

		public string value {
			get { return HtmlEntity.DeEntitize(mNode.GetAttributeValue("value", "")); }
			set { mNode.SetAttributeValue("value", HtmlEntity.Entitize(value ?? "", true, true)); }
		}

		public void click() {
			string type = mNode.GetAttributeValue("type", "text").ToLowerInvariant();
			if (mNode.Name == "input" && (type == "submit" || type == "image"))
				mDocument.Submit(mNode);
		}

		/// <summary>
		/// The rows of this table, without those of tables nested in it.
		/// </summary>
		public IHTMLElementCollection rows {
			get {
				return new cElementCollection(mDocument, mNode.Descendants("tr").Where(
					r => r.Ancestors("table").First() == mNode));
			}
		}

		public IHTMLElementCollection cells {
			get {
				return new cElementCollection(mDocument, mNode.ChildNodes.Where(
					c => c.Name == "td" || c.Name == "th"));
			}
		}

		public int colSpan {
			get { return mNode.GetAttributeValue("colspan", 1); }
		}

		public string href {
			get {
				string h = mNode.GetAttributeValue("href", null);
				if (h == null) return "";
				return new Uri(new Uri(mDocument.Url), HtmlEntity.DeEntitize(h)).AbsoluteUri;
			}
		}
	}
}
