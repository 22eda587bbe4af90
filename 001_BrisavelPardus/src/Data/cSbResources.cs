/*
 * Keeps one record per resource whose AvailRegular is set, holding Sb and ally buy and sell
 * prices, stock limits and inventory, and derives production, demand, upkeep and how many ticks
 * the inventory lasts. cSbResources builds its table from Manager.Resources on the first Load,
 * then overlays values from Resources.mxf, and Save writes the whole table back. Production and
 * upkeep scale per-type rates by the configured worker count, and demand sums module construction
 * needs; these are recomputed on every property read rather than stored. Two lazily built key
 * arrays, one in table order and one by SortOrder, drive the list-view displays.
 */
using System;
using System.Drawing;
using System.Collections;
using Brisavel.MX.Data;
using System.Windows.Forms;
using Brisavel.MX.FileIo;
using Brisavel.Pardus;

//--Basizer 2.0.0--

namespace Brisavel.Pardus.Data
{
    /// <summary>
    /// One resource's stored settings, together with values computed from the manager's
    /// configuration and modules.
    /// </summary>
    public class cSbResource:cSbItem
    {
        /// <summary>
        /// Current stock count; SafeTicks divides it by net consumption.
        /// </summary>
        public ushort Iventory;
        public ushort PriceBuySb;
        public ushort PriceBuyAlly;
        public ushort PriceSellSb;
        public ushort PriceSellAlly;
        public ushort StockGoal;
        public ushort StockMin;
        public ushort StockMax;
        /// <summary>
        /// Set at construction and used as the key into the type's production and upkeep tables and
        /// into each module's construction needs.
        /// </summary>
        public readonly cResource Resource;

        //--Constructor--
        public cSbResource(cSbManager Manager,cResource Resource):base(Manager)
        {
            this.Resource=Resource;
        }

        //--Methods--
        //Load
        public void Load(cNode Node)
        {
            // Two layouts are read. When an "iventory" child exists, prices and stock sit in
            // nested "price" and "stock" groups. Otherwise only the four prices are read from flat
            // dotted keys, and inventory and stock limits keep their current values.
            if(Node.Exists("iventory"))
            {
                Iventory=Node["iventory"].ToUshort();
                cNode i=Node["price"];
                PriceBuyAlly=i["buy.ally"].ToUshort();
                PriceBuySb=i["buy.sb"].ToUshort();
                PriceSellAlly=i["sell.ally"].ToUshort();
                PriceSellSb=i["sell.sb"].ToUshort();
                i=Node["stock"];
                StockMin=i["min"].ToUshort();
                StockMax=i["max"].ToUshort();
                StockGoal=i["goal"].ToUshort();
            }
            else
            {
                PriceBuyAlly=Node["price.buy.ally"].ToUshort();
                PriceBuySb=Node["price.buy.sb"].ToUshort();
                PriceSellAlly=Node["price.sell.ally"].ToUshort();
                PriceSellSb=Node["price.sell.sb"].ToUshort();
            }
        }
        
        //Save
        public void Save(cNode Node)
        {
            // Always writes the nested layout, so a record read from the flat layout is stored in
            // the nested one from the next save on.
            Node.AddData("iventory",Iventory);

            cNode i=Node.AddRoot("price");
            i.AddData("buy.ally",PriceBuyAlly);
            i.AddData("buy.sb",PriceBuySb);
            i.AddData("sell.ally",PriceSellAlly);
            i.AddData("sell.sb",PriceSellSb);

            i=Node.AddRoot("stock");
            i.AddData("goal",StockGoal);
            i.AddData("min",StockMin);
            i.AddData("max",StockMax);
        }

        //GetProduction
        ushort GetProduction()
        {
            //Initialize
            int Result;
            // Computed in int and cast only at the end; the field bonus applies only when this
            // resource is the one the configured field yields.
            int Production=0;

            //Add field production
            if(Resource==Manager.SbConfig.Field.Resource)
            {
                // Field bonus: 125 per worker, plus 500, divided by 100000; e.g. 4000 workers give
                // 500500 / 100000 = 5.
                Production=125;
                Production*=(int)Manager.SbConfig.Workers;
                Production+=500;
                Production/=100000;
            }

            //Increase production
            Result=Manager.SbConfig.Type.Production[Resource];
            // Same scaling for the type's base rate; e.g. a rate of 250 with 4000 workers gives
            // 1000500 / 100000 = 10, and with the field bonus of 5 the result is (10 + 5) * 2 =
            // 30.
            Result*=(int)Manager.SbConfig.Workers;
            Result+=500;
            Result/=100000;

            //Finish
            return (ushort)((Result+Production)*2);
        }

