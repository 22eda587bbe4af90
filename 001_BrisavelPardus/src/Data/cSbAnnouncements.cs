/*
 * Keeps the announcements in a list, loads and saves them as item nodes in Announcements.mxf under
 * the work path, and shows those of one category in a list view. Nothing is sorted on Add or Load.
 * Callers pick an order with Sort and one of the SORT_ modes, and Display shows the list in
 * whatever order it has at the time.
 */
namespace Brisavel.Pardus.Data
{

  using System;
  using System.Collections;
  using System.IO;
  using System.Windows.Forms;
  using MX.FileIo;
  using MX.Data;

  public class cSbAnnouncements : cSbItems
  {
    // aufsteigend
    public const byte SORT_DATE_ASCENDING = 1;
    /// <summary>
    /// Odd codes sort ascending and even codes descending; each pair shares one key.
    /// </summary>
    public const byte SORT_TITLE_ASCENDING = 3;
    public const byte SORT_LEVEL_ASCENDING = 5;
    // absteigend
    public const byte SORT_DATE_DESCENDING = 2;
    public const byte SORT_TITLE_DESCENDING = 4;
    public const byte SORT_LEVEL_DESCENDING = 6;

    private ArrayList mItems;
    
    public cSbAnnouncements(cSbManager Manager)
      : base(Manager)
    {
      mItems = new ArrayList();
    } // cSbAnnouncements()


    /// <summary>
    /// Appends without sorting, so the entry stays at the end until Sort is called.
    /// </summary>
    public void Add(cSbAnnouncement Item)
    {
      mItems.Add(Item);
    } // Add()


    public void Remove(cSbAnnouncement Item)
    {
      mItems.Remove(Item);
    } // Remove()


    public void Display(ListView List, byte Category)
    {
      List.BeginUpdate();
      try
      {
        List.Items.Clear();

        cSbAnnouncement nItem;
        ListViewItem yListItem;
        for(int i=0; i<mItems.Count; i++)
        {
          nItem = (cSbAnnouncement)mItems[i];
          // Only entries whose category equals the argument are shown, so passing CATEGORY_NONE
          // lists the uncategorised ones.
          if(Category == nItem.Category)
          {
            yListItem = new ListViewItem();
            nItem.Display(yListItem);
            List.Items.Add(yListItem);
          }
        }
      } // try
      finally
      {
        List.EndUpdate();
      } // finally
    } // Display()


    public void Load()
    {
      mItems.Clear();
      // Cleared first, so a missing file leaves an empty list.
      if(!File.Exists(cConfig.BasizerWorkPath+@"/Announcements.mxf")) return;

      cNodeFile nFile = new cNodeFile(cConfig.BasizerWorkPath+@"/Announcements.mxf");
      nFile.Load();
      // A root with any other name throws eInvalidFileType before any entry is read.
      if(nFile.Data.Name != "brisavel.pardus.basizer.announcements") throw new eInvalidFileType(nFile.Name, "brisavel.pardus.basizer.announcements", nFile.Data.Name);
      for(int i=0; i<nFile.Data.Count; i++)
      {
        cSbAnnouncement nItem = new cSbAnnouncement(Manager);
        nItem.Load(nFile.Data[i]);
        mItems.Add(nItem);
      } // for i
    } // Load()


    public void Save()
    {
      cNodeFile nFile = new cNodeFile(cConfig.BasizerWorkPath+@"/Announcements.mxf");
      nFile.Compression = tFileCompression.BestSpace;
      nFile.Checksum = tFileChecksum.None;
      nFile.Data.Name = "brisavel.pardus.basizer.announcements";
      IEnumerator nItems = mItems.GetEnumerator();
      while(nItems.MoveNext()) ((cSbAnnouncement)nItems.Current).Save(nFile.Data.AddRoot("item"));

      nFile.Save();
    } // Save()


    /// <summary>
    /// The same exchange sort as cSbAccountings.Sort, but Mode picks the comparison, and an unknown
    /// Mode leaves nSwap false and the list unchanged. For each position i, any later entry that
    /// should come first is swapped in, so SORT_LEVEL_ASCENDING turns levels 517, 256, 513 into
    /// 256, 513, 517.
    /// </summary>
    public void Sort(byte Mode)
    {
      cSbAnnouncement yItem, yItem2, yItem3;
      bool nSwap;

      for(int i=0; i<mItems.Count; i++)
      {
        yItem = (cSbAnnouncement)mItems[i];
        for(int k=i; k<mItems.Count; k++)
        {
          yItem2 = (cSbAnnouncement)mItems[k];
          nSwap = false;
          switch(Mode)
          {
            case SORT_DATE_ASCENDING: nSwap = yItem.Date > yItem2.Date; break;
            case SORT_DATE_DESCENDING: nSwap = yItem.Date < yItem2.Date; break;
            // Title order uses string.CompareTo, which is culture-sensitive.
            case SORT_TITLE_ASCENDING: nSwap = yItem.Title.CompareTo(yItem2.Title) > 0; break;
            case SORT_TITLE_DESCENDING: nSwap = yItem.Title.CompareTo(yItem2.Title) < 0; break;
            case SORT_LEVEL_ASCENDING: nSwap = yItem.Level > yItem2.Level; break;
            case SORT_LEVEL_DESCENDING: nSwap = yItem.Level < yItem2.Level; break;
          } // switch(Mode)
          if(nSwap)
          {
            yItem3 = yItem;
            yItem = yItem2;
            yItem2 = yItem3;
            mItems[i] = yItem;
            mItems[k] = yItem2;
          } // if(nSwap)
        } // k
      } // i
    } // Sort()




    public cSbAnnouncement this[int Index]
    {
      get { return (cSbAnnouncement)mItems[Index]; }
    }
    public int Count
    {
      get { return mItems.Count; }
    }
  } // class cSbAnnouncements

} // namespace Brisavel.Pardus.Data
