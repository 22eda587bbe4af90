/*
 * Keeps the list of stockholders, saves it to Stockholders.mxf in the work folder, fills list
 * views and text boxes from it, and builds the dividend report text. Totals for shares, public
 * shares, weighted public shares, value and votes are summed lazily from the items and cached in
 * fields, where zero means not yet computed. Every method that changes the list or refreshes the
 * display calls Flush, so the next read of a total sums the current items again. Load and Import
 * both finish by sorting by shares and flushing. Report also pulls a discount section from the
 * manager's orders.
 */
using System;
using System.Text;
using Brisavel.MX.Data;
using Brisavel.MX.FileIo;
using System.IO;
using System.Windows.Forms;
using Brisavel.Pardus.Forms;
namespace Brisavel.Pardus.Data
{
    public class cSbStockholders : cSbItems
    {
        /// <summary>
        /// Sort keys for Sort: SORT_NAME and SORT_CATEGORY order ascending, SORT_SHARES and
        /// SORT_DIVIDEND order descending, and SORT_SHARES_CEO puts CEO entries first and the rest
        /// by shares descending.
        /// </summary>
        public const byte SORT_NAME = 1;
        public const byte SORT_SHARES = 2;
        public const byte SORT_DIVIDEND = 3;
        public const byte SORT_CATEGORY = 4;
        public const byte SORT_SHARES_CEO = 5;

        /// <summary>
        /// Read from and written to the same file as the stockholders, under the key alliance.fund;
        /// Flush does not reset it.
        /// </summary>
        public long AllianceFund;

        private System.Collections.ArrayList mItems; // cSbStockholder
        /// <summary>
        /// Cached totals, where zero means not computed, so a true total of zero is summed again on
        /// every read.
        /// </summary>
        private uint mShares;
        private uint mSharesPublic;
        private uint mSharesPublicWeighted;
        private uint mValue;
        private uint mVotes;

