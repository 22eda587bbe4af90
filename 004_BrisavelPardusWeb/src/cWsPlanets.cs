/*
 * Builds the planet list page and, on Save, also saves one detail page per planet. Both skip
 * planets flagged Default. The list walks IdsSorted while Save walks Ids, so only the list's order
 * depends on sorting.
 */
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using System.Drawing;
using System.Drawing.Imaging;

using Brisavel.MX;
using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;
using Brisavel.Pardus.Data;
using Brisavel.Pardus.Game;

using mx=Brisavel.Pardus.Web;
namespace Brisavel.Pardus.Web
{
	public class cWsPlanets : cWsPage
	{
		public cWsPlanets(cManager Manager)
			: base(Manager, "planets") { }

		public override void Save()
		{
			base.Save();

			cPlanet Planet;
			foreach (ushort Id in Manager.Planets.Ids)
			{
				Planet = Manager.Planets[Id];
				if (Planet.Default) continue;

				new cWsPlanet(Planet).Save();
			}
		}

		protected override cHtmlObject Render(cHtmlPage Page)
		{
			// The empty first argument is not a cell. Row[0] to Row[3] hold the image, the linked
			// name, the upkeep and the production.
			cHtmlTable Table = new cHtmlTable("", "", "Name", "Upkeep", "Production");
			cHtmlImage Image;
			cHtmlText Text;
			cHtmlRow Row;

			cHtmlBox Box = new cHtmlBox();
			Box.Float = tWebFloat.Left;
			Box.HeaderEnabled = false;
			Box.HeaderText = "Stellar - Planets";
			Box.Add(Table);

			cPlanet Planet;
			foreach (ushort Id in Manager.Planets.IdsSorted)
			{
				Planet = Manager.Planets[Id];
				if (Planet.Default) continue;

				Row = Table.Add();

				Image = new cHtmlImage();
				Image.Url = Planet.Image;
				Row[0].Add(Image);

				Text = new cHtmlText();
				Text.LinkIcon = false;
				// The link is relative: the planet's HelpKey with ".html" appended.
				Text.LinkUrl = Planet.HelpKey + ".html";
				Text.Text = Planet.Name;
				Row[1].Add(Text);

				// Upkeep and production are rendered straight into the row's cells by the same
				// helpers the detail page uses on its frame.
				this.RenderUpkeep(Row[2], Planet.Upkeep);
				this.RenderProduction(Row[3], Planet.Production);
			}

			return Box;
		}
	}
}
