/*
 * Builds an HTML tag tree for a styled run of text or a hyperlink. Render creates an inner SPAN or
 * A tag that carries the text, defaults and child objects. It passes that tag through AddParent
 * with headline, size, paragraph and font-style tag names, keeping each returned tag as the
 * current outer one. Inline styles go onto whichever tag is outermost when the style step runs,
 * and Render returns the final outer tag.
 */
using System.Drawing;

namespace Brisavel.MX.Web.Html
{
	public class cHtmlText : cHtmlObject
	{
		// ** Eigenschaften **
		public static readonly cHtmlText NewLine;
		public tWebAlignH AlignH;
		public tWebAlignV AlignV;
		public Color BackColor;
		public bool FontBold;
		public bool FontCode;
		public Color FontColor;
		public tWebFontHeadline FontHeadline;
		public bool FontItalic;
		public tWebFontPosition FontPosition;
		public tWebFontSize FontSize;
		public bool FontStrikeout;
		public bool FontUnderline;
		public cWebUnit Height;
		public bool LinkIcon;
		public string LinkTarget;
		public string LinkUrl;
		public bool Paragraph;
		public object Text;
		public cWebUnit Width;
		public bool Xtf;

		// ---* Konstruktoren/Destruktoren *---
		static cHtmlText()
		{
			NewLine = new cHtmlText();
			NewLine.Text = "\n";
		}
		public cHtmlText() : this("", "") { }
		public cHtmlText(string Id) : this(Id, "") { }

		/// <summary>
		/// Empty strings, Color.Empty and cWebUnit.Empty mean "not set"; Render tests for them to
		/// skip the matching attribute or style. Paragraph and the font flags keep their default
		/// false.
		/// </summary>
		public cHtmlText(string Id, string Name) : base(Id, Name)
		{
			this.AlignH = tWebAlignH.Default;
			this.AlignV = tWebAlignV.Default;
			this.BackColor = Color.Empty;
			this.FontColor = Color.Empty;
			this.FontHeadline = tWebFontHeadline.Default;
			this.FontPosition = tWebFontPosition.Default;
			this.FontSize = tWebFontSize.Default;
			this.Height = cWebUnit.Empty;
			this.LinkIcon = false;
			this.LinkTarget = "";
			this.LinkUrl = "";
			this.Text = "";
			this.Width = cWebUnit.Empty;
			this.Xtf = false;
		}

