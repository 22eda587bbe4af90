/*
 * Holds stock bounds and buy and sell prices per resource in a Hashtable keyed by the cResource
 * object, exposed through a read-only indexer that returns null for a resource without a record.
 */
using System.Collections;
using Brisavel.Pardus.Data;

namespace Brisavel.Pardus
{
    public class cInfoResource
    {
        /// <summary>
        /// Max and Min are 16-bit unsigned, so they range from 0 to 65535.
        /// </summary>
        public ushort Max;
        public ushort Min;        
        public ushort PriceBuy;
        public ushort PriceSell;

        public cInfoResource()
        {
        }
    }

    public class cInfoResources
    {
        public readonly cManager Manager;

        private Hashtable mItems;

        public cInfoResources(cManager Manager)
        {
            this.Manager = Manager;
            mItems = new Hashtable();
        }

        #region Public Methode
        public cInfoResource this[cResource Resource]
        {
            get { return (cInfoResource)mItems[Resource]; }
        }
        #endregion
    }
}
