/*
 * Detail page for a single race. It only passes the race and its section title to cWsItem and
 * overrides nothing.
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
	public class cWsRace : cWsItem
	{
		public cWsRace(cRace Item)
			: base(Item, "Politcal - Races") { }
	}
}
