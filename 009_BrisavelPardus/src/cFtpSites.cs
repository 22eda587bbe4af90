/*
 * Keeps the configured FTP sites in a Hashtable keyed by each site's name. cConfig fills it from
 * the config file and writes it back, and the UI lists it in combo boxes and list views. Renames
 * must go through ChangeName so the key stays in step with the site's name. Enumeration follows
 * Hashtable order, so sites appear in no set order.
 */
using System.Collections;
using System.Windows.Forms;
using Brisavel.MX.Data;
using Brisavel.MX.Windows.Forms;

namespace Brisavel.Pardus
{
    public class cFtpSites
    {
        public readonly cManager Manager;

        private Hashtable mItems;

        public cFtpSites()
        {
            mItems = new Hashtable();
        }

        #region Public Methode
        public int Count
        {
            get { return mItems.Count; }
        }

        /// <summary>
        /// Returns null for an unknown name.
        /// </summary>
        public cFtpSite this [string Name]
        {
            get { return (cFtpSite)mItems[Name]; }
        }

        public cFtpSite Add()
        {
            cFtpSite Site = new cFtpSite();
            // The new site goes in under its initial name; a site still under that name (its
            // dialog cancelled) is handed out again instead of a second one.
            if (mItems.ContainsKey(Site.Name))
                return (cFtpSite)mItems[Site.Name];
            mItems.Add(Site.Name, Site);
            return Site;
        }

        public void Display(ComboBox Box, cFtpSite Selected)
        {
            // BeginUpdate is paired with EndUpdate in finally, so painting resumes even if adding
            // an item throws.
            Box.BeginUpdate();
            try
            {
                Box.Items.Clear();
                IDictionaryEnumerator e = mItems.GetEnumerator();
                while (e.MoveNext())
                {
                    Box.Items.Add(e.Value);
                    // Sites are compared by reference. If Selected is null or absent, no item is
                    // selected after the Clear.
                    if (e.Value == Selected)
                        Box.SelectedIndex = Box.Items.Count - 1;
                }
            }
            finally
            {
                Box.EndUpdate();
            }
        }

        public void Display(ListView View)
        {
            View.BeginUpdate();
            try
            {
                View.Items.Clear();
                IDictionaryEnumerator e = mItems.GetEnumerator();
                ListViewItem Item;
                while (e.MoveNext())
                {
                    // Each site fills in its own blank row.
                    Item = View.Items.Add("");
                    ((cFtpSite)e.Value).Display(Item);
                } 
            }
            finally
            {
                View.EndUpdate();
            }
        }
        #endregion

        #region Internal Methode
        internal string ChangeName(string Old, string New)
        {
            // A taken name, including Old itself, leaves the site where it was. The return value
            // is the name the site is stored under afterwards.
            if (mItems.ContainsKey(New))
                return Old;

            try
            {
                cFtpSite Site = (cFtpSite)mItems[Old];
                mItems.Remove(Old);
                mItems.Add(New, Site);
                return New;
            }
            catch { }

            // Reached when the move throws; Old is returned.
            return Old;
        }

        internal void Load(cNode Node)
        {
            // Load replaces the whole list. Each child node is one site, and site names must be
            // unique for Add to succeed.
            mItems.Clear();

            for(int i = 0; i < Node.Count; i ++)
            {
                cFtpSite Site = new cFtpSite();
                Site.Load(Node[i]);
                mItems.Add(Site.Name, Site);
            }
        }

        internal void Save(cNode Node)
        {
            IDictionaryEnumerator e = mItems.GetEnumerator();
            // Writes one "item" child per site, the shape Load reads back.
            while (e.MoveNext())
                ((cFtpSite)e.Value).Save(Node.AddRoot("item"));
        }
        #endregion
    }
}