        //GetDemand
        ushort GetDemand()
        {
            //Count modules it needs
            ushort iResult=0;
            // Adds this resource's construction need from every module in Manager.SbModules; the
            // running total is held in a ushort.
            for(ushort i=0;i<Manager.SbModules.Count;i++)
                iResult+=Manager.SbModules[i].Construction.Construction[Resource];
            return iResult;
        }

        //GetUpkeep
        ushort GetUpkeep()
        {
            //Increase upkeep
            int Result=Manager.SbConfig.Type.Upkeep[Resource];
            // Upkeep scales like production, then the module demand is added before doubling; e.g.
            // a rate of 500 with 4000 workers gives 20, and with a demand of 3 the result is (20 +
            // 3) * 2 = 46.
            Result*=(int)Manager.SbConfig.Workers;
            Result+=500;
            Result/=100000;

            //Add demand
            Result+=GetDemand();

            //Finish
            return (ushort)(Result*2);
        }

        //GetSafeTicks
        ushort GetSafeTicks()
        {
            //Check if surplus
            int i=GetUpkeep()-GetProduction();
            // Net use per tick is upkeep minus production. If that is zero or less, stock never
            // runs down and 9999 is returned. Otherwise the result is whole ticks remaining, e.g.
            // inventory 300 with upkeep 30 and production 10 gives 300 / 20 = 15.
            if(i<=0)
                return 9999;

            //Otherwise get iventory
            return (ushort)(Iventory/i);
        }

        //--Properties--
        //Production
        public ushort Production
        {
            // These properties recompute from the manager's current configuration and modules on
            // every read; nothing is cached.
            get
            {
                return GetProduction();
            }
        }
        
        //Demand
        public ushort Demand
        {
            get
            {
                return GetDemand();
            }
        }

        //Upkeep
        public ushort Upkeep
        {
            get
            {
                return GetUpkeep();
            }
        }

        //SafeTicks
        public ushort SafeTicks
        {
            get
            {
                return GetSafeTicks();
            }
        }
    }

    /// <summary>
    /// The table of resource records, keyed by cResource.
    /// </summary>
    public class cSbResources:cSbItems
    {
        /// <summary>
        /// Keys of mItems in table order, built on the first read of Ids; null means not yet built.
        /// </summary>
        cResource[] mIds;
        /// <summary>
        /// Copy of mIds ordered by SortOrder, built on the first read of IdsSorted.
        /// </summary>
        cResource[] mIdsSorted;
        Hashtable mItems;

        //--Constructor--
        public cSbResources(cSbManager Manager):base(Manager)
        {
            mItems=new Hashtable();
        }

        //--Methods--
        //Get account
        public int Account()
        {
            // Inventory valued at the Sb buy price, summed over every record as an int.
            int Result=0;
            IDictionaryEnumerator e=mItems.GetEnumerator();
            while(e.MoveNext())
            {
                cSbResource i=(cSbResource)e.Value;
                Result+=i.PriceBuySb*i.Iventory;
            }
            return Result;
        }

        //Display
        public void Display(ListView List)
        {
            //Update
            List.BeginUpdate();
            // The loop condition reads the IdsSorted property, which builds mIdsSorted before the
            // body reads that field directly.
            try
            {
                //Clear
                List.Items.Clear();

                //Add buy prices
                for(int i=0;i<IdsSorted.Length;i++)
                {
                    //Initialize
                    cResource Resource=mIdsSorted[i];

                    //Add item
                    ListViewItem Item=List.Items.Add(Resource.Name,Manager.Images16[Resource.Image]);
                    // The tag holds the cResource, so a selected row can be passed back to
                    // Display(ListViewItem, cResource).
                    Item.Tag=Resource;
                    Item.SubItems.Add(cManager.ConvertToPrice(Resource.PriceSell));
                    Item.SubItems.Add(cManager.ConvertToPrice(Resource.PriceBuy));
                    // These nine subitems form the column layout that the second Display overload
                    // writes into by index, filling columns 3 to 6 with the ally and Sb prices.
                    Item.SubItems.Add("");//Sell Ally
                    Item.SubItems.Add("");//Buy Ally
                    Item.SubItems.Add("");//Sell Basizer
                    Item.SubItems.Add("");//Buy Basizer
                    Item.SubItems.Add("");//Demand
                    Item.SubItems.Add("");//Production
                    Item.SubItems.Add("");//Upkeep

                    //Update item
                    Display(Item,Resource);
                }
            }
            finally
            {
                List.EndUpdate();
            }
        }
        
