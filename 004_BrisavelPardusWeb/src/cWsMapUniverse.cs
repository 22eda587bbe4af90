using Brisavel.Pardus.Data;
using Brisavel.Pardus.Web;
using Brisavel.MX;
using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;

namespace Brisavel.Pardus.Web
{
	/// <summary>
	/// Universe map page. The map and legend images are loaded from the game's public static server
	/// rather than shipped with the site.
	/// </summary>
	public class cWsMapUniverse : cWsPage
	{
		public cWsMapUniverse(cManager Manager)
			: base(Manager, "map")
		{
		}

		#region Class awareness

		protected override cHtmlObject Render(cHtmlPage Page)
		{
			cHtmlFrame a = new cHtmlFrame();
			a.Float = tWebFloat._Left;
			{
				cHtmlBox b = new cHtmlBox("eMap");
				b.HeaderText = "Map of the universe";
				b.SessionCookie = "map";
				a.Add(b);

				cHtmlImage c = new cHtmlImage();
				c.Url = "http://static.pardus.at/various/portal/pardus_universe.png";
				b.Add(c);
			}
			{
				cHtmlBox b = new cHtmlBox("eLegend");
				b.HeaderText = "Legend";
				b.SessionCookie = "map";
				a.Add(b);

				cHtmlImage c = new cHtmlImage();
				c.AlignV = tWebAlignV.Text;
				c.Url = "http://static.pardus.at/various/portal/legend_h.png";
				b.Add(c);

				// Each legend entry pairs a symbol image with a link to the matching encyclopedia
				// page. The text ends with a newline so the next entry starts below.
				cHtmlText d = new cHtmlText();
				d.LinkIcon = false;
				d.LinkUrl = "clusters.html";
				d.Text = "Homeworld\n";
				b.Add(d);

				c = new cHtmlImage();
				c.AlignV = tWebAlignV.Text;
				c.Url = "http://static.pardus.at/various/portal/legend_e.png";
				b.Add(c);

				d = new cHtmlText();
				d.LinkIcon = false;
				// The links to field2.html and wormhole2.html depend on item pages generated
				// elsewhere keeping those names.
				d.LinkUrl = "field2.html";
				d.Text = "eMatter\n";
				b.Add(d);

				c = new cHtmlImage();
				c.AlignV = tWebAlignV.Text;
				c.Url = "http://static.pardus.at/various/portal/legend_x.png";
				b.Add(c);

				d = new cHtmlText();
				d.LinkIcon = false;
				d.LinkUrl = "wormhole2.html";
				d.Text = "X-Hole\n";
				b.Add(d);
			}
			return a;
		}

		#endregion
	}
}
