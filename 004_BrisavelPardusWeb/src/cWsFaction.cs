using Brisavel.Pardus.Data;

namespace Brisavel.Pardus.Web
{
    /// <summary>
    /// Detail page for one faction, using only the base class content.
    /// </summary>
    public class cWsFaction : cWsItem
    {
        public cWsFaction(cFaction Item)
            : base(Item, "Political - Factions")
        {
        }
    }
}
