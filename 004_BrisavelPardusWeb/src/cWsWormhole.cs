/*
 * Detail page for one wormhole, with no rendering added to cWsItem.
 */
using Brisavel.Pardus.Data;
using Brisavel.MX.Web.Html;

namespace Brisavel.Pardus.Web
{
    public class cWsWormhole : cWsItem
    {
        public cWsWormhole(cWormhole Item)
            : base(Item, "Stellar - Wormholes")
        {
        }
    }
}
