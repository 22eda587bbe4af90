/*
 * Renders one rank's detail page in two parts. The box part shows the faction, the mission counts
 * and links to neighbouring ranks. The frame part adds a box of equipment newly available at this
 * rank, only when there is any.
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
	public class cWsRank : cWsItem
	{
		public cWsRank(cRank Item)
			: base(Item, "Political - Ranks") { }

		protected override void Render(cHtmlBox Box)
		{
			cRank Item = (cRank)this.Item;

			Box.AddText("Faction:");
			this.RenderItem(Box, Item.Faction);

			// The mission counts and the previous-rank link appear only when Previous is not a
			// Default placeholder, so a rank without a real predecessor shows neither.
			if (!Item.Previous.Default)
			{
				Box.AddText("\n\nRequired missions (total): ");

				cHtmlText Text = new cHtmlText();
				Text.FontColor = Color.Yellow;
				Text.FontBold = true;
				Text.Text = cManager.ConvertToPrice(Item.RequiredMissions);
				Box.Add(Text);

				Box.AddText(" (");

				Text = new cHtmlText();
				Text.FontColor = Color.Red;
				Text.FontBold = true;
				// The yellow figure is RequiredMissions and the red one in parentheses is
				// RequiredMissionsTotal, matching the yellow Missions and red Total columns of the
				// ranks list.
				Text.Text = cManager.ConvertToPrice(Item.RequiredMissionsTotal);
				Box.Add(Text);


				Box.AddText(")\n\n");
				Box.AddText("Previous rank: ");
				this.RenderItem(Box, Item.Previous);
			}

			if (!Item.Next.Default)
			{
				Box.AddText("\n\nNext rank: ");
				this.RenderItem(Box, Item.Next);
			}

			Box.AddNewLine();
		}

		protected override void Render(cHtmlFrame Frame)
		{
			cRank Item = (cRank)this.Item;

			cHtmlBox Box = new cHtmlBox("eEquipment");
			Box.HeaderText = "New available equipment";
			Box.SessionCookie = this.SessionCookie;
			// RenderEquipment fills the box and returns a number. The box joins the frame only
			// when that number is above zero, so a rank with nothing to show gets no empty box.
			if (this.RenderEquipment(Box, Item) > 0) Frame.Add(Box);
		}
	}
}
