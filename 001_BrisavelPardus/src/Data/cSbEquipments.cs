/*
 * Keeps one cSbEquipment record for each buildable piece of equipment, keyed by its cEquipment in
 * a hashtable, and shows those records in list and combo views. Load builds the table from every
 * buildable ship, armor, drive, laser, missile, shield and special, then overlays saved values
 * from Equipments.mxf in the work path. Save writes the same file back. Ids and IdsSorted are key
 * arrays that are built on first use and cached. Both list views walk IdsSorted, so entries appear
 * grouped by Type and then by SortOrder.
 */
using Brisavel.MX;
using Brisavel.MX.Core;
using Brisavel.MX.Data;
using Brisavel.MX.FileIo;
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Brisavel.Pardus.Data
{
    public class cSbEquipments : cSbItems
    {

        public cSbEquipments(Brisavel.Pardus.cSbManager Manager) : base(Manager)
        {
            // The table starts empty, and Load fills it through Initialize the first time it finds
            // no entries.
            mItems = new Hashtable();
        }

        /// <summary>
        /// Sums each record's costs multiplied by its inventory. Example: one record with costs
        /// 1,000 and inventory 3 and another with costs 500 and inventory 0 give 3,000. Costs is
        /// cast to int before the multiplication, so the total is a signed int.
        /// </summary>
        public int Account()
        {
            int Account = 0;
            cSbEquipment lEquipment;

            IDictionaryEnumerator _enum_ = mItems.GetEnumerator();
            while (_enum_.MoveNext())
            {
                lEquipment = (cSbEquipment)_enum_.Value;
                Account += (int)lEquipment.Costs * lEquipment.Iventory;
            }

            return Account;
        }

        /// <summary>
        /// Fills Box with the equipment choices for one cSbModule category. Categories 1 to 3 are
        /// small, medium and large ships, and 4 to 8 are the armor, drive, shield, special and
        /// weapon factories. Any other category, including 0 and the defense, scanner, cargo and
        /// repair categories, leaves the box cleared and disabled.
        /// </summary>
        public void Display(ComboBox Box, byte Category, cEquipment Equipment)
        {
            // The box is disabled and emptied first, so it becomes usable again only in a case
            // that fills it.
            Box.Enabled = false;
            Box.Items.Clear();

            Box.BeginUpdate();
            try
            {
                switch (Category)
                {
                    //factory
                    case 4:
                        // Each case adds its collection's Default item as the first row and
                        // selects it, then lets that collection append its own items, passing on
                        // Equipment and the configured faction.
                        Box.Enabled = true;
                        Box.Items.Add(new cNamedObject(Manager.Armors.Default.ToString(), Manager.Armors.Default));
                        Box.SelectedIndex = 0;
                        Manager.Armors.Display(Box, Equipment, Manager.SbConfig.Faction);
                        break;
                    case 5:
                        Box.Enabled = true;
                        Box.Items.Add(new cNamedObject(Manager.Drives.Default.ToString(), Manager.Drives.Default));
                        Box.SelectedIndex = 0;
                        Manager.Drives.Display(Box, Equipment, Manager.SbConfig.Faction);
                        break;
                    case 6:
                        Box.Enabled = true;
                        Box.Items.Add(new cNamedObject(Manager.Shields.Default.ToString(), Manager.Shields.Default));
                        Box.SelectedIndex = 0;
                        Manager.Shields.Display(Box, Equipment, Manager.SbConfig.Faction);
                        break;
                    case 7:
                        Box.Enabled = true;
                        Box.Items.Add(new cNamedObject(Manager.Specials.Default.ToString(), Manager.Specials.Default));
                        Box.SelectedIndex = 0;
                        Manager.Specials.Display(Box, Equipment, Manager.SbConfig.Faction);
                        break;
                    case 8:
                        Box.Enabled = true;
                        Box.Items.Add(new cNamedObject(Manager.Lasers.Default.ToString(), Manager.Lasers.Default));
                        Box.SelectedIndex = 0;
                        Manager.Lasers.Display(Box, Equipment, Manager.SbConfig.Faction);
                        // The weapon factory lists both lasers and missiles in the same box,
                        // lasers first.
                        Manager.Missiles.Display(Box, Equipment, Manager.SbConfig.Faction);
                        break;
                    //ship
                    case 3:
                        Box.Enabled = true;
                        Box.Items.Add(new cNamedObject(Manager.Ships.Default.ToString(), Manager.Ships.Default));
                        Box.SelectedIndex = 0;
                        // The three ship categories share Ships.Display and differ only in the
                        // last argument, which is the category number itself.
                        Manager.Ships.Display(Box, Equipment, Manager.SbConfig.Faction, 3);
                        break;
                    case 2:
                        Box.Enabled = true;
                        Box.Items.Add(new cNamedObject(Manager.Ships.Default.ToString(), Manager.Ships.Default));
                        Box.SelectedIndex = 0;
                        Manager.Ships.Display(Box, Equipment, Manager.SbConfig.Faction, 2);
                        break;
                    case 1:
                        Box.Enabled = true;
                        Box.Items.Add(new cNamedObject(Manager.Ships.Default.ToString(), Manager.Ships.Default));
                        Box.SelectedIndex = 0;
                        Manager.Ships.Display(Box, Equipment, Manager.SbConfig.Faction, 1);
                        break;
                }
            }
            finally
            {
                // EndUpdate sits in finally so the box repaints even if a collection's Display
                // throws.
                Box.EndUpdate();
            }
        }

        /// <summary>
        /// Fills List with one row per record in IdsSorted order. It skips equipment of other
        /// factions (neutral equipment always shows) and, when HideNonConstructable is true,
        /// equipment whose category no module slot has. The columns are: name, buy price,
        /// construction costs, own costs, open price, open profit, open price against buy price,
        /// ally price, ally profit, ally price against buy price, and sold count.
        /// </summary>
        public void Display(ListView List, bool HideNonConstructable)
        {
            cEquipment[] lIds;
            cEquipment lEquipment;
            cSbEquipment lSbEquipment;
            ListViewItem lListViewItem;
            uint i;
            uint lCostsSb;
            uint lPriceOpen;
            uint lPriceAlly;


            List.BeginUpdate();
            try
            {
                List.Items.Clear();

                // Reading IdsSorted builds mIdsSorted, which the loop then indexes; both names
                // refer to the same array.
                lIds = (cEquipment[])IdsSorted;
                for (int _i = 0; _i < lIds.Length; _i++)
                {
                    lEquipment = mIdsSorted[_i];
                    lSbEquipment = (cSbEquipment)mItems[lEquipment];

                    if (lEquipment.Faction != Manager.SbConfig.Faction && lEquipment.Faction != Manager.Factions.Neutral)
                        continue;

                    if (HideNonConstructable && !Manager.SbModules.CanBeConstructed(lEquipment))
                        continue;

                    lCostsSb = lSbEquipment.Costs;
                    lPriceAlly = lSbEquipment.PriceAlly;
                    lPriceOpen = lSbEquipment.PriceOpen;

                    lListViewItem = List.Items.Add(lEquipment.ToString(), Manager.Images16[lEquipment.Image]);
                    lListViewItem.Tag = lSbEquipment;

                    lListViewItem.SubItems.Add(cManager.ConvertToPrice(lEquipment.PriceBuy));

                    lListViewItem.SubItems.Add(cManager.ConvertToPrice(lEquipment.Construction.Costs));
                    lListViewItem.SubItems.Add(cManager.ConvertToPrice(lCostsSb));

                    lListViewItem.SubItems.Add(cManager.ConvertToPrice(lPriceOpen));
                    // Profit is shown only when the price exceeds own costs, because subtracting
                    // these unsigned values otherwise would wrap around. In that case the cell
                    // reads n/a and the row turns red.
                    if (lPriceOpen > lCostsSb)
                        lListViewItem.SubItems.Add(cManager.ConvertToPrice(lPriceOpen - lCostsSb));
                    else
                    {
                        lListViewItem.SubItems.Add("n/a");
                        lListViewItem.ForeColor = System.Drawing.Color.Red;
                    }
                    // A buy price of zero would divide by zero, so the percentage cell reads n/a
                    // instead.
                    if (lEquipment.PriceBuy > 0)
                    {
                        // Integer percentage of the buy price. An open price of 8,000 against a
                        // buy price of 10,000 gives 80, shown as -20%; an open price of 12,000
                        // gives 120, shown as +20%.
                        i = lPriceOpen * 100 / lEquipment.PriceBuy;
                        if (i > 100)
                        {
                            lListViewItem.SubItems.Add("+" + (i - 100) + "%");
                            i = 0;
                        }
                        else
                        {
                            // Here i becomes the discount below the buy price, and that picks the
                            // colour. Above 15 the row turns dark green (80 gives 20); below 10 it
                            // turns dark red (95 gives 5). From 10 to 15 the row keeps any red set
                            // by the profit check.
                            i = 100 - i;
                            lListViewItem.SubItems.Add("-" + i + "%");
                        }
                        if (i > 15) lListViewItem.ForeColor = System.Drawing.Color.DarkGreen;
                        if (i < 10) lListViewItem.ForeColor = System.Drawing.Color.DarkRed;
                    }
                    else lListViewItem.SubItems.Add("n/a");

                    // The ally columns repeat the open-price columns using PriceAlly. A missing
                    // ally profit again turns the row red, but the ally percentage sets no colour.
                    lListViewItem.SubItems.Add(cManager.ConvertToPrice(lPriceAlly));
                    if (lPriceAlly > lCostsSb)
                        lListViewItem.SubItems.Add(cManager.ConvertToPrice(lPriceAlly - lCostsSb));
                    else
                    {
                        lListViewItem.SubItems.Add("n/a");
                        lListViewItem.ForeColor = System.Drawing.Color.Red;
                    }
                    if (lEquipment.PriceBuy > 0)
                    {
                        i = lPriceAlly * 100 / lEquipment.PriceBuy;
                        if (i > 100)
                            lListViewItem.SubItems.Add("+" + (i - 100) + "%");
                        else
                            lListViewItem.SubItems.Add("-" + (100 - i) + "%");
                    }
                    else lListViewItem.SubItems.Add("n/a");

                    // Counts this equipment's sold orders.
                    lListViewItem.SubItems.Add(cManager.ConvertToPrice(Manager.SbOrders.Count(lEquipment, cSbOrder.STATUS_SOLD)));
                }
            }
            finally
            {
                List.EndUpdate();
            }
        }

        /// <summary>
        /// Lists every record of the own or neutral faction in IdsSorted order with its inventory
        /// and comment. Unlike Display, it has no constructibility filter and no price columns.
        /// </summary>
        public void DisplayIventory(ListView List)
        {
            cEquipment[] lIds;
            cEquipment lEquipment;
            cSbEquipment lSbEquipment;
            ListViewItem lListViewItem;


            List.BeginUpdate();
            try
            {
                List.Items.Clear();

                lIds = (cEquipment[])IdsSorted;
                for (int _i = 0; _i < lIds.Length; _i++)
                {
                    lEquipment = mIdsSorted[_i];
                    lSbEquipment = (cSbEquipment)mItems[lEquipment];

                    if (lEquipment.Faction != Manager.SbConfig.Faction && lEquipment.Faction != Manager.Factions.Neutral)
                        continue;

                    lListViewItem = List.Items.Add(lEquipment.ToString(), Manager.Images16[lEquipment.Image]);
                    lListViewItem.Tag = lSbEquipment;

                    lListViewItem.SubItems.Add(cManager.ConvertToPrice(lSbEquipment.Iventory));
                    lListViewItem.SubItems.Add(lSbEquipment.Comment);
                    // Colours by stock count: none is red, one or two is blue, and three or more
                    // is dark green.
                    switch (lSbEquipment.Iventory)
                    {
                        case 0:
                            lListViewItem.ForeColor = Color.Red;
                            break;
                        case 1:
                            lListViewItem.ForeColor = Color.Blue;
                            break;
                        case 2:
                            lListViewItem.ForeColor = Color.Blue;
                            break;
                        default:
                            lListViewItem.ForeColor = Color.DarkGreen;
                            break;
                    }
                }
            }
            finally
            {
                List.EndUpdate();
            }
        }

        /// <summary>
        /// Calls Flush on every record, in hashtable order.
        /// </summary>
        public void Flush()
        {
            IDictionaryEnumerator _enum_ = mItems.GetEnumerator();
            while (_enum_.MoveNext()) ((cSbEquipment)_enum_.Value).Flush();
        }

        /// <summary>
        /// Hides the base Load. The table is built from buildable equipment only while it is empty,
        /// so later calls reload values into the existing records. If the file is absent, the
        /// records keep their current values.
        /// </summary>
        public new void Load()
        {
            if (mItems.Count == 0) Initialize();
            if (!System.IO.File.Exists(cConfig.BasizerWorkPath +"/Equipments.mxf")) 
                return;

            cEquipment lEquipment;
            cNodeFile lFile = new cNodeFile(cConfig.BasizerWorkPath + "/Equipments.mxf");
            lFile.Load();
            // The root node name identifies the file type; any other name throws eInvalidFileType
            // before any record is changed.
            if (lFile.Data.Name != "brisavel.pardus.basizer.equipments")
                throw new eInvalidFileType(lFile.Name, "brisavel.pardus.basizer.equipments", lFile.Data.Name);

            cNode lNode;
            for (int _i = 0; _i < lFile.Data.Count; _i++)
            {
                lNode = lFile.Data[_i];
                // Each item node names its equipment by type and id. Nodes whose equipment has no
                // record in the table, such as equipment that is not buildable, are skipped.
                lEquipment = Manager.Equipments[lNode["equipment.type"].ToByte(), lNode["equipment.id"].ToUshort()];
                if (mItems.ContainsKey(lEquipment))
                    ((cSbEquipment)mItems[lEquipment]).Load(lNode);
            }
        }

        /// <summary>
        /// Writes Equipments.mxf with GZip compression and no checksum, one item node per record in
        /// hashtable order. The order does not matter, because Load finds each node's record
        /// through its equipment.type and equipment.id values rather than by position.
        /// </summary>
        public new void Save()
        {
            cNodeFile lFile = new cNodeFile(cConfig.BasizerWorkPath + "/Equipments.mxf");
            lFile.Compression = tFileCompression.GZip;
            lFile.Checksum = tFileChecksum.None;
            lFile.Data.Name = "brisavel.pardus.basizer.equipments";

            IDictionaryEnumerator _enum_ = mItems.GetEnumerator();
            while (_enum_.MoveNext()) ((cSbEquipment)_enum_.Value).Save(lFile.Data.AddRoot("item"));

            lFile.Save();
        }

        /// <summary>
        /// Looks a record up by its equipment; a key that is absent gives null, as Hashtable does.
        /// The setter adds or replaces an entry but does not clear the cached Ids and IdsSorted
        /// arrays.
        /// </summary>
        public cSbEquipment this[cEquipment Equipment]
        {
            get
            {
                return (cSbEquipment)mItems[Equipment];
            }
            set
            {
                mItems[Equipment] = value;
            }
        }

        /// <summary>
        /// Built from the table's keys on first read and then cached; Initialize clears the cache.
        /// </summary>
        public cEquipment[] Ids
        {
            get
            {
                if (mIds == null) RefreshIds();
                return mIds;
            }
        }

        /// <summary>
        /// A sorted copy of Ids, built on first read and cached alongside it.
        /// </summary>
        public cEquipment[] IdsSorted
        {
            get
            {
                if (mIdsSorted == null) RefreshIdsSorted();
                return mIdsSorted;
            }
        }

        private cEquipment[] mIds;
        private cEquipment[] mIdsSorted;
        private Hashtable mItems;

        /// <summary>
        /// Adds a record for each buildable item in the seven equipment collections, one collection
        /// after another. Hashtable.Add throws on a duplicate key, so this must run only while the
        /// table is empty, which Load ensures.
        /// </summary>
        private void Initialize()
        {
            cEquipment lEquipment;
            ushort[] lIds;

            lIds = Manager.Ships.Ids;
            for (int _i = 0; _i < lIds.Length; _i++)
            {
                lEquipment = Manager.Ships[lIds[_i]];
                // Equipment that is not buildable gets no record, so it never shows in the lists
                // and its saved values are skipped on load.
                if (!(lEquipment.Buildable)) continue;
                mItems.Add(lEquipment, new cSbEquipment(
                    Manager,
                    lEquipment
                ));
            }

            lIds = Manager.Armors.Ids;
            for (int _i = 0; _i < lIds.Length; _i++)
            {
                lEquipment = Manager.Armors[lIds[_i]];
                if (!(lEquipment.Buildable)) continue;
                mItems.Add(lEquipment, new cSbEquipment(
                    Manager,
                    lEquipment
                ));
            }

            lIds = Manager.Drives.Ids;
            for (int _i = 0; _i < lIds.Length; _i++)
            {
                lEquipment = Manager.Drives[lIds[_i]];
                if (!(lEquipment.Buildable)) continue;
                mItems.Add(lEquipment, new cSbEquipment(
                    Manager,
                    lEquipment
                ));
            }

            lIds = Manager.Lasers.Ids;
            for (int _i = 0; _i < lIds.Length; _i++)
            {
                lEquipment = Manager.Lasers[lIds[_i]];
                if (!(lEquipment.Buildable)) continue;
                mItems.Add(lEquipment, new cSbEquipment(
                    Manager,
                    lEquipment
                ));
            }

            lIds = Manager.Missiles.Ids;
            for (int _i = 0; _i < lIds.Length; _i++)
            {
                lEquipment = Manager.Missiles[lIds[_i]];
                if (!(lEquipment.Buildable)) continue;
                mItems.Add(lEquipment, new cSbEquipment(
                    Manager,
                    lEquipment
                ));
            }

            lIds = Manager.Shields.Ids;
            for (int _i = 0; _i < lIds.Length; _i++)
            {
                lEquipment = Manager.Shields[lIds[_i]];
                if (!(lEquipment.Buildable)) continue;
                mItems.Add(lEquipment, new cSbEquipment(
                    Manager,
                    lEquipment
                ));
            }

            lIds = Manager.Specials.Ids;
            for (int _i = 0; _i < lIds.Length; _i++)
            {
                lEquipment = Manager.Specials[lIds[_i]];
                if (!(lEquipment.Buildable)) continue;
                mItems.Add(lEquipment, new cSbEquipment(
                    Manager,
                    lEquipment
                ));
            }

            // Clearing the key caches makes the next read of Ids or IdsSorted include the new
            // entries.
            mIds = null;
            mIdsSorted = null;
        }

        /// <summary>
        /// Totals a construction's cost: credits times ticks, plus, for each resource, its amount
        /// times ticks times that resource's PriceBuySb. Example: 50 credits, 10 ticks and 4 units
        /// of a resource priced at 20 give 500 + 4 × 10 × 20 = 1,300.
        /// </summary>
        private uint GetConstructionCosts(cConstruction Construction)
        {
            uint _return;
            cResource[] lResources;

            _return = Construction.Credits * Construction.Ticks;
            lResources = Construction.Resources;
            for (int _i = 0; _i < lResources.Length; _i++)
                _return += (uint)Construction[lResources[_i]] * (uint)Construction.Ticks * Manager.SbResources[lResources[_i]].PriceBuySb;
            return _return;
        }

        /// <summary>
        /// Copies the table's keys into a new array, in whatever order the hashtable enumerates
        /// them.
        /// </summary>
        private void RefreshIds()
        {
            IDictionaryEnumerator _enum_;
            ArrayList lResult;

            lResult = new ArrayList();
            _enum_ = mItems.GetEnumerator();
            while (_enum_.MoveNext()) lResult.Add(_enum_.Key);

            mIds = new cEquipment[lResult.Count];
            for (int _i = 0; _i < mIds.Length; _i++) mIds[_i] = (cEquipment)lResult[_i];
        }

        /// <summary>
        /// Sorts a clone of Ids by Type and then by SortOrder, ascending, leaving Ids itself
        /// unsorted. For each slot i it compares every later slot j and swaps when j should come
        /// first, so slot i ends up holding the smallest remaining entry.
        /// </summary>
        private void RefreshIdsSorted()
        {
            cEquipment lEquipment;
            cEquipment lEquipmentA;
            cEquipment lEquipmentB;

            mIdsSorted = (cEquipment[])Ids.Clone();

            for (int _i = 0; _i < mIdsSorted.Length; _i++)
            {
                for (int _j = _i; _j < mIdsSorted.Length; _j++)
                {
                    lEquipmentA = mIdsSorted[_i];
                    lEquipmentB = mIdsSorted[_j];

                    if (lEquipmentA.Type > lEquipmentB.Type)
                    {
                        lEquipment = mIdsSorted[_i];
                        mIdsSorted[_i] = mIdsSorted[_j];
                        mIdsSorted[_j] = lEquipment;
                    }
                    else if (lEquipmentA.Type == lEquipmentB.Type)
                        if (lEquipmentA.SortOrder > lEquipmentB.SortOrder)
                        {
                            lEquipment = mIdsSorted[_i];
                            mIdsSorted[_i] = mIdsSorted[_j];
                            mIdsSorted[_j] = lEquipment;
                        }
                }
            }
        }

    }
}
