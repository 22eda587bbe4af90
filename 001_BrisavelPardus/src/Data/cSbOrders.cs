/*
 * Keeps the build orders for the manager and the distinct pilot names among them, and moves that
 * list between disk, a tabular import file, list views and summary reports. Orders live in mItems
 * in insertion or last-sorted order. Load and Import replace the whole list, Add and Delete change
 * it, Sort reorders it in place, and Save writes it back in its current order. The customer list
 * is a lazy cache that each change to the orders either updates or clears, so readers of Customers
 * get names rebuilt from mItems when needed. Account, ReportDiscount and the Mark methods act only
 * on orders in STATUS_SOLD.
 */
using System;
using System.Text;
using System.Collections;
using Brisavel.MX;
using Brisavel.MX.Data;
using Brisavel.MX.FileIo;
using Brisavel.Pardus;
using System.Windows.Forms;
using System.IO;

//--Basizer 2.0.0--

namespace Brisavel.Pardus.Data
{
    public class cSbOrders:cSbItems
    {
        /// <summary>
        /// Sort keys for Sort; any other value leaves the order unchanged, because no case sets the
        /// swap flag.
        /// </summary>
        public const byte SORT_EQUIPMENT=1;
        public const byte SORT_ORDERED=2;
        public const byte SORT_FINISHED=3;
        public const byte SORT_SOLD=4;
        public const byte SORT_PILOTNAME=5;
        public const byte SORT_STATUS=6;

        /// <summary>
        /// Distinct pilot names in order of first appearance; null means stale, and the cache is
        /// rebuilt from mItems on the next Add or Customers read.
        /// </summary>
        ArrayList mCustomers;
        /// <summary>
        /// The orders themselves, each a cSbOrder; list position is the display and save order.
        /// </summary>
        ArrayList mItems;

        //--Constructor--
        public cSbOrders(cSbManager Manager):base(Manager)
        {
            // mCustomers stays null here, so the first Add or Customers read builds it.
            mItems=new ArrayList();
        }

        //--Methods--
        //Get account
        public void Account(out int TurnoverAlly,out int TurnoverOpen,out int ProfitAlly,out int ProfitOpen)
        {
            //Initialize result
            ProfitAlly=0;
            ProfitOpen=0;
            TurnoverAlly=0;
            TurnoverOpen=0;

            //Iterate through items
            IEnumerator e=mItems.GetEnumerator();
            while(e.MoveNext())
            {
                cSbOrder i=(cSbOrder)e.Current;

                // Only sold orders whose dividend is not yet marked count toward
                // turnover and profit. Price and profit are cast to int and summed, so very large
                // totals can wrap.
                if(i.Status==cSbOrder.STATUS_SOLD)
                    if(!i.Dividend)
                    {
                        //Get values
                        if(i.PilotAlly)
                        {
                            // Ally pilots and open pilots are totalled separately; e.g. a sold
                            // ally order with price 5000 and profit 800 adds 5000 to TurnoverAlly
                            // and 800 to ProfitAlly.
                            TurnoverAlly+=(int)i.Price;
                            ProfitAlly+=(int)i.Profit;
                        }
                        else
                        {
                            TurnoverOpen+=(int)i.Price;
                            ProfitOpen+=(int)i.Profit;
                        }
                    }
            }
        }

        //Add
        public void Add(cSbOrder Order)
        {
            //Add item
            mItems.Add(Order);

            //Add customer
            if(mCustomers==null)
                RefreshCustomers();
            // RefreshCustomers runs after the order is already in mItems, so a fresh cache already
            // holds this pilot, and the Contains check keeps the name from being added twice.
            if(!mCustomers.Contains(Order.PilotName))
                mCustomers.Add(Order.PilotName);
        }

        //Count
        public int Count()
        {
            return mItems.Count;
        }
        /// <summary>
        /// Counts orders of the given equipment whose status appears in Status. An empty Status
        /// gives 0, and a status listed twice counts each matching order twice, because every match
        /// in the inner loop adds one.
        /// </summary>
        public int Count(cEquipment Equipment,params byte[] Status)
        {
            //Count
            int iResult=0;
            for(int i=0;i<mItems.Count;i++)
            {
                cSbOrder Order=(cSbOrder)mItems[i];
                
                if(Order.Equipment!=Equipment)
                    continue;
                
                for(int i1=0;i1<Status.Length;i1++)
                    if(Order.Status==Status[i1])
                        iResult++;
            }
            return iResult;
        }

        //Delete
        public void Delete(cSbOrder Order)
        {
            // The customer cache is dropped, so the next read rebuilds it without this pilot if no
            // other order names them.
            mItems.Remove(Order);
            mCustomers=null;
        }
        
