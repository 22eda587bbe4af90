/*
 * Turns the string in Value into a cHtmlTag tree rooted at a bare SPAN. Render resets the shared
 * cursor fields, then Decode(Parent) scans the characters, collecting plain runs into SPAN
 * children and starting a new child at each '['.
 */
using System.Text;

namespace Brisavel.MX.Web.Html
{
	public class cHtmlXtf : cHtmlObject
	{
		public string Value;
		private int mIndex;
		private int mLength;
		private bool mLevel;
		private bool mNative;
		public cHtmlXtf() : base("", "") => Value = "";

		public override cHtmlTag Render()
		{
			cHtmlTag Parent = new cHtmlTag();
			// Every nested Decode call shares the mIndex and mLength cursor, so both must be reset
			// before each render.
			mIndex = 0;
			mLength = Value.Length;
			mNative = false;
			Decode(Parent);
			return Parent;
		}

		private void Decode(cHtmlTag Parent)
		{
			cHtmlTag Child;
			var Text = new StringBuilder(1024);
			while (mIndex < mLength)
			{
				char Character = Value[mIndex];
				mIndex += 1;

				switch (Character)
				{
					case '[':
						{
							if (Text.Length > 0)
							{
								Child = new cHtmlTag();
								// With mNative set, the run is stored as raw Html; otherwise it is
								// stored as Text, which Render encodes.
								if (mNative)
									Child.Html = Text.ToString();
								else
									Child.Text = Text.ToString();
								Parent.Add(Child);
								Text.Length = 0;
							}

							Child = Decode();
							Parent.Add(Child);
							// With mLevel set, the text that follows nests inside the new child;
							// otherwise this level returns.
							if (mLevel)
								Decode(Child);
							else
								return;
							break;
						}

					default:
						{
							Text.Append(Character);
							break;
						}
				}
			}

			if (Text.Length > 0)
			{
				Child = new cHtmlTag();
				if (mNative)
					Child.Html = Text.ToString();
				else
					Child.Text = Text.ToString();
				Parent.Add(Child);
			}
		}

		private cHtmlTag Decode()
		{
			cHtmlTag Result = new cHtmlTag();
			return Result;
		}
	}
}
