/*
 * Detail page for one wreck, with no rendering added to cWsItem.
 */
using Brisavel.Pardus.Data;
using Brisavel.MX.Web.Html;

namespace Brisavel.Pardus.Web
{
    public class cWsWreck : cWsItem
    {
        public cWsWreck(cWreck Item)
            : base(Item, "Stellar - Wrecks")
        {
        }
    }
}
