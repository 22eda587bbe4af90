/*
 * Generates the shields index page and, through Save, one detail page per non-default shield.
 * Render puts each shield in either a Neutral table or a Union table, the latter having an extra
 * Requirements column. Each table sits in a box with session cookie "shi", and the Union box
 * starts with Visible set to false.
 */
using System.Drawing;
using Brisavel.Pardus.Data;
using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;

namespace Brisavel.Pardus.Web
{
	public class cWsShields : cWsPage
	{
		public cWsShields(cManager Manager)
			: base(Manager,"shields")
		{ }
		public override void Save()
		{
			// The base page is saved first. Then each non-default shield gets a detail page
			// through a new cWsShield.
			base.Save();
			foreach (ushort tId in Manager.Shields.Ids)
			{
				cShield tShield = Manager.Shields[tId];
                if (tShield.Default) continue;
				new cWsShield(tShield).Save();
			};
		}

		protected override cHtmlObject Render(cHtmlPage Page)
		{
			cHtmlFrame tFrame = new cHtmlFrame();
			tFrame.Float = tWebFloat.Left;

			// Only the Union table has the Requirements header, filled from cell 6.
			cHtmlTable tTableN = new cHtmlTable("", "", "Name", "Points", "Recharge", "Mass", "Price"),
				tTableU = new cHtmlTable("", "", "Name", "Points", "Recharge", "Mass", "Price", "Requirements");

			cHtmlBox tBox = new cHtmlBox("eN");
			tBox.HeaderText = "Ships & Equipment - Shields :: Neutral";
			tBox.SessionCookie = "shi";
			tBox.Add(tTableN);
			tFrame.Add(tBox);
			tBox = new cHtmlBox("eU");
			tBox.HeaderText = "Ships & Equipment - Shields :: Union";
			tBox.SessionCookie = "shi";
			// The Union box is created hidden, while the Neutral box keeps its default visibility.
			tBox.Visible = false;
			tBox.Add(tTableU);
			tFrame.Add(tBox);

			cHtmlImage tImg;
			cHtmlText tText;
			cHtmlRow tRow;
			foreach (ushort tId in Manager.Shields.IdsSorted)
			{
				cShield tShield = Manager.Shields[tId];
                if (tShield.Default) continue;
				// Any faction other than Manager.Factions.Neutral, as compared with ==, sends the
				// shield to the Union table.
				if (tShield.Faction == Manager.Factions.Neutral) tRow = tTableN.Add();
				else tRow = tTableU.Add();

				tImg = new cHtmlImage();
				tImg.Url = tShield.Image;
				tRow[0].Add(tImg);

				tText = new cHtmlText();
				tText.LinkIcon = false;
				tText.LinkUrl = tShield.HelpKey + ".html";
				tText.Text = tShield.Name;
				tRow[1].Add(tText);

				tRow[2].AddText(tShield.Points, Color.LightBlue);
				tRow[3].AddText(tShield.Recharge, Color.LightGreen);
				// Mass and price cells stay empty when zero, whereas Points and Recharge are
				// always written.
				if (tShield.Mass > 0) tRow[4].AddText(tShield.Mass, Color.Magenta);
				if (tShield.PriceBuy > 0) RenderPrice(tRow[5], tShield.PriceBuy);

				// The rank is shown as a middle-aligned image followed by its name, linked to its
				// HelpKey plus ".html".
				if (!tShield.RequiredRank.Default)
				{
					tImg = new cHtmlImage();
					tImg.AlignV = tWebAlignV.Middle;
					tImg.Url = tShield.RequiredRank.Image;
					tRow[6].Add(tImg);

					tText = new cHtmlText();
					tText.LinkIcon = false;
					tText.LinkUrl = tShield.RequiredRank.HelpKey + ".html";
					tText.Text = tShield.RequiredRank.Name;
					tRow[6].Add(tText);
				};
			};

			return tFrame;
		}
	};
};
