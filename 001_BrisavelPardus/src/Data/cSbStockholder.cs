/*
 * Represents one stockholder by name, CEO flag and share count, and derives category, stake,
 * votes, dividend share and value from those shares and the totals kept by Manager.SbStockholders.
 * Stake and dividend are integers scaled so that 10000 means the whole. The three calculations
 * that divide by a total return 0 when they throw, for example when the total is zero. Load and
 * Save use the same three keys, and Display writes all derived values into one list row.
 */
using System;
using System.Drawing;
using Brisavel.MX.Data;
using Brisavel.MX.FileIo;
using Brisavel.Pardus;
using System.Windows.Forms;

//--Basizer 2.0.0--

namespace Brisavel.Pardus.Data
{
    public class cSbStockholder:cSbItem
    {
        public bool Ceo;
        public string Name;
        public ushort Shares;

        //--Constructor--
        public cSbStockholder(cSbManager Manager):base(Manager)
        {
            Name="(none)";
        }

        //--Methods--
        //AccountDividend
        public int AccountDividend(int Profit)
        {
            // Profit times the dividend share over 10000, done in long so the product cannot
            // overflow int; e.g. a profit of 200000 at 4500 gives 90000.
            long Result=Profit;
            Result*=Dividend;
            Result/=10000;
            return (int)Result;
        }

        //Display
        public void Display(ListViewItem Item)
        {
            //Set text
            Item.SubItems.Clear();
            Item.SubItems.Add(ToString());
            Item.SubItems.Add(cManager.ConvertToPrice(Shares));
            Item.SubItems.Add(cManager.ConvertToPrice(Value));
            Item.SubItems.Add(cManager.ConvertToPercent(Stake));
            Item.SubItems.Add(Votes.ToString());
            Item.SubItems.Add(cManager.ConvertToPercent(Dividend));
            Item.Tag=this;
            Item.Text=Name;

            //Set color
            Item.ForeColor=Color.DarkRed;
            // Dark red up to 10 shares, dark blue above 10 and dark green above 50; CEO overrides
            // all of them.
            if(Shares>10)
                Item.ForeColor=Color.DarkBlue;
            if(Shares>50)
                Item.ForeColor=Color.DarkGreen;
            if(Ceo)
                Item.ForeColor=Color.DarkMagenta;
        }
        
        //Load
        public void Load(cNode Node)
        {
            Ceo=Node["ceo"].ToBool();
            Name=Node["name"].ToString();
            Shares=Node["shares"].ToUshort();
        }

        //Save
        public void Save(cNode Node)
        {
            Node.AddData("ceo",Ceo);
            Node.AddData("name",Name);
            Node.AddData("shares",Shares);
        }

        //ToString
        public override string ToString()
        {
            // Uses the same thresholds as GetCategory, which returns 1 to 4 in this order.
            if(Ceo)
                return "CEO";
            if(Shares>50)
                return "Major investor";
            if(Shares>10)
                return "Regular investor";
            return "Minor investor";
        }

        //GetCategory
        byte GetCategory()
        {
            if(Ceo)
                return 1;
            if(Shares>50)
                return 2;
            if(Shares>10)
                return 3;
            return 4;
        }
        
        //GetDividend
        ushort GetDividend()
        {
            try
            {
                uint Result;
                // Stock system 0 shares 4500 in proportion to public shares, e.g. 20 of 1000 gives
                // 90000 / 1000 + 1 = 91. System 1 first weights holdings, times 10 up to 10 shares
                // and times 3 up to 50, then divides by the weighted public total. The
                // invalid-system exception and a zero total are both caught below and give 0.
                switch(Manager.SbConfig.StockSystem)
                {
                case 0:
                    Result=Shares;
                    Result*=4500;
                    Result/=Manager.SbStockholders.SharesPublic;
                    Result++;
                    return (ushort)Result;
                case 1:
                    Result=Shares;
                    if(Shares<=10)
                        Result*=10;
                    else if(Shares<=50)
                        Result*=3;
                    Result*=4500;
                    Result/=Manager.SbStockholders.SharesPublicWeighted;
                    Result++;
                    return (ushort)Result;
                default:
                    throw new Exception("Invalid stock system !");
                }
            }
            catch
            {
                return 0;
            }
        }

        //GetStake
        ushort GetStake()
        {
            try
            {
                // On a 10000 scale; e.g. 25 of 200 shares gives 1250.
                uint Result=Shares;
                Result*=10000;
                Result/=Manager.SbStockholders.Shares;
                return (ushort)Result;
            }
            catch
            {
                return 0;
            }
        }
        
        //GetVotes
        ushort GetVotes()
        {
            try
            {
                //Initialize
                ushort Result;
                // Base votes are 1 plus shares on a 500 scale, then bonuses stack: CEO +15, a
                // scaled stake above 75 +10, and +2, +1 and +5 for more than 20, 10 and 50 shares.
                // E.g. 60 of 300 shares without CEO gives 1 + 100 + 10 + 2 + 1 + 5 = 119.
                uint Stake=Shares;
                Stake*=500;
                Stake/=Manager.SbStockholders.Shares;
                Result=(ushort)(1+Stake);

                //Calculate votes
                if(Ceo)
                    Result+=15;
                if(Stake>75)
                    Result+=10;
                if(Shares>20)
                    Result+=2;
                if(Shares>10)
                    Result++;
                if(Shares>50)
                    Result+=5;

                //Finish
                return Result;
            }
            catch
            {
                return 0;
            }
        }

        //--Properties--
        //Category
        public byte Category
        {
            get
            {
                return GetCategory();
            }
        }

        //Dividend
        public ushort Dividend
        {
            get
            {
                // A CEO gets a fixed 4500, regardless of stock system or shares.
                if(Ceo)
                    return 4500;
                return GetDividend();
            }
        }

        //Stake
        public ushort Stake
        {
            get
            {
                return GetStake();
            }
        }

        //Value
        public uint Value
        {
            get
            {
                // Each share is valued at 100000.
                return Shares*100000u;
            }
        }

        //Votes
        public ushort Votes
        {
            get
            {
                return GetVotes();
            }
        }
    }
}