        //Display
        public void Display(ListViewItem Item,cResource Resource)
        {
            // The item must already belong to a ListView, because its ListView is used for
            // BeginUpdate. Resource must also be a key in the table, or reading Production fails.
            Item.ListView.BeginUpdate();
            try
            {
                //Initialize
                cSbResource BasizerResource=(cSbResource)mItems[Resource];
                ushort Production=BasizerResource.Production;

                //Update resource
                ushort Upkeep=BasizerResource.Upkeep;
                Item.SubItems[3].Text=cManager.ConvertToPrice(BasizerResource.PriceSellAlly);
                Item.SubItems[4].Text=cManager.ConvertToPrice(BasizerResource.PriceBuyAlly);
                Item.SubItems[5].Text=cManager.ConvertToPrice(BasizerResource.PriceSellSb);
                Item.SubItems[6].Text=cManager.ConvertToPrice(BasizerResource.PriceBuySb);
                // Later checks override earlier ones. The row is red when the ally sell price
                // exceeds the ally buy price or the Sb buy price exceeds the Sb sell price.
                // Otherwise it is blue when upkeep exceeds production, green when anything is
                // produced, and black when nothing is.
                Item.ForeColor=Color.Black;
                if(Production>0)
                    Item.ForeColor=Color.Green;
                if(Upkeep>Production)
                    Item.ForeColor=Color.Blue;
                if(BasizerResource.PriceSellAlly>BasizerResource.PriceBuyAlly)
                    Item.ForeColor=Color.Red;
                if(BasizerResource.PriceBuySb>BasizerResource.PriceSellSb)
                    Item.ForeColor=Color.Red;
            }
            finally
            {
                Item.ListView.EndUpdate();
            }
        }

        //DisplayIventory
        public void DisplayIventory(ListView List)
        {
            List.BeginUpdate();
            try
            {
                //Clear
                List.Items.Clear();

                //Add buy prices
                for(int i=0;i<IdsSorted.Length;i++)
                {
                    //Initialize
                    cSbResource Resource=(cSbResource)mItems[mIdsSorted[i]];

                    //Add item
                    ListViewItem Item=List.Items.Add(Resource.Resource.Name,Manager.Images16[Resource.Resource.Image]);
                    // Counts and ticks are formatted with ConvertToPrice, the same formatter used
                    // for money.
                    Item.Tag=mIdsSorted[i];
                    Item.SubItems.Add(cManager.ConvertToPrice(Resource.Iventory));
                    Item.SubItems.Add(cManager.ConvertToPrice(Resource.StockMin));
                    Item.SubItems.Add(cManager.ConvertToPrice(Resource.StockMax));
                    Item.SubItems.Add(cManager.ConvertToPrice(Resource.Production));
                    Item.SubItems.Add(cManager.ConvertToPrice(Resource.Upkeep));
                    Item.SubItems.Add(cManager.ConvertToPrice(Resource.SafeTicks));
                    // Red for at most 1 safe tick, blue for 2 to 7, and dark green above 7, which
                    // includes the 9999 returned when stock never runs down.
                    Item.ForeColor=Color.Red;
                    if(Resource.SafeTicks>1)
                        Item.ForeColor=Color.Blue;
                    if(Resource.SafeTicks>7)
                        Item.ForeColor=Color.DarkGreen;
                }
            }
            finally
            {
                List.EndUpdate();
            }
        }

        //Exists
        public bool Exists(cResource Resource)
        {
            // Only resources added by Initialize or by the indexer setter are keys.
            return mItems.ContainsKey(Resource);
        }

        //Load
        public void Load()
        {
            //Initialize resources, if not done already
            if(mItems.Count==0)
                Initialize();
            
            //Initialize
            if(!System.IO.File.Exists(cConfig.BasizerWorkPath+"/Resources.mxf"))
                return;

            //Initialize
            cNodeFile File=new cNodeFile(cConfig.BasizerWorkPath+"/Resources.mxf");
            // By this point the table has been filled from Manager.Resources if it was empty, and
            // if Resources.mxf is missing the method has already returned with every record at its
            // defaults.
            File.Load();
            // The root name must be the one Save writes; otherwise eInvalidFileType is thrown.
            if(File.Data.Name!="brisavel.pardus.basizer.resources")
                throw new eInvalidFileType(File.Name,"brisavel.pardus.basizer.resources",File.Data.Name);

            //Load resources
            for(int i=0;i<File.Data.Count;i++)
            {
                cNode Node=File.Data[i];
                // Each saved "id" is resolved through Manager.Resources to a cResource and then to
                // its record. The id must name a resource already in the table, since the
                // Hashtable returns null for a missing key.
                cSbResource Item=(cSbResource)mItems[Manager.Resources[Node["id"].ToUshort()]];
                Item.Load(Node);
            }
        }

