/*
 * Builds a page holding a collapsible box with a table, a bold headline and a link, then checks
 * fragments of the rendered HTML. These include the escaping of the title, the cell text and the
 * link query.
 */
using System.Drawing;
using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;
using Xunit;

public class cHtmlPageTests
{
	[Fact]
	public void PageWithBoxTableAndTextIsRendered()
	{
		cHtmlPage Page = new cHtmlPage();
		Page.Title = "Orders & more";
		cHtmlBox Box = new cHtmlBox("orders");
		Box.HeaderText = "Orders";
		Box.SessionCookie = "sb";
		Box.Float = tWebFloat.Left;
		Box.Width = new cWebUnit(300);
		Page.Add(Box);
		cHtmlTable Table = new cHtmlTable("tb", "Item", "Price");
		cHtmlRow Row = Table.Add();
		Row[0].Text = "Ion <Engine>";
		Row[1].AddText("1,200", Color.Red);
		Box.Add(Table);
		cHtmlText Text = new cHtmlText();
		Text.Text = "Hello";
		Text.FontHeadline = tWebFontHeadline.H2;
		Text.FontBold = true;
		Page.Add(Text);
		Page.AddLink("Home", "index.html?a=1&b=2");

		string Html = Page.ToString();
		Assert.StartsWith("<!DOCTYPE html", Html);
		Assert.Contains("<TITLE>Orders &amp; more</TITLE>", Html);
		// The box's float and width go onto an outer DIV. Its header link calls mxbx0 with the box
		// id and mxbx2 with the session cookie name and the id.
		Assert.Contains("<DIV style=\"float:left;width:300px\"><DIV class=\"mxbx1\"><A href=\"javascript:mxbx0('orders');mxbx2('sb','orders')\"", Html);
		Assert.Contains("<DIV class=\"mxbx3\" id=\"orders\"><TABLE id=\"tb\" cellspacing=\"1\"><TR class=\"mxtb1\"><TD class=\"mxtb5\">Item</TD>", Html);
		Assert.Contains("<TR><TD>Ion &lt;Engine&gt;</TD><TD><SPAN style=\"color:#ff0000\">1,200</SPAN></TD></TR></TABLE></DIV></DIV>", Html);
		Assert.Contains("<B><H2>Hello</H2></B><A href=\"index.html?a=1&amp;b=2\">Home</A>", Html);
		// The closing script calls mxbx1 with the cookie name and box id, after all page content
		// and just before the body ends.
		Assert.Contains("<SCRIPT type=\"text/javascript\">mxbx1('sb','orders');</SCRIPT></BODY></HTML>", Html);
	}
}
