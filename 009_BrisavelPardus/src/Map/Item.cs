/*
 * Two small holders, each keeping the cMap it was built with and reading that map's Manager on
 * demand, so neither keeps a separate Manager reference.
 */
namespace Brisavel.Pardus.Map
{
    public class cMapItem
    {
        public readonly cMap Map;

        public cMapItem(cMap Map)
        {
            this.Map = Map;
        }

        /// <summary>
        /// Read through Map on every access; the constructor accepts a null Map, which then throws
        /// here instead.
        /// </summary>
        public cManager Manager
        {
            get { return Map.Manager; }
        }
    }

    public class cMapItems
    {
        public readonly cMap Map;

        public cMapItems(cMap Map)
        {
            this.Map = Map;
        }

        public cManager Manager
        {
            get { return Map.Manager; }
        }
    }            
}
