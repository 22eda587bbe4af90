/*
 * Renders one planet's detail content in three groups: upkeep and production, then their
 * calculators, then two trading sections. Float terminators between the groups start each group
 * below the floats of the one before.
 */
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using System.Drawing.Imaging;

using Brisavel.MX;
using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;
using Brisavel.Pardus.Data;
using Brisavel.Pardus.Game;

using mx=Brisavel.Pardus.Web;
namespace Brisavel.Pardus.Web
{
	public class cWsPlanet : mx.cWsItem
	{
		public cWsPlanet(cPlanet Item)
			: base(Item, "Stellar - Planets") { }

		protected override void Render(cHtmlFrame Frame)
		{
			cPlanet Item = (cPlanet)this.Item;

			this.RenderUpkeep(Frame, Item.Upkeep, true);
			this.RenderProduction(Frame, Item.Production, true);

			Frame.AddFloatTerminator();

			this.RenderUpkeepCalc(Frame, Item.Upkeep);
			this.RenderProductionCalc(Frame, Item.Upkeep, Item.Production);

			Frame.AddFloatTerminator();

			// Two trading sections are produced that differ only in the first two flags, which are
			// swapped between the calls.
			this.RenderTrading(Frame, true, false, false, true);
			this.RenderTrading(Frame, false, true, false, true);
		}
	}
}
