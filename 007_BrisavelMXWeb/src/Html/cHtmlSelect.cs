
namespace Brisavel.MX.Web.Html
{
	// Used to render a <select> element.
	public class cHtmlSelect : cHtmlObject
	{
		// Javascript to be executed when the select element changes.
		public string OnChange = "";
		// Used to specify the width of the <select> element when rendered. If
		// this value is equal to cWebUnit.Empty the width is not applied.
		public cWebUnit Width = cWebUnit.Empty;
	   public cHtmlSelect() : this("", "") { }
		public cHtmlSelect(string Id) : this(Id, "") { }
		public cHtmlSelect(string Id, string Name) : base(Id, Name) { }
		// Used to render a <select> element.
		public override cHtmlTag Render()
		{
			cHtmlTag newRender = new cHtmlTag("SELECT");

			if (!Width.IsEmpty)
			{
				newRender.Styles.Add("width", Width.ToString());
			}

			// An empty string writes no onchange attribute.
			if (OnChange != "")
			{
				newRender.Attributes.Add("onchange", OnChange);
			}

			// Width, onchange, the defaults and the child objects are written.
			AddDefaults(newRender);
			AddChilds(newRender);

			return newRender;

		}
	}
}
