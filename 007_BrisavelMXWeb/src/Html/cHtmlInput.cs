using System;

namespace Brisavel.MX.Web.Html
{
	// Used to render a <input> element.
	public class cHtmlInput : cHtmlObject
	{
		/// <summary>
		/// Defaults to Submit, so an input whose Type is never set renders as a submit control.
		/// </summary>
		public tWebInputType Type = tWebInputType.Submit;
		public string Value = "";
		// Used to specify the width of the <input> element when rendered. If
		// this value is equal to cWebUnit.Empty the width is not applied.
		public cWebUnit Width = cWebUnit.Empty;
	   /// <summary>
	   /// There is no parameterless constructor, so every input needs an Id.
	   /// </summary>
	   public cHtmlInput(string Id) : this(Id, "") { }
		public cHtmlInput(string Id, string Name) : base(Id, Name) { }
		// Used to render a <input> element.
		public override cHtmlTag Render()
		{
			cHtmlTag newRender = new cHtmlTag("INPUT");

			if ((!Width.IsEmpty))
			{
				newRender.Styles.Add("width", Width.ToString());
			}
			if ((Value != ""))
			{
				newRender.Attributes.Add("value", Value);
			}

			// Unlike cHtmlButton, defaults are applied before the type attribute is written, and
			// no Text or child objects are rendered.
			AddDefaults(newRender);
			// Unlisted Type values write no type attribute.
			switch (Type)
			{
				case tWebInputType.Button:
					newRender.Attributes.Add("type", "button");
					break;
				case tWebInputType.Checkbox:
					newRender.Attributes.Add("type", "checkbox");
					break;
				case tWebInputType.File:
					newRender.Attributes.Add("type", "file");
					break;
				case tWebInputType.Hidden:
					newRender.Attributes.Add("type", "hidden");
					break;
				case tWebInputType.Image:
					newRender.Attributes.Add("type", "image");
					break;
				case tWebInputType.Password:
					newRender.Attributes.Add("type", "password");
					break;
				case tWebInputType.Radio:
					newRender.Attributes.Add("type", "radio");
					break;
				case tWebInputType.Reset:
					newRender.Attributes.Add("type", "reset");
					break;
				case tWebInputType.Submit:
					newRender.Attributes.Add("type", "submit");
					break;
				case tWebInputType.Text:
					newRender.Attributes.Add("type", "text");
					break;
			}

			return newRender;
		}

	}
}
