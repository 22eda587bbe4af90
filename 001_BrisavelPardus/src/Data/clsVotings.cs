/*
 * Holds voting records, each with yes, no and abstain counts, a topic, details, and start and
 * finish dates. Keeps them in a list that is shown in a list view and saved gzip-compressed to
 * Votings.mxf in the work folder. A vote counts as accepted only when yes is strictly greater than
 * no, which sets both the row colour and the text from ToString. Load and Save use the same root
 * name and the same per-item keys, so Load reads back field by field what Save wrote.
 */
using System;
using Brisavel.MX.Data;
using Brisavel.MX.FileIo;
using System.IO;
using System.Windows.Forms;
using Brisavel.Pardus.Forms;
using System.Drawing;

namespace Brisavel.Pardus.Data
{
    public class cSbVoting : cSbItem
    {
        public ushort Abstain;
        public string Details;
        public DateTime Finished;
        public ushort No;
        public string Topic;
        public DateTime Started;
        public ushort Yes;

        /// <summary>
        /// A new voting starts now, with Finished set to cSbOrder.DATE_NONE and empty text fields.
        /// </summary>
        public cSbVoting(cSbManager Manager) : base(Manager)
        {
            Details = "";
            Finished = cSbOrder.DATE_NONE;
            Started = System.DateTime.Now;
            Topic = "";
        }

        /// <summary>
        /// Fills a row whose text is the start date and whose sub-items are topic, yes, no, abstain
        /// and total. The voting is stored in Tag, accepted votes show dark green and others dark
        /// red.
        /// </summary>
        public void Display(ListViewItem Item)
        {
            Item.SubItems.Clear();
            Item.SubItems.Add(Topic);
            Item.SubItems.Add(cManager.ConvertToPrice(Yes));
            Item.SubItems.Add(cManager.ConvertToPrice(No));
            Item.SubItems.Add(cManager.ConvertToPrice(Abstain));
            Item.SubItems.Add(cManager.ConvertToPrice(Total));
            Item.Tag = this;
            Item.Text = Started.ToString("yyyy-MM-dd");
            Item.ForeColor = (Positive ? Color.DarkGreen : Color.DarkRed);
        }

        /// <summary>
        /// Reads the same keys that Save writes.
        /// </summary>
        public void Load(cNode Node)
        {
            Abstain = Node["abstain"].ToUshort();
            Details = Node["details"].ToString();
            Finished = Node["finished"].ToDateTime();
            No = Node["no"].ToUshort();
            Topic = Node["topic"].ToString();
            Started = Node["started"].ToDateTime();
            Yes = Node["yes"].ToUshort();
        }

        public void Save(cNode Node)
        {
            Node.AddData("abstain", Abstain);
            Node.AddData("details", Details);
            Node.AddData("finished", Finished);
            Node.AddData("no", No);
            Node.AddData("topic", Topic);
            Node.AddData("started", Started);
            Node.AddData("yes", Yes);
        }

        public override string ToString()
        {
            return (Positive ? "Accepted" : "Declined");
        }

        // *** GETTERS / SETTERS ***

        public ushort Count { get { return (ushort)(Yes + No); } }

        /// <summary>
        /// A tie counts as declined: 20 yes and 20 no give false.
        /// </summary>
        public bool Positive { get { return Yes > No; } }

        /// <summary>
        /// Setting Total keeps Yes and No and puts the remainder into Abstain: with Yes 30 and No
        /// 12, setting 50 gives Abstain 8.
        /// </summary>
        public ushort Total { get { return (ushort)(Abstain + No + Yes); } set { Abstain = (ushort)(value - Yes - No); } }
    }

    public class cSbVotings : cSbItems
    {
        private System.Collections.ArrayList mItems; // cSbVoting

        public cSbVotings(cSbManager Manager) : base(Manager)
        {
            mItems = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Appends a new voting; this list keeps no cached totals, so nothing has to be cleared.
        /// </summary>
        public cSbVoting Add()
        {
            cSbVoting Result = new cSbVoting(Manager);
            mItems.Add(Result);
            return Result;
        }

        /// <summary>
        /// Rebuilds the whole list view inside BeginUpdate and EndUpdate, one row per voting in
        /// list order.
        /// </summary>
        public void Display(ListView List)
        {
            ListViewItem Item;
            cSbVoting Voting;

            List.BeginUpdate();
            try
            {
                List.Items.Clear();
                for (int I = 0; I < mItems.Count; I++)
                {
                    Voting = (cSbVoting)mItems[I];
                    Item = new ListViewItem("");
                    Voting.Display(Item);
                    List.Items.Add(Item);
                }
            }
            finally
            {
                List.EndUpdate();
            }
        }

        public void Load()
        {
            mItems.Clear();
            // A missing file leaves the list empty. A wrong root name throws eInvalidFileType, and
            // only item children are read.
            if (!System.IO.File.Exists(cConfig.BasizerWorkPath + "/Votings.mxf"))
                return;
            cNodeFile File = new cNodeFile(cConfig.BasizerWorkPath + "/Votings.mxf");
            File.Load();
            if (File.Data.Name != "brisavel.pardus.basizer.votings")
                throw new eInvalidFileType(File.Name, "brisavel.pardus.basizer.votings", File.Data.Name);
            for (int i = 0; i < File.Data.Count; i++)
            {
                if (File.Data[i].Name == "item")
                {
                    cSbVoting Voting = new cSbVoting(Manager);
                    Voting.Load(File.Data[i]);
                    mItems.Add(Voting);
                }
            }
        }

        public void Save()
        {
            cNodeFile File;

            File = new cNodeFile(cConfig.BasizerWorkPath + "/Votings.mxf");
            File.Compression = Brisavel.MX.FileIo.tFileCompression.Gzip;
            File.Checksum = Brisavel.MX.FileIo.tFileChecksum.None;
            File.Data.Name = "brisavel.pardus.basizer.votings";
            System.Collections.IEnumerator Enumerator = mItems.GetEnumerator();
            while (Enumerator.MoveNext())
            {
                ((cSbVoting)Enumerator.Current).Save(File.Data.AddRoot("item"));
            }
            File.Save();
        }

        // *** GETTERS / SETTERS ***

        public cSbVoting this[int Index] { get { return (cSbVoting)mItems[Index]; } }

        public int Count { get { return mItems.Count; } }
    }
}