        //Display
        public void Display(ListView List,bool HideSold,bool HideDividend)
        {
            // BeginUpdate and EndUpdate in try/finally stop the list from redrawing per row, and
            // drawing resumes even if an order's Display throws. Rows appear in mItems order, so
            // call Sort first for a sorted view.
            List.BeginUpdate();
            try
            {
                List.Items.Clear();

                IEnumerator e=mItems.GetEnumerator();
                while(e.MoveNext())
                {
                    cSbOrder i=(cSbOrder)e.Current;
                    // The two filters are independent: with both flags set, an order is skipped if
                    // it is either marked with a dividend or sold.
                    if((HideDividend)&&(i.Dividend))
                        continue;
                    if((HideSold)&&(i.Status==cSbOrder.STATUS_SOLD))
                        continue;
                    // Each order fills its own new row; the empty string is only the row's initial
                    // text.
                    i.Display(List.Items.Add(""));
                }
            }
            finally
            {
                List.EndUpdate();
            }
        }

        //Flush
        public void Flush()
        {
            // Only clears the customer cache; the orders stay.
            mCustomers=null;
        }

        //Get
        public cSbOrder[] Get(params byte[] Status)
        {
            //Initialize functions
            ArrayList a=new ArrayList();
            // Collects orders that InStatus accepts for the given statuses, in list order, and
            // copies them into a new typed array that is separate from mItems.
            IEnumerator e=mItems.GetEnumerator();
            while(e.MoveNext())
            {
                cSbOrder i=(cSbOrder)e.Current;
                if(i.InStatus(Status))
                    a.Add(i);
            }
            
            //Build result
            cSbOrder[] Result=new cSbOrder[a.Count];
            for(int i=0;i<Result.Length;i++)
                Result[i]=(cSbOrder)a[i];
            return Result;
        }

        //Import
        public void Import(string FileName,string DateTimeFormat)
        {
            //Initialize
            cDataFile f=new cDataFile(FileName);
            // The file is loaded before the list is cleared, so an exception from Load leaves the
            // current orders in place; after that the list is replaced wholesale, not merged.
            f.Load();
            mItems.Clear();
            mCustomers=null;

            //Build orders
            cData Data=f.Data;
            // One order per data row; columns are read by header name.
            for(int i=0;i<Data.Rows.Count;i++)
            {
                //Initialize
                cSbOrder Order=new cSbOrder(Manager);

                //Import data
                Order.Dividend=Data["Received",i].ToString().Trim()=="yes";
                // Equipment is looked up by the trimmed Name column. Dividend is true only for the
                // exact trimmed text "yes", so "Yes" reads as false.
                Order.Equipment=Manager.Equipments.GetByKey(Data["Name",i].ToString().Trim());
                // Each date column goes through ToDateTime with the caller's format and
                // cSbOrder.DATE_NONE as the second argument.
                Order.Finished=Data["Finished",i].ToDateTime(DateTimeFormat,cSbOrder.DATE_NONE);
                Order.Ordered=Data["Ordered",i].ToDateTime(DateTimeFormat,cSbOrder.DATE_NONE);
                Order.PilotName=Data["Pilot",i].ToString().Trim();
                Order.Price=Data["Price",i].ToUint();
                Order.Sold=Data["Sold",i].ToDateTime(DateTimeFormat,cSbOrder.DATE_NONE);
                // Every imported order counts as discount paid, so ReportDiscount leaves imported
                // orders out until MarkDiscount(false) or Mark(false) resets the flag.
                Order.DiscountPaid=true;

                //Convert status
                switch(Data["Status",i].ToString().Trim().ToLower())
                {
                // Status text is trimmed and lower-cased first, so "Sold " and "SOLD" both map to
                // STATUS_SOLD; any unrecognised text becomes STATUS_INFO.
                case "queued":
                    Order.Status=cSbOrder.STATUS_QUEUED;
                    break;

                case "building":
                    Order.Status=cSbOrder.STATUS_BUILDING;
                    break;

                case "finished":
                    Order.Status=cSbOrder.STATUS_FINISHED;
                    break;

                case "sold":
                    Order.Status=cSbOrder.STATUS_SOLD;
                    break;

                default:
                    Order.Status=cSbOrder.STATUS_INFO;
                    break;
                }

                //Add order
                mItems.Add(Order);
            }
        }