		// ** Methoden **
		public override cHtmlTag Render() 
		{
			cHtmlTag HtmlTag1;
			cHtmlTag HtmlTag2;

			// ** Text.
			if (this.LinkUrl == "") 
			{
				HtmlTag1 = new cHtmlTag("SPAN");
				// HtmlTag2 tracks the outermost tag so far; without a headline it stays the same
				// object as HtmlTag1.
				switch (this.FontHeadline) 
				{
					case tWebFontHeadline.Standard1:
						HtmlTag2 = base.AddParent("H1", HtmlTag1);
						break;
					case tWebFontHeadline.Standard2:
						HtmlTag2 = base.AddParent("H2", HtmlTag1);
						break;
					case tWebFontHeadline.Standard3:
						HtmlTag2 = base.AddParent("H3", HtmlTag1);
						break;
					default:
						HtmlTag2 = HtmlTag1;
						break;
				}
				// Example: headline Standard2 plus size Small means the SMALL tag is added around
				// the H2 result, so HtmlTag2 becomes the SMALL tag.
				switch (this.FontSize) 
				{
					case tWebFontSize.Big:
						HtmlTag2 = base.AddParent("BIG", HtmlTag2);
						break;
					case tWebFontSize.Small:
						HtmlTag2 = base.AddParent("SMALL", HtmlTag2);
						break;
					case tWebFontSize.Sub:
						HtmlTag2 = base.AddParent("SUB", HtmlTag2);
						break;
					case tWebFontSize.Sup:
						HtmlTag2 = base.AddParent("SUP", HtmlTag2);
						break;
				}
			}
			else 
			{
				HtmlTag1 = new cHtmlTag("A");
				switch (this.FontHeadline) 
				{
					case tWebFontHeadline.Standard1:
						HtmlTag2 = base.AddParent("H1", HtmlTag1);
						break;
					case tWebFontHeadline.Standard2:
						HtmlTag2 = base.AddParent("H2", HtmlTag1);
						break;
					case tWebFontHeadline.Standard3:
						HtmlTag2 = base.AddParent("H3", HtmlTag1);
						break;
					default:
						HtmlTag2 = HtmlTag1;
						break;
				}
				switch (this.FontSize) 
				{
					case tWebFontSize.Big:
						HtmlTag2 = base.AddParent("BIG", HtmlTag2);
						break;
					case tWebFontSize.Small:
						HtmlTag2 = base.AddParent("SMALL", HtmlTag2);
						break;
					case tWebFontSize.Sub:
						HtmlTag2 = base.AddParent("SUB", HtmlTag2);
						break;
					case tWebFontSize.Sup:
						HtmlTag2 = base.AddParent("SUP", HtmlTag2);
						break;
				}
				HtmlTag1.Attributes.Add("href", this.LinkUrl);
				// The target attribute is written only when a target was given.
				if (this.LinkTarget != "")
					HtmlTag1.Attributes.Add("target", this.LinkTarget);
			}

			// ** Absatz.
			if (this.Paragraph) 
			{
				// A plain SPAN is renamed to P, so no extra element is added; a link keeps its A
				// tag and gets a P parent instead.
				if (HtmlTag1.Tag == "SPAN")
					HtmlTag1.Tag = "P";
				else
					HtmlTag2 = base.AddParent("P", HtmlTag2);
			}

			// ** Style.
			if (this.BackColor != Color.Empty)
				HtmlTag2.Styles.Add("background-color", cHtmlText.EncodeColor(this.BackColor));
			if (this.FontColor != Color.Empty)
				HtmlTag2.Styles.Add("color", cHtmlText.EncodeColor(this.FontColor));
			if (!this.Height.IsEmpty)
				HtmlTag2.Styles.Add("height", this.Height.ToString());
			if (!this.Width.IsEmpty)
				HtmlTag2.Styles.Add("width", this.Width.ToString());
			switch (this.AlignH) 
			{
				case tWebAlignH.Center:
					HtmlTag2.Styles.Add("text-align", "center");
					break;
				case tWebAlignH.Left:
					HtmlTag2.Styles.Add("text-align", "left");
					break;
				case tWebAlignH.Right:
					HtmlTag2.Styles.Add("text-align", "right");
					break;
			}
			switch (this.AlignV) 
			{
				case tWebAlignV.Bottom:
					HtmlTag2.Styles.Add("vertical-align", "bottom");
					break;
				case tWebAlignV.Middle:
					HtmlTag2.Styles.Add("vertical-align", "middle");
					break;
				case tWebAlignV.Top:
					HtmlTag2.Styles.Add("vertical-align", "top");
					break;
			}
			// The mxln class is checked after AddDefaults. It is added only for a link with
			// LinkIcon set and an empty Class.
			base.AddDefaults(HtmlTag1);
			if (this.LinkUrl != "" && this.LinkIcon && this.Class == "")
				HtmlTag1.Attributes.Add("class", "mxln");
			// These wrappers come after the style step, so they sit outside the styled tag. They
			// are applied in the order B, PRE, I, S, U, leaving U outermost.
			if (this.FontBold)
				HtmlTag2 = base.AddParent("B", HtmlTag2);
			if (this.FontCode)
				HtmlTag2 = base.AddParent("PRE", HtmlTag2);
			if (this.FontItalic)
				HtmlTag2 = base.AddParent("I", HtmlTag2);
			if (this.FontStrikeout)
				HtmlTag2 = base.AddParent("S", HtmlTag2);
			if (this.FontUnderline)
				HtmlTag2 = base.AddParent("U", HtmlTag2);
			// Xtf decides whether the text goes into the tag's Xtf or Text member. A null Text
			// throws here.
			if (this.Xtf) 
			{
				HtmlTag1.Xtf = this.Text.ToString();
			} 
			else 
			{
				HtmlTag1.Text = this.Text.ToString();
			}

			// ** Kindobjekte rendern.
			base.AddChilds(HtmlTag1);

			// ** Rückgabewert setzen.
			return HtmlTag2;

		}

	}
}