        //Save
        public void Save()
        {
            //Initiazlie
            cNodeFile File=new cNodeFile(cConfig.BasizerWorkPath+"/Resources.mxf");
            // Written with ZLib compression and no checksum, under the root name that Load checks.
            File.Compression=tFileCompression.ZLib;
            File.Checksum=tFileChecksum.None;
            File.Data.Name="brisavel.pardus.basizer.resources";

            //Save resources
            IDictionaryEnumerator e=mItems.GetEnumerator();
            while(e.MoveNext())
            {
                //Add item
                cNode Node=File.Data.AddRoot("item");
                // The id is written from the key, and the record's own fields follow in the same
                // node; Hashtable enumeration order is unspecified, so node order in the file is
                // not fixed.
                Node.AddData("id",((cResource)e.Key).Id);
                cSbResource Item=(cSbResource)e.Value;
                Item.Save(Node);
            }

            //Save
            File.Save();
        }

        //--Properties--
        //Item
        public cSbResource this[cResource Resource]
        {
            get
            {
                // Unknown resources throw a plain Exception naming the resource, where direct
                // Hashtable indexing would return null.
                if(!mItems.ContainsKey(Resource))
                    throw new Exception("Resource does not exists (Name=\""+Resource.Name+"\") !");
                return (cSbResource)mItems[Resource];
            }
            set
            {
                // The setter adds or replaces a record without resetting mIds or mIdsSorted.
                mItems[Resource]=value;
            }
        }

        //Ids
        public cResource[] Ids
        {
            get
            {
                // Built once and then reused; only Initialize clears it.
                if(mIds==null)
                    RefreshIds();
                return mIds;
            }
        }
        
        //IdsSorted
        public cResource[] IdsSorted
        {
            get
            {
                if(mIdsSorted==null)
                    RefreshIdsSorted();
                return mIdsSorted;
            }
        }

        //--Implementation--
        //Initialize
        void Initialize()
        {
            //Initialize from env. data
            cResource Resource;
            // Copies only resources whose AvailRegular is set. Hashtable.Add throws on a duplicate
            // key, so this relies on running against an empty table, which Load ensures.
            ushort[] Ids=(ushort[])Manager.Resources.Ids;
            for(int i=0;i<Ids.Length;i++)
            {
                //Skip if unavailable
                Resource=Manager.Resources[Ids[i]];
                if(!Resource.AvailRegular)
                    continue;
                
                //Add if available
                mItems.Add(Resource,new cSbResource(Manager,Resource));
            }

            //Finish
            mIds=null;
            // The key arrays are cleared so the next Ids or IdsSorted read reflects the new table.
            mIdsSorted=null;
        }

        //RefreshIds
        void RefreshIds()
        {
            //Initialize
            IDictionaryEnumerator e;
            ArrayList a=new ArrayList();

            //Add ids
            e=mItems.GetEnumerator();
            // Keys come out in the Hashtable's internal order, which is not insertion order.
            while(e.MoveNext())
                a.Add(e.Key);

            //Build array
            mIds=new cResource[a.Count];
            for(int i=0;i<mIds.Length;i++)
                mIds[i]=(cResource)a[i];
        }

        //RefreshIdsSorted
        void RefreshIdsSorted()
        {
            //Initialize
            mIdsSorted=(cResource[])Ids.Clone();
            // Clone leaves mIds in its own order; reading Ids here also builds mIds if needed.
            cResource i;
            cResource j;
            
            //Compare
            for(int i1=0;i1<mIdsSorted.Length;i1++)
            {
                // Exchange sort, ascending by SortOrder. i is re-read from position i1 on each
                // pass, so after a swap, later entries are compared with the new holder of i1.
                for(int j1=i1;j1<mIdsSorted.Length;j1++)
                {
                    //Get items
                    i=mIdsSorted[i1];
                    j=mIdsSorted[j1];

                    //Compare and swap
                    if(i.SortOrder>j.SortOrder)
                    {
                        i=mIdsSorted[i1];
                        mIdsSorted[i1]=mIdsSorted[j1];
                        mIdsSorted[j1]=i;
                    }
                }
            }
        }
    }
}