        //Load
        public void Load()
        {
            //Initialize
            mItems.Clear();
            // A missing Orders.mxf is not an error: the list is simply left empty.
            mCustomers=null;
            if(!System.IO.File.Exists(cConfig.BasizerWorkPath+"/Orders.mxf"))
                return;

            //Initialize
            cNodeFile File=new cNodeFile(cConfig.BasizerWorkPath+"/Orders.mxf");
            // The root node name must match the one Save writes; otherwise eInvalidFileType is
            // thrown after the list has already been cleared.
            File.Load();
            
            //Check file
            if(File.Data.Name!="brisavel.pardus.basizer.orders")
                throw new eInvalidFileType(File.Name,"brisavel.pardus.basizer.orders",File.Data.Name);

            //Load root
            cSbOrder Order;
            // Each child of the root is one order, handed to cSbOrder.Load in file order.
            for(int i=0;i<File.Data.Count;i++)
            {
                Order=new cSbOrder(Manager);
                Order.Load(File.Data[i]);
                mItems.Add(Order);
            }
        }

        //Mark paid
        public void Mark()
        {
            // Mark, MarkDividend and MarkDiscount without arguments all pass true; the bool
            // overloads let the flags be cleared again.
            Mark(true);
        }
        /// <summary>
        /// Sets both the dividend flag and the discount flag on every sold order; orders in any
        /// other status are left untouched.
        /// </summary>
        public void Mark(bool Value)
        {
            //Iterate through items
            IEnumerator e=mItems.GetEnumerator();
            while(e.MoveNext())
            {
                cSbOrder i=(cSbOrder)e.Current;
                if(i.Status==cSbOrder.STATUS_SOLD)
                {
                    i.Dividend=Value;
                    i.DiscountPaid=Value;
                }
            }
        }

        //Mark dividend paid
        public void MarkDividend()
        {
            MarkDividend(true);
        }
        /// <summary>
        /// Only the dividend flag of sold orders changes. That flag decides whether Account, and
        /// Display with HideDividend, still include them.
        /// </summary>
        public void MarkDividend(bool Value)
        {
            //Iterate through items
            IEnumerator e=mItems.GetEnumerator();
            while(e.MoveNext())
            {
                cSbOrder i=(cSbOrder)e.Current;
                if(i.Status==cSbOrder.STATUS_SOLD)
                    i.Dividend=Value;
            }
        }

        //Mark discount paid
        public void MarkDiscount()
        {
            MarkDiscount(true);
        }
        /// <summary>
        /// Only the discount flag of sold orders changes. That flag decides whether ReportDiscount
        /// still lists them.
        /// </summary>
        public void MarkDiscount(bool Value)
        {
            //Iterate through items
            IEnumerator e=mItems.GetEnumerator();
            while(e.MoveNext())
            {
                cSbOrder i=(cSbOrder)e.Current;
                if(i.Status==cSbOrder.STATUS_SOLD)
                    i.DiscountPaid=Value;
            }
        }

        //Report discount
        public long ReportDiscount(StringBuilder Result,DateTime Date)
        {
            //Initialize
            Result.Append("=== Discount report from ");
            // The heading uses a yyyy-MM-dd date. Result is appended to, not cleared, so the
            // caller can build a larger report around it.
            Result.Append(Date.ToString("yyyy-MM-dd"));
            Result.Append(" ===\r\n\r\n");

            //Iterate through orders
            IEnumerator e;
            cSbOrder i;
            // Keyed by pilot name, so each pilot's orders are summed into one entry, and lines
            // come out in the SortedList's key order rather than order-list order.
            SortedList PilotDiscount=new SortedList();
            long Discount;
            long DiscountTotal=0;
            e=mItems.GetEnumerator();
            while(e.MoveNext())
            {
                i=(cSbOrder)e.Current;
                // Only sold ally orders whose discount is not yet marked paid count.
                if((i.Status==cSbOrder.STATUS_SOLD)&&(!i.DiscountPaid)&&(i.PilotAlly))
                {
                    // The discount is the equipment's open price minus what the ally paid, held as
                    // a long so it can go negative; e.g. PriceOpen 12000 and Price 10000 give
                    // 2000, and two such orders for one pilot give 4000.
                    Discount=(long)Manager.SbEquipments[i.Equipment].PriceOpen-(long)i.Price;
                    if(PilotDiscount.ContainsKey(i.PilotName))
                        PilotDiscount[i.PilotName]=Discount+(long)PilotDiscount[i.PilotName];
                    else
                        PilotDiscount.Add(i.PilotName,Discount);

                    DiscountTotal+=Discount;
                }
            }

            //Append to data
            for(int i1=0;i1<PilotDiscount.Count;i1++)
            {
                // Each line is the pilot name passed to cManager.Fill with '.' and width 32, then
                // the summed discount as a price followed by " cr".
                cManager.Fill(Result,PilotDiscount.GetKey(i1).ToString(),'.',32);
                Result.Append(' ');
                Result.Append(cManager.ConvertToPrice((long)PilotDiscount.GetByIndex(i1)));
                Result.Append(" cr\r\n");
            }
            // The return is the sum over all pilots, so it equals the listed lines added together.
            return DiscountTotal;
        }

