/*
 * Detail page for one universe; it adds no rendering of its own to cWsItem.
 */
using Brisavel.Pardus.Data;
using Brisavel.MX.Web.Html;

namespace Brisavel.Pardus.Web
{
    public class cWsUniverse : cWsItem
    {
        public cWsUniverse(cUniverse Item)
            : base(Item, "Politcal - Universes")
        {
        }
    }
}