        public cSbStockholders(cSbManager Manager) : base(Manager)
        {
            mItems = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Sums each stockholder's Value into an int and does not use the cache behind the Value
        /// property.
        /// </summary>
        public int Account()
        {
            int Value = 0;
            foreach (cSbStockholder Item in mItems)
                Value += (int)Item.Value;
            return Value;
        }

        /// <summary>
        /// Creates a stockholder for this manager, appends it and clears the cached totals.
        /// </summary>
        public cSbStockholder Add()
        {
            cSbStockholder Result = new cSbStockholder(Manager);

            mItems.Add(Result);
            Flush();
            return Result;
        }


        public void Display(ListView List, TextBox Shares, TextBox Value, TextBox Votes, TextBox AllianceFund)
        {
            ListViewItem Item;
            cSbStockholder Stockholder;
            int I;

            // Flushing first makes the totals shown below match the items as they are now.
            Flush();
            List.BeginUpdate();
            try
            {
                List.Items.Clear();
                for (I = 0; I < mItems.Count; I++)
                {
                    Stockholder = (cSbStockholder)mItems[I];
                    Item = new ListViewItem(Stockholder.Name);
                    Stockholder.Display(Item);
                    List.Items.Add(Item);
                }
            }
            finally
            {
                List.EndUpdate();
            }
            // Shares shows all shares with the non-CEO total in brackets; Votes shows the vote
            // total with the majority threshold from VotesPositive.
            AllianceFund.Text = cManager.ConvertToPrice(this.AllianceFund);
            Shares.Text = cManager.ConvertToPrice(this.Shares) + " (" + cManager.ConvertToPrice(SharesPublic) + ')';
            Value.Text = cManager.ConvertToPrice(this.Value);
            Votes.Text = this.Votes.ToString() + " (" + VotesPositive.ToString() + ')';
        }

        /// <summary>
        /// Refreshes the rows already in the list in place, taking each stockholder from the row's
        /// Tag; no rows are added or removed, and the alliance fund box is not written.
        /// </summary>
        public void DisplayUpdate(ListView List, TextBox Shares, TextBox Value, TextBox Votes)
        {
            cSbStockholder Stockholder;

            Flush();
            List.BeginUpdate();
            try
            {
                for (int i = 0; i < List.Items.Count; i++)
                {
                    ListViewItem item = List.Items[i];
                    Stockholder = (cSbStockholder)item.Tag;
                    Stockholder.Display(item);
                }
            }
            finally
            {
                List.EndUpdate();
            }
            Shares.Text = cManager.ConvertToPrice(this.Shares) + " (" + cManager.ConvertToPrice(SharesPublic) + ')';
            Value.Text = cManager.ConvertToPrice(this.Value);
            Votes.Text = this.Votes.ToString() + " (" + VotesPositive.ToString() + ')';
        }

        public void Flush()
        {
            mShares = 0;
            mSharesPublic = 0;
            mSharesPublicWeighted = 0;
            mValue = 0;
            mVotes = 0;
        }

        /// <summary>
        /// Returns a new array holding the same stockholder objects in list order, so changing the
        /// array does not reorder the list.
        /// </summary>
        public cSbStockholder[] Get()
        {
            cSbStockholder[] Result = new cSbStockholder[mItems.Count];
            int I = 0;
            foreach (cSbStockholder Stockholder in mItems)
                Result[I++] = Stockholder;
            return Result;
        }

        /// <summary>
        /// Replaces the list from a tabular data file. Row 0 becomes the CEO, and each Shares value
        /// is multiplied by 5 before the ushort cast, so a file value of 12 is stored as 60.
        /// </summary>
        public void Import(string FileName)
        {
            cData Data;
            cSbStockholder Stockholder;
            cDataFile File;
            int I;

            File = new cDataFile(FileName);
            File.Load();
            mItems.Clear();
            Data = File.Data;
            for (I = 0; I < Data.Rows.Count; I++)
            {
                Stockholder = new cSbStockholder(Manager);
                Stockholder.Ceo = I == 0;
                Stockholder.Name = Data["Name", I].ToString();
                Stockholder.Shares = (ushort)(Data["Shares", I].ToInt() * 5);
                mItems.Add(Stockholder);
            }
            Sort(SORT_SHARES);
            Flush();
        }

        public void Load()
        {
            mItems.Clear();
            // A missing file leaves the list empty and AllianceFund unchanged.
            if (!System.IO.File.Exists(cConfig.BasizerWorkPath + "/Stockholders.mxf"))
                return;
            cNodeFile File = new cNodeFile(cConfig.BasizerWorkPath + "/Stockholders.mxf");
            File.Load();
            // The root name must match the one Save writes; otherwise eInvalidFileType is thrown
            // after the list has already been cleared.
            if (File.Data.Name != "brisavel.pardus.basizer.stockholders")
                throw new eInvalidFileType(File.Name, "brisavel.pardus.basizer.stockholders", File.Data.Name);
            for (int i = 0; i < File.Data.Count; i++)
            {
                // Only child nodes named item become stockholders; other children, such as
                // alliance.fund, are skipped here.
                if (File.Data[i].Name == "item")
                {
                    cSbStockholder Stockholder = new cSbStockholder(Manager);
                    Stockholder.Load(File.Data[i]);
                    mItems.Add(Stockholder);
                }
            }
            // alliance.fund is optional, and without it the previous AllianceFund stays.
            if (File.Data.Exists("alliance.fund"))
                AllianceFund = File.Data["alliance.fund"].ToLong();
            Sort(SORT_SHARES);
            Flush();
        }

        public void Remove(cSbStockholder Item)
        {
            mItems.Remove(Item);
            Flush();
        }

        /// <summary>
        /// Builds a CRLF-separated report with each stockholder's dividend from Accounting.Profit
        /// and a total over everyone. A fund transfer that leaves out CEO entries comes next, then
        /// the discount section from the orders and a summary.
        /// </summary>
        public string Report(cSbAccounting Accounting)
        {
            System.Collections.IEnumerator Enumerator;
            cSbStockholder Stockholder;
            StringBuilder Result;
            int Dividend, Profit;
            int DividendTotal = 0;
            long DividendFund = 0;
            long DividendDiscount = 0;

            Profit = Accounting.Profit;
            Result = new StringBuilder(128 * mItems.Count);
            Result.Append("=== Dividend report from ");
            Result.Append(Accounting.Date.ToString("yyyy-MM-dd"));
            Result.Append(" ===\r\n\r\n");
            Result.Append("Turnover: ");
            Result.Append(cManager.ConvertToPrice(Accounting.Turnover));
            Result.Append(" cr\r\nProfit: ");
            Result.Append(cManager.ConvertToPrice(Accounting.Profit));
            Result.Append(" cr\r\n\r\n");
            Enumerator = mItems.GetEnumerator();
            while (Enumerator.MoveNext())
            {
                Stockholder = (cSbStockholder)Enumerator.Current;
                // The CEO's dividend still counts in DividendTotal but not in DividendFund. For
                // example, 500 for the CEO and 300 and 200 for two others give a Total of 1000 and
                // a Transfer to fund of 500.
                Dividend = Stockholder.AccountDividend(Profit);
                DividendTotal += Dividend;
                if (!Stockholder.Ceo)
                    DividendFund += Dividend;
                // The name goes through cManager.Fill with '.' and 32 before the amount is
                // appended.
                cManager.Fill(Result, Stockholder.Name, '.', 32);
                Result.Append(' ');
                Result.Append(cManager.ConvertToPrice(Dividend));
                Result.Append(" cr");
                if (Stockholder.Ceo)
                    Result.Append(" [no payout]");
                Result.Append("\r\n");
            }
            Result.Append("\r\nTotal: ");
            Result.Append(cManager.ConvertToPrice(DividendTotal));
            Result.Append(" cr\r\nTransfer to fund: ");
            Result.Append(cManager.ConvertToPrice(DividendFund));
            Result.Append(" cr\r\n\r\n");
            // ReportDiscount appends its own lines to Result and returns the discount sum used in
            // the summary.
            DividendDiscount = Manager.SbOrders.ReportDiscount(Result, Accounting.Date);
            Result.Append("\r\n=== Summary of transfers ===\r\n\r\n");
            Result.Append("Discounts: ");
            Result.Append(cManager.ConvertToPrice(DividendDiscount));
            Result.Append(" cr\r\nDividend: ");
            Result.Append(cManager.ConvertToPrice(DividendFund));
            Result.Append(" cr\r\n\r\nTotal: ");
            Result.Append(cManager.ConvertToPrice(DividendDiscount + DividendFund));
            Result.Append(" cr");
            return Result.ToString();
        }

        public void Save()
        {
            cNodeFile File;

            File = new cNodeFile(cConfig.BasizerWorkPath + "/Stockholders.mxf");
            // Written gzip-compressed with no checksum, under the root name that Load checks.
            File.Compression = Brisavel.MX.FileIo.tFileCompression.Gzip;
            File.Checksum = Brisavel.MX.FileIo.tFileChecksum.None;
            File.Data.Name = "brisavel.pardus.basizer.stockholders";
            System.Collections.IEnumerator Enumerator = mItems.GetEnumerator();
            while (Enumerator.MoveNext())
            {
                ((cSbStockholder)Enumerator.Current).Save(File.Data.AddRoot("item"));
            }
            // alliance.fund is added after all item nodes; Load finds it by name, not by position.
            File.Data.AddData("alliance.fund", AllianceFund);
            File.Save();
        }

        public void Sort(byte Mode)
        {
            cSbStockholder Current, Item1, Item2;
            int I, J;
            bool Swap;

            for (I = 0; I < mItems.Count; I++)
            {
                Current = (cSbStockholder)mItems[I];
                // In SORT_SHARES_CEO mode, a CEO found past the front is moved to index 0 by
                // shifting items 0 to I-1 up one place.
                if (Mode == SORT_SHARES_CEO && Current.Ceo && I != 0)
                {
                    Item1 = Current;
                    for (J = I - 1; J >= 0; J--)
                        mItems[J + 1] = mItems[J];
                    mItems[0] = Item1;
                }

                for (J = I; J < mItems.Count; J++)
                {
                    Item2 = (cSbStockholder)mItems[J];
                    Swap = false;
                    // A mode that matches no case never swaps, so the order stays unchanged.
                    switch (Mode)
                    {
                        case SORT_NAME: Swap = Current.Name.CompareTo(Item2.Name) > 0; break;
                        case SORT_SHARES: Swap = Current.Shares < Item2.Shares; break;
                        case SORT_DIVIDEND: Swap = Current.Dividend < Item2.Dividend; break;
                        case SORT_CATEGORY: Swap = Current.Category > Item2.Category; break;
                        // Any comparison that involves a CEO leaves the pair where they are.
                        case SORT_SHARES_CEO: if (!(Current.Ceo || Item2.Ceo)) Swap = Current.Shares < Item2.Shares; break;
                    }
                    if (Swap)
                    {
                        Item1 = Current;
                        Current = Item2;
                        Item2 = Item1;
                        mItems[I] = Current;
                        mItems[J] = Item2;
                    }
                }
            }
        }

        // *** GETTERS / SETTERS ***

        public uint Shares { get {
                if (mShares == 0)
                    mShares = GetShares(false);
                return mShares;
            } 
        }

        public uint SharesPublic { get {
                // Public totals skip CEO entries; see GetShares.
                if (mSharesPublic == 0)
                    mSharesPublic = GetShares(true);
                return mSharesPublic;
            } 
        }

        public uint SharesPublicWeighted { get {
                if (mSharesPublicWeighted == 0)
                    mSharesPublicWeighted = GetSharesWeighted(true);
                return mSharesPublicWeighted;
            } 
        }

        public uint Value { get {
                if (mValue == 0)
                    mValue = GetValue();
                return mValue;
            } 
        }

        public uint Votes { get {
                if (mVotes == 0)
                    mVotes = GetVotes();
                return mVotes;
            } 
        }

        /// <summary>
        /// Smallest strict majority of Votes: 7 votes give 4, and 8 give 5.
        /// </summary>
        public uint VotesPositive { get { return (Votes / 2) + 1; } }

        // *** PRIVATE ***

        private uint GetShares(bool Public)
        {
            cSbStockholder Stockholder;
            uint Result = 0;

            for (int I = 0; I < mItems.Count; I++)
            {
                Stockholder = (cSbStockholder)mItems[I];
                if (Public && Stockholder.Ceo)
                    continue;
                Result += Stockholder.Shares;
            }
            return Result;
        }

        /// <summary>
        /// Small holdings count more: up to 10 shares count times 10, 11 to 50 shares times 3, and
        /// above 50 once. Holdings of 8, 20 and 100 add 80, 60 and 100.
        /// </summary>
        private uint GetSharesWeighted(bool Public)
        {
            cSbStockholder Stockholder;
            ushort Shares;
            uint Result = 0;

            for (int I = 0; I < mItems.Count; I++)
            {
                Stockholder = (cSbStockholder)mItems[I];
                if (Public && Stockholder.Ceo)
                    continue;
                Shares = Stockholder.Shares;
                if (Shares <= 10)
                    Result += (uint)(Shares * 10);
                else if (Shares <= 50)
                    Result += (uint)(Shares * 3);
                else
                    Result += Shares;
            }
            return Result;
        }

        /// <summary>
        /// GetValue and GetVotes add up each item's own Value and Votes without any caching.
        /// </summary>
        private uint GetValue()
        {
            uint Result = 0;

            for (int I = 0; I < mItems.Count; I++)
                Result += ((cSbStockholder)mItems[I]).Value;
            return Result;
        }

        private uint GetVotes()
        {
            uint Result = 0;

            for (int I = 0; I < mItems.Count; I++)
                Result += ((cSbStockholder)mItems[I]).Votes;
            return Result;
        }
    }
}
