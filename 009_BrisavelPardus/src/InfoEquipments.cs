/*
 * Holds availability and price records per equipment in a Hashtable keyed by the cEquipment
 * object, exposed through a read-only indexer. Lookups use the key's Equals and GetHashCode, and
 * an equipment without a record returns null.
 */
using System.Collections;
using Brisavel.Pardus.Data;

namespace Brisavel.Pardus
{
    public class cInfoEquipment
    {
        public ushort Available;
        public uint Price;        

        public cInfoEquipment()
        {
        }
    }

    public class cInfoEquipments
    {
        public readonly cManager Manager;

        private Hashtable mItems;

        public cInfoEquipments(cManager Manager)
        {
            this.Manager = Manager;
            mItems = new Hashtable();
        }

        #region Public Methode
        public cInfoEquipment this[cEquipment Equipment]
        {
            get { return (cInfoEquipment)mItems[Equipment]; }
        }
        #endregion
    }
}
