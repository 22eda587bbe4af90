/*
 * Builds a tree of page elements (text, links, images, boxes, frames, forms, tables and bars) and
 * turns it into a tree of cHtmlTag objects whose string form is the page markup. Each cHtmlObject
 * keeps its children in a list; Add and Insert set the child's Parent, and Page climbs those
 * parents to the cHtmlPage root, caching it until Parent is set again. Rendering starts at the
 * root: cHtmlPage builds the head, then AddChilds calls Render on each child in turn, so the whole
 * tree is rendered depth first. Boxes with a session cookie append script lines to the page's
 * CodeEnd while rendering, and the page emits CodeEnd only after its body children are rendered.
 * Columns, rows and cells throw on the plain Render and are rendered through overloads that
 * receive class names from their table.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Text;

namespace Brisavel.MX.Web.Html {
	/// <summary>
	/// Base of every element. The public strings default to "" so that AddDefaults can treat "" as
	/// "not set". Children live in mItems, which Delete sets to null when the last child goes and
	/// Add or Insert create again.
	/// </summary>
	public abstract class cHtmlObject {
		public string Class;
		public string OnClickSingle, OnClickDouble;
		public string OnKeyDown, OnKeyPress, OnKeyUp;
		public string OnMouseDown, OnMouseMove, OnMouseOut, OnMouseOver, OnMouseUp;
		public string Title;
		public readonly string Id;
		public readonly string Name;
		private ArrayList mItems;
		private cHtmlPage mPage;
		private cHtmlObject mParent;
		public cHtmlObject(string Id, string Name) {
			this.Id = Id;
			this.Name = Name;
			Class = "";
			OnClickSingle = "";
			OnClickDouble = "";
			OnKeyDown = "";
			OnKeyPress = "";
			OnKeyUp = "";
			OnMouseDown = "";
			OnMouseMove = "";
			OnMouseOver = "";
			OnMouseOut = "";
			OnMouseUp = "";
			Title = "";
			mItems = new ArrayList();
		}
		/// <summary>
		/// Sets the child's Parent before storing it, which also clears the child's cached Page so
		/// it is looked up again under the new parent.
		/// </summary>
		public void Add(cHtmlObject Object) {
			if (mItems == null) mItems = new ArrayList();
			Object.Parent = this;
			mItems.Add(Object);
		}
		/// <summary>
		/// Adds the one shared cHtmlFloatTerminator.Default instance, so its Parent ends up as
		/// whichever container added it last.
		/// </summary>
		public void AddFloatTerminator() {
			Add(cHtmlFloatTerminator.Default);
		}
		/// <summary>
		/// Images added this way get Middle vertical alignment, for which cHtmlImage.Render adds no
		/// class.
		/// </summary>
		public void AddImage(string Url) {
			cHtmlImage O;
			O = new cHtmlImage();
			O.AlignV = tWebAlignV.Middle;
			O.Url = Url;
			Add(O);
		}
		public void AddLink(object Text, string LinkUrl) {
			cHtmlText O;
			O = new cHtmlText();
			O.LinkUrl = LinkUrl;
			O.Text = Text;
			Add(O);
		}
		public void AddLink(object Text, string LinkUrl, string LinkTarget) {
			cHtmlText O;
			O = new cHtmlText();
			O.LinkTarget = LinkTarget;
			O.LinkUrl = LinkUrl;
			O.Text = Text;
			Add(O);
		}
		public void AddNewLine() {
			Add(cHtmlText.NewLine);
		}
		public void AddText(object Text) {
			cHtmlText O;
			O = new cHtmlText();
			O.Text = Text;
			Add(O);
		}
		public void AddText(object Text, Color FontColor) {
			cHtmlText O;
			O = new cHtmlText();
			O.FontColor = FontColor;
			O.Text = Text;
			Add(O);
		}
		public virtual void Clear() {
			if (mItems != null) mItems.Clear();
		}
		/// <summary>
		/// Sets the list to null once it is empty; Count then reports 0, and Add or Insert make a
		/// new list.
		/// </summary>
		public void Delete(cHtmlObject Object) {
			mItems.Remove(Object);
			if (mItems.Count == 0) mItems = null;
		}
		public void Delete(int Index) {
			mItems.RemoveAt(Index);
			if (mItems.Count == 0) mItems = null;
		}
		public void Insert(int Index, cHtmlObject Object) {
			if (mItems == null) mItems = new ArrayList();
			Object.Parent = this;
			mItems.Insert(Index, Object);
		}
		/// <summary>
		/// The base returns an empty SPAN; subclasses that do not override Render produce only
		/// that.
		/// </summary>
		public virtual cHtmlTag Render() {
			return new cHtmlTag("SPAN");
		}
		public override string ToString() {
			return Render().ToString();
		}
		/// <summary>
		/// Reads straight from the list, so the index must be below Count.
		/// </summary>
		public cHtmlObject this[int Index] {
			get { return (cHtmlObject)mItems[Index]; }
		}
		public int Count {
			get { return mItems == null ? 0 : mItems.Count; }
		}
		/// <summary>
		/// Setting the parent drops the cached page of this object only; its own children keep
		/// whatever Page they cached.
		/// </summary>
		public cHtmlObject Parent {
			get { return mParent; }
			set {
				mParent = value;
				mPage = null;
			}
		}
		/// <summary>
		/// Found on first use by walking up through Parent and kept in mPage until Parent changes.
		/// The walk only succeeds for an object that has a cHtmlPage as itself or among its
		/// ancestors.
		/// </summary>
		public cHtmlPage Page {
			get {
				if (mPage == null) mPage = GetPage(0);
				return mPage;
			}
		}
		/// <summary>
		/// Renders each child in list order and appends the resulting tag, so output order follows
		/// Add and Insert order.
		/// </summary>
		protected void AddChilds(cHtmlTag Parent) {
			if (mItems == null) return;
			for (int i = 0; i < mItems.Count; i++) Parent.Add(((cHtmlObject)mItems[i]).Render());
		}
		/// <summary>
		/// A plain SPAN is renamed in place instead of being wrapped. For example AddParent("B",
		/// span) returns that same tag now named B, while AddParent("B", anchorTag) returns a new B
		/// tag holding the anchor.
		/// </summary>
		protected cHtmlTag AddParent(string Tag, cHtmlTag Value) {
			cHtmlTag O;
			if (Value.Tag == "SPAN") {
				O = Value;
				O.Tag = Tag;
			} else {
				O = new cHtmlTag(Tag);
				O.Add(Value);
			}
			return O;
		}
		/// <summary>
		/// Writes only the attributes whose field is not "", so an object left at its defaults adds
		/// nothing here. Callers that want a different class set Attributes["class"] after this
		/// call.
		/// </summary>
		protected void AddDefaults(cHtmlTag Tag) {
			if (Class != "") Tag.Attributes.Add("class", Class);
			if (Id != "") Tag.Attributes.Add("id", Id);
			if (Name != "") Tag.Attributes.Add("name", Name);
			if (Title != "") Tag.Attributes.Add("title", Title);
			if (OnClickSingle != "") Tag.Attributes.Add("onclick", OnClickSingle);
			if (OnClickDouble != "") Tag.Attributes.Add("ondblclick", OnClickDouble);
			if (OnKeyDown != "") Tag.Attributes.Add("onkeydown", OnKeyDown);
			if (OnKeyPress != "") Tag.Attributes.Add("onkeypress", OnKeyPress);
			if (OnKeyUp != "") Tag.Attributes.Add("onkeyup", OnKeyUp);
			if (OnMouseDown != "") Tag.Attributes.Add("onmousedown", OnMouseDown);
			if (OnMouseOver != "") Tag.Attributes.Add("onmouseover", OnMouseOver);
			if (OnMouseOut != "") Tag.Attributes.Add("onmouseout", OnMouseOut);
			if (OnMouseMove != "") Tag.Attributes.Add("onmousemove", OnMouseMove);
			if (OnMouseUp != "") Tag.Attributes.Add("onmouseup", OnMouseUp);
		}
		/// <summary>
		/// Pads each channel to two lowercase hex digits because Convert.ToString(byte, 16) drops
		/// leading zeros. For example R=10, G=200, B=5 gives "#" + "0a" + "c8" + "05" = "#0ac805".
		/// Alpha is ignored.
		/// </summary>
		public static string EncodeColor(Color Value) {
			StringBuilder O;
			O = new StringBuilder(8);
			O.Append('#');
			if (Value.R < 16) O.Append('0');
			O.Append(Convert.ToString(Value.R, 16));
			if (Value.G < 16) O.Append('0');
			O.Append(Convert.ToString(Value.G, 16));
			if (Value.B < 16) O.Append('0');
			O.Append(Convert.ToString(Value.B, 16));
			return O.ToString();
		}
		/// <summary>
		/// Level counts the steps up the parent chain and stops the walk with an exception after
		/// more than 255 steps, which also ends a parent cycle.
		/// </summary>
		private cHtmlPage GetPage(int Level) {
			if (this is cHtmlPage) return (cHtmlPage)this;
			else {
				if (Level > byte.MaxValue) throw new Exception("Recursive execution terminated (Level=" + Level + ") !");
				return mParent.GetPage(Level + 1);
			}
		}
	}
	public class cHtmlAnchor : cHtmlObject {
		public cHtmlAnchor(string Name)
			: base("", Name) {
		}
		/// <summary>
		/// Emits only a named A tag, so it marks a jump target and carries no other attribute.
		/// </summary>
		public override cHtmlTag Render() {
			cHtmlTag Result;
			Result = new cHtmlTag("A");
			Result.Attributes.Add("name", Name);
			return Result;
		}
	}
	/// <summary>
	/// Holds bar items in its own list, separate from the child list of the base class. The
	/// constructor takes Name before Id and passes them to the base in the reverse order.
	/// </summary>
	public class cHtmlBar : cHtmlObject {
		public Color BorderColor;
		public tWebDirection Direction;
		private ArrayList mItems;
		public cHtmlBar()
			: this("", "") {
		}
		public cHtmlBar(string Name, string Id)
			: base(Id, Name) {
			mItems = new ArrayList();
			BorderColor = Color.Empty;
			Class = "mxbr";
			Direction = tWebDirection.Default;
		}
		public cHtmlBarItem Add(long Value, Color Color) {
			cHtmlBarItem O;
			O = new cHtmlBarItem(Value, Color);
			mItems.Add(O);
			return O;
		}
		public cHtmlBarItem Add(long Value, Color Color, string Title) {
			cHtmlBarItem O;
			O = new cHtmlBarItem(Value, Color, Title);
			mItems.Add(O);
			return O;
		}
		public void Add(cHtmlBarItem Item) {
			mItems.Add(Item);
		}
		public cHtmlBarItem this[int Index] {
			get { return (cHtmlBarItem)mItems[Index]; }
		}
		public int Count {
			get { return mItems.Count; }
		}
	}
	/// <summary>
	/// One segment of a bar: a numeric amount, a fill color and an optional tooltip.
	/// </summary>
	public class cHtmlBarItem {
		public Color Color;
		public string Title;
		public long mValue;
		public cHtmlBarItem() {
			Color = Color.Empty;
			Title = "";
		}
		public cHtmlBarItem(long Value, Color Color) {
			this.Color = Color;
			mValue = Value;
			Title = "";
		}
		public cHtmlBarItem(long Value, Color Color, string Title) {
			this.Color = Color;
			this.Title = Title;
			mValue = Value;
		}
		/// <summary>
		/// A segment whose Color is Empty reports 0, whatever amount was stored.
		/// </summary>
		public long Value {
			get { return Color == Color.Empty ? 0 : mValue; }
			set { mValue = value; }
		}
		/// <summary>
		/// Scales one dimension by this item's share of Total. When Vertical, the height is
		/// Height.Value * Value / Total (a 200 px height with Value 30 and Total 120 gives 50).
		/// Otherwise the width is scaled the same way from Width. Percent units also multiply by
		/// 100. Note that W ends up in the height style and H in the width style.
		/// </summary>
		internal cHtmlTag Render(string Class, cWebUnit Width, cWebUnit Height, long Total, bool Vertical) {
			cHtmlTag Result;
			cWebUnit W;
			W = Height;
			if (Vertical)
				switch (Height.Type) {
					case tWebUnitType.Pixel:
						W = new cWebUnit(Height.Value * Value / Total);
						break;
					case tWebUnitType.Percent:
						W = new cWebUnit(Height.Value * 100f * Value / Total);
						break;
				}
			cWebUnit H;
			H = Width;
			if (!Vertical)
				switch (Width.Type) {
					case tWebUnitType.Pixel:
						H = new cWebUnit(Width.Value * Value / Total);
						break;
					case tWebUnitType.Percent:
						H = new cWebUnit(Width.Value * 100f * Value / Total);
						break;
				}
			Result = new cHtmlTag("DIV");
			Result.Attributes.Add("class", Class);
			if (Title != "") Result.Attributes.Add("title", Title);
			Result.Styles.Add("height", W.ToString());
			Result.Styles.Add("width", H.ToString());
			// Black segments get no inline background style; every other color, Empty included, is
			// written through EncodeColor.
			if (Color != Color.Black) Result.Styles.Add("background", cHtmlObject.EncodeColor(Color));
			return Result;
		}
	}
	/// <summary>
	/// A DIV panel with optional size, absolute position, float, overflow and a header. When Id is
	/// set and the header is enabled, the header becomes a toggle link.
	/// </summary>
	public class cHtmlBox : cHtmlObject {
		public tWebAlignH AlignH;
		public tWebFloat Float;
		public bool HeaderEnabled;
		public string HeaderText, HeaderTitle;
		public cWebUnit Height, Left;
		public string SessionCookie;
		public string Text;
		public cWebUnit Top;
		public tWebOverflow Overflow;
		public cWebUnit Width;
		public bool Visible;
		public cHtmlBox()
			: this("") {
		}
		public cHtmlBox(string Id)
			: base(Id, "") {
			Class = "mxbx";
			AlignH = tWebAlignH.Default;
			Float = tWebFloat.Default;
			HeaderEnabled = true;
			HeaderText = "";
			HeaderTitle = "";
			Height = cWebUnit.Empty;
			Left = cWebUnit.Empty;
			SessionCookie = "";
			Text = "";
			Top = cWebUnit.Empty;
			Overflow = tWebOverflow.Default;
			Width = cWebUnit.Empty;
			Visible = true;
		}
		/// <summary>
		/// Float and Overflow left at Default add no style. Setting Left or Top also sets
		/// position:absolute.
		/// </summary>
		public override cHtmlTag Render() {
			cHtmlTag Result;
			Result = new cHtmlTag("DIV");
			switch (Float) {
				case tWebFloat.None:
					Result.Styles["float"] = "none";
					break;
				case tWebFloat.Left:
					Result.Styles["float"] = "left";
					break;
				case tWebFloat.Right:
					Result.Styles["float"] = "right";
					break;
			}
			switch (Overflow) {
				case tWebOverflow.Auto:
					Result.Styles["overflow"] = "auto";
					break;
				case tWebOverflow.Hidden:
					Result.Styles["overflow"] = "hidden";
					break;
				case tWebOverflow.Scroll:
					Result.Styles["overflow"] = "scroll";
					break;
				case tWebOverflow.Visible:
					Result.Styles["overflow"] = "visible";
					break;
			}
			if (!Height.IsEmpty) Result.Styles["height"] = Height.ToString();
			if (!Width.IsEmpty) Result.Styles["width"] = Width.ToString();
			if (!Left.IsEmpty) {
				Result.Styles["position"] = "absolute";
				Result.Styles["left"] = Left.ToString();
			}
			if (!Top.IsEmpty) {
				Result.Styles["position"] = "absolute";
				Result.Styles["top"] = Top.ToString();
			}
			// Without header text the content and the default attributes go on the outer DIV
			// itself. With header text the outer DIV holds two DIVs, one for the header and one
			// for the content, and the content DIV carries the id, events and the class Class +
			// '3'. With the default class "mxbx" the two DIVs get "mxbx1" and "mxbx3".
			if (HeaderText == "") RenderContent(Result);
			else {
				Result.Attributes.Remove("class");
				cHtmlTag O;
				O = Result.Add("DIV");
				RenderHeader(O);
				O = Result.Add("DIV");
				RenderContent(O);
				// This runs after RenderContent, so it replaces the class that AddDefaults wrote.
				O.Attributes["class"] = Class + '3';
			}
			return Result;
		}
		/// <summary>
		/// Text is written as the tag text before the child elements are appended.
		/// </summary>
		private void RenderContent(cHtmlTag Result) {
			AddDefaults(Result);
			switch (AlignH) {
				case tWebAlignH.Center:
					Result.Styles.Add("text-align", "center");
					break;
				case tWebAlignH.Left:
					Result.Styles.Add("text-align", "left");
					break;
				case tWebAlignH.Right:
					Result.Styles.Add("text-align", "right");
					break;
			}
			if (!Visible) Result.Styles.Add("display", "none");
			Result.Text = Text.ToString();
			AddChilds(Result);
		}
		/// <summary>
		/// The header is a link only when HeaderEnabled is true and Id is not "". The link calls
		/// mxbx0 with the Id and has the id Id + ":0". Its class is Class + "2v" when Visible is
		/// true and Class + "2h" when not.
		/// </summary>
		private void RenderHeader(cHtmlTag Result) {
			Result.Attributes.Add("class", Class + '1');
			if (HeaderEnabled && Id != "") {
				cHtmlTag O;
				string R;
				// A session cookie adds an mxbx1 call to the page's closing script and an mxbx2
				// call after mxbx0 in the link. This needs Page, so the box must already sit under
				// a cHtmlPage when it is rendered.
				if (SessionCookie == "") R = "";
				else {
					Page.CodeEnd.Add("mxbx1('" + SessionCookie + "','" + Id + "');");
					R = ";mxbx2('" + SessionCookie + "','" + Id + "')";
				}
				O = Result.Add("A");
				O.Attributes.Add("href", "javascript:mxbx0('" + Id + "')" + R);
				O.Attributes.Add("class", Class + (Visible ? "2v" : "2h"));
				O.Attributes.Add("id", Id + ":0");
				if (HeaderTitle != "") O.Attributes.Add("title", HeaderTitle);
				O.Text = HeaderText;
			} else Result.Text = HeaderText;
		}
	}
	/// <summary>
	/// A table cell. It is rendered only through Render(string), with the class chosen by its row.
	/// </summary>
	public class cHtmlCell : cHtmlObject {
		public string Text;
		public cHtmlCell(string Class)
			: base("", "") {
			Text = "";
		}
		public override cHtmlTag Render() {
			throw new NotSupportedException();
		}
		/// <summary>
		/// Stores the given class in this.Class before AddDefaults, so the class from the last
		/// render stays on the cell.
		/// </summary>
		public cHtmlTag Render(string Class) {
			cHtmlTag Result;
			this.Class = Class;
			Result = new cHtmlTag("TD");
			AddDefaults(Result);
			Result.Text = Text;
			AddChilds(Result);
			return Result;
		}
	}
	/// <summary>
	/// One column's header or footer cell. Id is the table id that the sort link passes back, and
	/// Index is the column's position.
	/// </summary>
	public class cHtmlColumn : cHtmlObject {
		public tWebTableSort Sort;
		public string HeaderText;
		public string FooterText;
		private string mId;
		private int mIndex;
		public cHtmlColumn(int Index, string Id)
			: this(Index, Id, "") {
		}
		public cHtmlColumn(int Index, string Id, string HeaderText)
			: base("", "") {
			this.HeaderText = HeaderText;
			Sort = tWebTableSort.None;
			mId = Id;
			mIndex = Index;
		}
		public override cHtmlTag Render() {
			throw new NotSupportedException();
		}
		/// <summary>
		/// The header cell is a sort link only when Sort is not None and the table id is not "".
		/// Footer cells always get plain FooterText. The link class is the cell class plus 'n', 'a'
		/// or 'd' (for example "mxtb5a" for ascending), and for table "t1", column 2, the href is
		/// "javascript:mxtb0('t1',2)".
		/// </summary>
		public cHtmlTag Render(string Class, bool Header) {
			cHtmlTag Result;
			this.Class = Class;
			Result = new cHtmlTag("TD");
			AddDefaults(Result);
			if (Sort == tWebTableSort.None || mId == "" || !Header) Result.Text = Header ? HeaderText : FooterText;
			else {
				cHtmlTag O;
				O = new cHtmlTag("A");
				O.Text = HeaderText;
				switch (Sort) {
					case tWebTableSort.Default:
						O.Attributes.Add("class", Class + 'n');
						break;
					case tWebTableSort.Ascending:
						O.Attributes.Add("class", Class + 'a');
						break;
					case tWebTableSort.Descending:
						O.Attributes.Add("class", Class + 'd');
						break;
				}
				O.Attributes.Add("href", "javascript:mxtb0('" + mId + "'," + mIndex + ')');
				Result.Add(O);
			}
			return Result;
		}
	}
	/// <summary>
	/// Creates one cHtmlColumn per given text, numbered from 0 and tied to the table id.
	/// HeaderVisible starts true and FooterVisible false.
	/// </summary>
	public class cHtmlColumns : cHtmlObject {
		public bool FooterVisible;
		public bool HeaderVisible;
		private ArrayList mItems;
		public cHtmlColumns(string Id, string[] ColumnTextes)
			: base("", "") {
			HeaderVisible = true;
			mItems = new ArrayList();
			for (int i = 0; i < ColumnTextes.Length; i++) mItems.Add(new cHtmlColumn(i, Id, ColumnTextes[i]));
		}
		public override cHtmlTag Render() {
			throw new NotSupportedException();
		}
		/// <summary>
		/// Renders the header or footer row. With Class "" the row gets "mxtb1" or "mxtb2" and the
		/// cells "mxtb5"; with Class "grid" they get "grid1", "grid2" and "grid5".
		/// </summary>
		public cHtmlTag Render(string Class, bool Header) {
			cHtmlTag Result;
			string S;
			if (Class == "") {
				this.Class = Header ? "mxtb1" : "mxtb2";
				S = "mxtb5";
			} else {
				this.Class = Header ? Class + '1' : Class + '2';
				S = Class + '5';
			}
			Result = new cHtmlTag("TR");
			AddDefaults(Result);
			for (int i = 0; i < mItems.Count; i++) Result.Add(((cHtmlColumn)mItems[i]).Render(S, Header));
			return Result;
		}
		public cHtmlColumn this[int Index] {
			get { return (cHtmlColumn)mItems[Index]; }
		}
		public int Count {
			get { return mItems.Count; }
		}
	}
	/// <summary>
	/// Renders a P with clear:both so that later content starts below floated boxes and frames.
	/// </summary>
	public class cHtmlFloatTerminator : cHtmlObject {
        public static readonly cHtmlFloatTerminator Default;
		static cHtmlFloatTerminator()
        {
            Default = new cHtmlFloatTerminator();
        }

        public cHtmlFloatTerminator()
            : base("", "")
        {
        }
        public override cHtmlTag Render()
        {
            cHtmlTag Result;
            Result = new cHtmlTag("P");
            Result.Styles.Add("clear", "both");
            return Result;
        }
    }
    public class cHtmlForm : cHtmlObject {
        public string Action;
        public cHtmlForm()
            : this("")
        {
        }
        public cHtmlForm(string Id)
            : base(Id, "")
        {
            Action = "";
        }
        /// <summary>
        /// The action attribute is written even when Action is "".
        /// </summary>
        public override cHtmlTag Render()
        {
            cHtmlTag Result;
            Result = new cHtmlTag("FORM");
            Result.Attributes.Add("action", Action);
            AddDefaults(Result);
            AddChilds(Result);
            return Result;
        }
    }
    /// <summary>
    /// With no Url the frame is a DIV that renders its children; with a Url it becomes an IFRAME
    /// and its child list is not rendered.
    /// </summary>
    public class cHtmlFrame : cHtmlObject {
        public tWebFloat Float;
        public cWebUnit Height, Left, Top;
        public string Url;
        public bool Visible;
        public cWebUnit Width;
        public cHtmlFrame()
            : this("")
        {
        }
        public cHtmlFrame(string Id)
            : base(Id, "")
        {
            Float = tWebFloat.Default;
            Height = cWebUnit.Empty;
            Left = cWebUnit.Empty;
            Top = cWebUnit.Empty;
            Url = "";
            Visible = true;
            Width = cWebUnit.Empty;
        }
        /// <summary>
        /// Float left at Default adds no style, and Left or Top switch the frame to absolute
        /// positioning as in cHtmlBox.
        /// </summary>
        public override cHtmlTag Render()
        {
            cHtmlTag Result;
            if (Url == "") Result = new cHtmlTag("DIV");
            else {
                Result = new cHtmlTag("IFRAME");
                Result.Attributes.Add("src", Url);
            }
            AddDefaults(Result);
            switch (Float) {
                case tWebFloat.None:
                    Result.Styles.Add("float", "none");
                    break;
                case tWebFloat.Left:
                    Result.Styles.Add("float", "left");
                    break;
                case tWebFloat.Right:
                    Result.Styles.Add("float", "right");
                    break;
            }
            if (!Height.IsEmpty) Result.Styles.Add("height", Height.ToString());
            if (!Width.IsEmpty) Result.Styles.Add("width", Width.ToString());
            if (!Left.IsEmpty) {
                Result.Styles["position"] = "absolute";
                Result.Styles["left"] = Left.ToString();
            }
            if (!Top.IsEmpty) {
                Result.Styles["position"] = "absolute";
                Result.Styles["top"] = Top.ToString();
            }
            if (!Visible) Result.Styles.Add("display", "none");
            if (Url == "") AddChilds(Result);
            return Result;
        }
    }
    public class cHtmlImage : cHtmlObject {
        public tWebAlignH AlignH;
        public tWebAlignV AlignV;
        public cWebUnit Height;
        public cWebUnit Width;
        public string Url;
        public cHtmlImage()
            : this("")
        {
        }
        public cHtmlImage(string Id)
            : base(Id, "")
        {
            AlignH = tWebAlignH.Default;
            AlignV = tWebAlignV.Default;
            Height = cWebUnit.Empty;
            Title = "";
            Width = cWebUnit.Empty;
            Url = "";
        }
        /// <summary>
        /// Always writes an empty alt. Bottom and Top vertical alignment replace the class with
        /// Class + '1' or Class + '2', or with "mxim1" or "mxim2" when Class is "". Default and
        /// Middle leave the class from AddDefaults as it is.
        /// </summary>
        public override cHtmlTag Render()
        {
            cHtmlTag Result;
            Result = new cHtmlTag("IMG");
            AddDefaults(Result);
            Result.Attributes.Add("src", Url);
            Result.Attributes.Add("alt", "");
            if (!Height.IsEmpty) Result.Styles.Add("height", Height.ToString());
            if (!Width.IsEmpty) Result.Styles.Add("width", Width.ToString());
            switch (AlignH) {
                case tWebAlignH.Center:
                    Result.Styles.Add("text-align", "center");
                    break;
                case tWebAlignH.Left:
                    Result.Styles.Add("text-align", "left");
                    break;
                case tWebAlignH.Right:
                    Result.Styles.Add("text-align", "right");
                    break;
            }
            switch (AlignV) {
                case tWebAlignV.Bottom:
                    Result.Attributes["class"] = Class == "" ? "mxim1" : Class + '1';
                    break;
                case tWebAlignV.Top:
                    Result.Attributes["class"] = Class == "" ? "mxim2" : Class + '2';
                    break;
            }
            return Result;
        }
    }
    /// <summary>
    /// Root of the tree and the object that Page resolves to. Scripts and Stylesheets hold names
    /// without extensions; Render adds ".js" and ".css". CodeBegin and CodeEnd hold inline script
    /// text for the head and for the end of the body.
    /// </summary>
    public class cHtmlPage : cHtmlObject {
        public string Author;
        public string OnLoad, OnUnload;
        public readonly StringCollection CodeBegin;
        public readonly StringCollection CodeEnd;
        public readonly StringCollection Scripts;
        public readonly StringCollection Stylesheets;
        public cHtmlPage() : base("", "")
        {
            Author = "";
            OnLoad = "";
            OnUnload = "";
            CodeBegin = new StringCollection();
            CodeEnd = new StringCollection();
            Scripts = new StringCollection();
            Scripts.Add("mxhtml");
            Stylesheets = new StringCollection();
            Stylesheets.Add("mxhtml");
        }
        /// <summary>
        /// Resets to the state the constructor creates: no children, no inline code, and only the
        /// "mxhtml" script and stylesheet.
        /// </summary>
        public override void Clear() {
            base.Clear();
            CodeBegin.Clear();
            CodeEnd.Clear();
            Scripts.Clear();
            Scripts.Add("mxhtml");
            Stylesheets.Clear();
            Stylesheets.Add("mxhtml");
        }
        /// <summary>
        /// Title is written into the head TITLE, and AddDefaults is not used for the page.
        /// </summary>
        public override cHtmlTag Render() {
            cHtmlTag Result;
            cHtmlTag Header, Body;
            cHtmlTag O;
            Result = new cHtmlTag("HTML");
            Header = Result.Add("HEAD");
            O = Header.Add("TITLE");
            O.Text = Title;
            if (Author != "") {
                O = Header.Add("META");
                O.Attributes.Add("name", "author");
                O.Attributes.Add("content", Author);
            }
            O = Header.Add("META");
            O.Attributes.Add("name", "generator");
            O.Attributes.Add("content", "Brisavel HTML WebGenerator");
            for (int i = 0; i < Stylesheets.Count; i++) {
                O = Header.Add("LINK");
                O.Attributes.Add("type", "text/css");
                O.Attributes.Add("rel", "stylesheet");
                O.Attributes.Add("href", Stylesheets[i] + ".css");
            }
            for (int i = 0; i < Scripts.Count; i++) {
                O = Header.Add("SCRIPT");
                O.Attributes.Add("type", "text/javascript");
                O.Attributes.Add("src", Scripts[i] + ".js");
            }
            if (CodeBegin.Count > 0) {
                O = Header.Add("SCRIPT");
                O.Attributes.Add("type", "text/javascript");
                // The pieces are joined with no separator, so each entry must end its own
                // statements.
                for (int i = 0; i < CodeBegin.Count; i++) O.Html = O.Html + CodeBegin[i];
            }
            Body = Result.Add("BODY");
            if (OnLoad != "") Body.Attributes.Add("onload", OnLoad);
            if (OnUnload != "") Body.Attributes.Add("onunload", OnUnload);
            // Children are rendered before the CodeEnd block is built, so script lines that boxes
            // add while rendering are included in it.
            AddChilds(Body);
            if (CodeEnd.Count > 0) {
                O = Body.Add("SCRIPT");
                O.Attributes.Add("type", "text/javascript");
                for (int i = 0; i < CodeEnd.Count; i++) O.Html = O.Html + CodeEnd[i];
            }
            return Result;
        }
        /// <summary>
        /// Overwrites the named file with the full page text, written as ASCII, and closes the
        /// writer even when writing throws.
        /// </summary>
        public void Save(string Name) {
            StreamWriter O;
            O = new StreamWriter(Name, false, Encoding.ASCII);
            try { O.Write(ToString()); } finally { O.Close(); }
        }
        /// <summary>
        /// Puts the doctype line before the markup; base.ToString renders the tree anew on every
        /// call.
        /// </summary>
        public override string ToString() {
            return "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Strict//EN\">\r\n" + base.ToString();
        }
    }
    /// <summary>
    /// One table row, created with one cell per column.
    /// </summary>
    public class cHtmlRow : cHtmlObject {
        private ArrayList mItems;
        public cHtmlRow(int ColumnCount)
            : base("", "")
        {
            mItems = new ArrayList();
            for (int i = 0; i < ColumnCount; i++) mItems.Add(new cHtmlCell(Class));
        }
        public override cHtmlTag Render() {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Every cell gets "" when EmptyClass is true and Class + '4' otherwise.
        /// </summary>
        public cHtmlTag Render(string Class, bool EmptyClass) {
            cHtmlTag Result;
            this.Class = Class;
            Result = new cHtmlTag("TR");
            AddDefaults(Result);
            for (int i = 0; i < mItems.Count; i++) Result.Add(((cHtmlCell)mItems[i]).Render(EmptyClass ? "" : Class + '4'));
            return Result;
        }
        public cHtmlCell this[int ColumnIndex] {
            get { return (cHtmlCell)mItems[ColumnIndex]; }
        }
    }
    /// <summary>
    /// The header and footer rows come from Columns, and the data rows come from Add.
    /// </summary>
    public class cHtmlTable : cHtmlObject {
        public readonly cHtmlColumns Columns;
        private ArrayList mItems;
        /// <summary>
        /// Passes the table's own Id to the columns so that sort links can name the table.
        /// </summary>
        public cHtmlTable(string Id, params string[] ColumnTextes) : base(Id, "") {
            Columns = new cHtmlColumns(Id, ColumnTextes);
            mItems = new ArrayList();
        }
        /// <summary>
        /// Each new row gets as many cells as there are columns at that moment.
        /// </summary>
        public cHtmlRow Add() {
            cHtmlRow Result; Result = new cHtmlRow(Columns.Count); mItems.Add(Result); return Result;
        }
        /// <summary>
        /// The table class becomes Class + '0'. Data rows alternate: with Class "grid", rows 0, 1
        /// and 2 get "grid2", "grid3" and "grid2", and their cells "grid4". With Class "" they get
        /// "", "mxtb3" and "", and the cells get no class.
        /// </summary>
        public override cHtmlTag Render() {
            cHtmlTag Result; string S;
            Result = new cHtmlTag("TABLE");
            AddDefaults(Result);
            Result.Attributes.Add("cellspacing", "1");
            if (Class != "") Result.Attributes["class"] = Class + '0';
            if (Columns.HeaderVisible) Result.Add(Columns.Render(Class, true));
            for (int i = 0; i < mItems.Count; i++) {
                if (i % 2 > 0) S = Class == "" ? "mxtb3" : Class + '3';
                else S = Class == "" ? "" : Class + '2';
                Result.Add(((cHtmlRow)mItems[i]).Render(S, Class == ""));
            }
            if (Columns.FooterVisible) Result.Add(Columns.Render(Class, false));
            return Result;
        }
        public cHtmlRow this[int RowIndex] {
            get { return (cHtmlRow)mItems[RowIndex]; }
        }
        /// <summary>
        /// Takes the column index first and the row index second.
        /// </summary>
        public cHtmlCell this[int ColumnIndex, int RowIndex] {
            get { return ((cHtmlRow)mItems[RowIndex])[ColumnIndex]; }
        }
        public int Count {
            get { return mItems.Count; }
        }
    }
}
