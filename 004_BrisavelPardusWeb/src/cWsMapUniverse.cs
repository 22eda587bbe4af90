/*
 * Builds a fixed page with two boxes: one holds the universe map image, and a legend box holds
 * three icon-and-link rows. Render reads no item data from the manager.
 */
using Brisavel.Pardus.Data;
using Brisavel.Pardus.Web;
using Brisavel.MX;
using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;

namespace Brisavel.Pardus.Web
{
	public class cWsMapUniverse : cWsPage
	{
		public cWsMapUniverse(cManager Manager)
			: base(Manager, "map")
		{
		}

		#region Class awareness

		protected override cHtmlObject Render(cHtmlPage Page)
		{
			cHtmlFrame Frame = new cHtmlFrame();
			Frame.Float = tWebFloat._Left;
			{
				cHtmlBox Box = new cHtmlBox("eMap");
				Box.HeaderText = "Map of the universe";
				Box.SessionCookie = "map";
				Frame.Add(Box);

				// The map and legend images load from an absolute external address, so they appear
				// only when that host can be reached.
				cHtmlImage Image = new cHtmlImage();
				Image.Url = "http://static.pardus.at/various/portal/pardus_universe.png";
				Box.Add(Image);
			}
			{
				cHtmlBox Box = new cHtmlBox("eLegend");
				Box.HeaderText = "Legend";
				Box.SessionCookie = "map";
				Frame.Add(Box);

				cHtmlImage Image = new cHtmlImage();
				// Each legend row pairs an image aligned with tWebAlignV.Text with a link whose
				// text ends in a newline, and that newline starts the next row.
				Image.AlignV = tWebAlignV.Text;
				Image.Url = "http://static.pardus.at/various/portal/legend_h.png";
				Box.Add(Image);

				cHtmlText Text = new cHtmlText();
				Text.LinkIcon = false;
				Text.LinkUrl = "clusters.html";
				Text.Text = "Homeworld\n";
				Box.Add(Text);

				Image = new cHtmlImage();
				Image.AlignV = tWebAlignV.Text;
				Image.Url = "http://static.pardus.at/various/portal/legend_e.png";
				Box.Add(Image);

				Text = new cHtmlText();
				Text.LinkIcon = false;
				Text.LinkUrl = "field2.html";
				Text.Text = "eMatter\n";
				Box.Add(Text);

				Image = new cHtmlImage();
				Image.AlignV = tWebAlignV.Text;
				Image.Url = "http://static.pardus.at/various/portal/legend_x.png";
				Box.Add(Image);

				Text = new cHtmlText();
				Text.LinkIcon = false;
				Text.LinkUrl = "wormhole2.html";
				Text.Text = "X-Hole\n";
				Box.Add(Text);
			}
			return Frame;
		}

		#endregion
	}
}
