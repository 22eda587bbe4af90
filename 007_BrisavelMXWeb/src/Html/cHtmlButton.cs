using System;

namespace Brisavel.MX.Web.Html
{
	// Used to render a generic <button> element.
	public class cHtmlButton : cHtmlObject
	{
		public string Text = "";
		public tWebButtonType Type = tWebButtonType.Button;
		// Used to set the value of the <button> element.
		public string Value = "";
		// Used to specify the width of the <button> element when rendered. If
		// this value is equal to cWebUnit.Empty then width is not applied.
		public cWebUnit Width = cWebUnit.Empty;
		public cHtmlButton() : this("", "") { }
		public cHtmlButton(string Id) : this(Id, "") { }
		public cHtmlButton(string Id, string Name) : base(Id, Name) { }
		//  Used to render a generic <button> element.
		public override cHtmlTag Render()
		{
			cHtmlTag newRender = new cHtmlTag("BUTTON");

			if (!Width.IsEmpty)
			{
				newRender.Styles.Add("width", Width.ToString());
			}

			// A Type value outside these three cases leaves the element without a type attribute.
			switch (Type)
			{
				case tWebButtonType.Button:
					newRender.Attributes.Add("type", "button");
					break;
				case tWebButtonType.Reset:
					newRender.Attributes.Add("type", "reset");
					break;
				case tWebButtonType.Submit:
					newRender.Attributes.Add("type", "submit");
					break;
			}

			// An empty string means no value attribute is written at all.
			if (Value != "")
			{
				newRender.Attributes.Add("value", Value);
			}

			AddDefaults(newRender);

			// Text goes in after AddDefaults and before AddChilds adds the child objects.
			newRender.Text = Text;

			AddChilds(newRender);

			return newRender;
		}

	}
}