        //Save
        public void Save()
        {
            //Initiazlie
            cNodeFile File=new cNodeFile(cConfig.BasizerWorkPath+"/Orders.mxf");
            // Written with ZLib compression and no checksum, under the same root name that Load
            // checks.
            File.Compression=tFileCompression.ZLib;
            File.Checksum=tFileChecksum.None;
            File.Data.Name="brisavel.pardus.basizer.orders";

            //Save root
            IEnumerator e=mItems.GetEnumerator();
            // One "item" node per order in current list order, so a Sort before Save persists that
            // order.
            while(e.MoveNext())
                ((cSbOrder)e.Current).Save(File.Data.AddRoot("item"));

            File.Save();
        }

        //Sort
        public void Sort(byte Mode)
        {
            //Compare
            cSbOrder iA;
            // In-place exchange sort into ascending order of the chosen key. For each position
            // iA1, every later order smaller than the current holder is swapped in, so iA1 ends
            // with the smallest remaining. E.g. statuses 3,1,2 become 1,3,2 and then 1,2,3. Equal
            // keys never swap, but other swaps can still move equal orders past each other.
            cSbOrder iB;
            bool Do;
            for(int iA1=0;iA1<mItems.Count;iA1++)
            {
                iA=(cSbOrder)mItems[iA1];
                // iB1 starts at iA1 itself; that first comparison is with the same order and never
                // swaps, because no key is greater than itself.
                for(int iB1=iA1;iB1<mItems.Count;iB1++)
                {
                    iB=(cSbOrder)mItems[iB1];

                    Do=false;
                    switch(Mode)
                    {
                    case SORT_EQUIPMENT:
                        // Equipment sorts by Type first, and by SortOrder only within the same
                        // Type.
                        if(iA.Equipment.Type>iB.Equipment.Type)
                            Do=true;
                        else
                            if(iA.Equipment.Type==iB.Equipment.Type)
                                Do=iA.Equipment.SortOrder>iB.Equipment.SortOrder;
                        break;
                    case SORT_ORDERED:
                        Do=(iA.Ordered>iB.Ordered);
                        break;
                    case SORT_FINISHED:
                        Do=(iA.Finished>iB.Finished);
                        break;
                    case SORT_SOLD:
                        Do=(iA.Sold>iB.Sold);
                        break;
                    case SORT_PILOTNAME:
                        // Pilot names compare with String.CompareTo, which is culture-sensitive.
                        Do=(iA.PilotName.CompareTo(iB.PilotName)>0);
                        break;
                    case SORT_STATUS:
                        Do=(iA.Status>iB.Status);
                        break;
                    }

                    if(Do)
                    {
                        // iA is updated to the swapped-in order, so the rest of the inner loop
                        // compares later orders against the new smallest.
                        cSbOrder K=iA;
                        iA=iB;
                        iB=K;

                        mItems[iA1]=iA;
                        mItems[iB1]=iB;
                    }
                }
            }
        }

        //--Properties--
        //Item
        public cSbOrder this[int Index]
        {
            get
            {
                // No range check here; an out-of-range Index throws from ArrayList.
                return (cSbOrder)mItems[Index];
            }
        }

        //Customers
        public string[] Customers
        {
            get
            {
                // Rebuilds the cache only when it has been cleared; each read still returns a
                // fresh array copy of it.
                if(mCustomers==null)
                    RefreshCustomers();
                return GetCustomers();
            }
        }
        string[] GetCustomers()
        {
            string[] Result=new string[mCustomers.Count];
            for(int i=0;i<Result.Length;i++)
                Result[i]=(string)mCustomers[i];
            return Result;
        }
        /// <summary>
        /// Scans all orders in list order, so names come out in order of first appearance with no
        /// duplicates; the Contains check makes this quadratic in the number of names.
        /// </summary>
        void RefreshCustomers()
        {
            mCustomers=new ArrayList();
            for(int i=0;i<mItems.Count;i++)
            {
                cSbOrder Order=(cSbOrder)mItems[i];
                if(!mCustomers.Contains(Order.PilotName))
                    mCustomers.Add(Order.PilotName);
            }
        }
    }
}
