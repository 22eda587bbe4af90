/*
 * Builds the rank list page with one box per non-default faction, then fills each box's table with
 * that faction's ranks. The first loop creates the boxes in sorted faction order and records each
 * faction's table in a ListDictionary keyed by the faction object. The second loop walks sorted
 * rank ids and finds the table through the rank's Faction, so every box must exist before any rank
 * is placed. Save writes a detail page for each non-default rank.
 */
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using System.Collections.Specialized;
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
	public class cWsRanks : cWsPage
	{
		public cWsRanks(cManager Manager)
			: base(Manager, "ranks") { }

		public override void Save()
		{
			base.Save();

			cRank Rank;
			foreach (ushort Id in Manager.Ranks.Ids)
			{
				Rank = Manager.Ranks[Id];
				if (Rank.Default) continue;

				new cWsRank(Rank).Save();
			}
		}

		protected override cHtmlObject Render(cHtmlPage Page)
		{
			cHtmlFrame Frame = new cHtmlFrame();
			Frame.Float = tWebFloat.Left;

			ListDictionary TableIndex = new ListDictionary();

			cFaction Faction;
			foreach (ushort Id in Manager.Factions.IdsSorted)
			{
				Faction = Manager.Factions[Id];
				if (Faction.Default) continue;

				cHtmlBox Box = new cHtmlBox("e" + Faction.Name);
				Box.HeaderText = "Political - Ranks :: " + Faction.Name;
				Box.SessionCookie = "ran";
				// Only the neutral faction's box starts visible; the others are rendered hidden.
				Box.Visible = Faction == Manager.Factions.Neutral;

				cHtmlTable Table = new cHtmlTable("", "", "Name", "Missions", "Total", "Ships/Equipment");
				// The key is the faction object itself. The lookup below uses Item.Faction, so it
				// finds this table only when that object equals the key stored here.
				TableIndex.Add(Faction, Table);

				Box.Add(Table);
				Frame.Add(Box);
			}

			cHtmlTable Table2;
			cHtmlRow Row;
			cHtmlImage Image;
			cHtmlText Text;
			foreach (ushort Id in Manager.Ranks.IdsSorted)
			{
				cRank Item = Manager.Ranks[Id];
				if (Item.Default) continue;

				Table2 = (cHtmlTable)TableIndex[Item.Faction];

				Row = Table2.Add();

				Image = new cHtmlImage();
				Image.Url = Item.Image;
				Row[0].Add(Image);

				Text = new cHtmlText();
				Text.LinkIcon = false;
				Text.LinkUrl = Item.HelpKey + ".html";
				Text.Text = Item.Name;
				Row[1].Add(Text);

				// The Missions and Total cells are filled only when RequiredMissions is above
				// zero. A rank with 0 required missions leaves both cells empty, even if its total
				// is not zero.
				if (Item.RequiredMissions > 0)
				{
					Text = new cHtmlText();
					Text.FontBold = true;
					Text.FontColor = Color.Yellow;
					Text.Text = cManager.ConvertToPrice(Item.RequiredMissions);
					Row[2].Add(Text);
					Row[3].AddText(cManager.ConvertToPrice(Item.RequiredMissionsTotal), Color.Red);
				}

				// Equipment always goes into the last cell, whatever the mission count. The
				// returned number is ignored here, whereas the detail page uses it to drop an
				// empty box.
				RenderEquipment(Row[4], Item);
			}

			return Frame;
		}
	}
}
