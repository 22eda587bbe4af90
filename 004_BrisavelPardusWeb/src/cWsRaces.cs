/*
 * Builds the race list page as three left-floated boxes inside one frame: male, female and others,
 * each holding a two-cell table. The tables are created first and kept in locals, so one pass over
 * sorted race ids can append each race to the table for its gender. All three boxes share the
 * session cookie name "rac". Save also writes a detail page for each race not flagged Default.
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
	public class cWsRaces : cWsPage
	{
		public cWsRaces(cManager Manager)
			: base(Manager, "races") { }

		public override void Save()
		{
			base.Save();

			cRace Race;
			foreach (ushort Id in Manager.Races.Ids)
			{
				Race = Manager.Races[Id];
				if (Race.Default) continue;

				new cWsRace(Race).Save();
			}
		}

		protected override cHtmlObject Render(cHtmlPage Page)
		{
			cHtmlFrame Frame = new cHtmlFrame();
			Frame.Float = tWebFloat.Left;

			cHtmlBox Box = new cHtmlBox("eM");
			Box.Float = tWebFloat.Left;
			Box.HeaderText = "Politcal - Races :: Male";
			Box.SessionCookie = "rac";
			Frame.Add(Box);

			cHtmlTable TabMale = new cHtmlTable("", "", "Name");
			Box.Add(TabMale);

			Box = new cHtmlBox("eF");
			Box.Float = tWebFloat.Left;
			Box.HeaderText = "Politcal - Races :: Female";
			Box.SessionCookie = "rac";
			Frame.Add(Box);

			cHtmlTable TabFemale = new cHtmlTable("", "", "Name");
			Box.Add(TabFemale);

			Box = new cHtmlBox("eX");
			Box.Float = tWebFloat.Left;
			Box.HeaderText = "Politcal - Races :: Others";
			Box.SessionCookie = "rac";
			Frame.Add(Box);

			cHtmlTable TabOther = new cHtmlTable("", "", "Name");
			Box.Add(TabOther);

			cHtmlImage Image;
			cHtmlText Text;
			cHtmlRow Row;

			cRace Race;
			foreach (ushort Id in Manager.Races.IdsSorted)
			{
				Race = Manager.Races[Id];
				if (Race.Default) continue;

				Row = null;

				// Gender is cast to tRaceGender. Any value other than Male or Female, including an
				// undefined number, falls to the Others table, so every non-default race gets
				// exactly one row.
				switch ((tRaceGender)Race.Gender)
				{
					case tRaceGender.Male: Row = TabMale.Add(); break;
					case tRaceGender.Female: Row = TabFemale.Add(); break;
					default: Row = TabOther.Add(); break;
				}

				Image = new cHtmlImage();
				Image.Url = Race.Image;
				Row[0].Add(Image);

				Text = new cHtmlText();
				Text.LinkIcon = false;
				// The link is relative: the race's HelpKey with ".html" appended.
				Text.LinkUrl = Race.HelpKey + ".html";
				Text.Text = Race.Name;
				Row[1].Add(Text);
			}

			return Frame;
		}
	}
}
