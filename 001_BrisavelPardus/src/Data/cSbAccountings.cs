/*
 * Keeps all balance sheets in a list ordered newest first, loads and saves them as item nodes in
 * Accountings.mxf under the work path, and fills a list view with one row per sheet. Add builds a
 * new sheet from the manager's current equipment, resources, shareholders and orders plus the
 * given cash and fund, then re-sorts. GetPrevious relies on that order to give each sheet the next
 * older one for its change figures.
 */
namespace Brisavel.Pardus.Data
{

  using System;
  using System.Collections;
  using System.IO;
  using System.Windows.Forms;
  using MX.FileIo;
  using MX.Data;

  public class cSbAccountings : cSbItems
  {
    private ArrayList mItems;
    
    public cSbAccountings(cSbManager Manager)
      : base(Manager)
    {
      mItems = new ArrayList();
    } // cSbAccountings()


    public void Add(cSbAccounting Value)
    {
      mItems.Add(Value);
      Sort();
    } // Add()


    public cSbAccounting Add(int Cash, int Fund)
    {
      cSbAccounting nAccounting = new cSbAccounting(Manager);

      // The current time becomes the date, so the new sheet sorts ahead of any older sheet.
      nAccounting.Date = DateTime.Now;
      nAccounting.AssetsCash = Cash;
      nAccounting.AssetsEquipment = Manager.SbEquipments.Account();
      nAccounting.AssetsResources = Manager.SbResources.Account();
      nAccounting.LiabilitiesShares = Manager.SbStockholders.Account();

      // A positive Fund is an investment; zero or negative goes to the loan side with its sign
      // flipped, so Fund -3000 gives LiabilitiesFund 3000 and Fund 0 gives 0.
      if(Fund>0) nAccounting.AssetsFund = Fund;
      else       nAccounting.LiabilitiesFund = -Fund;

      // The order figures come straight into the new sheet's fields through out parameters, so
      // Profit below already holds their sum.
      Manager.SbOrders.Account(out nAccounting.TurnoverAlly, out nAccounting.TurnoverOpen, out nAccounting.ProfitAlly, out nAccounting.ProfitOpen);
      // Dividend per public share is 45 percent of profit; for example a profit of 100000 over
      // 1000 shares gives 100000*45/1000/100 = 45. The cast to short wraps on large results, and
      // no public shares give no dividend.
      if(Manager.SbStockholders.SharesPublic>0) nAccounting.Dividend = (short)(nAccounting.Profit*45/(long)(ulong)Manager.SbStockholders.SharesPublic/100);

      mItems.Add(nAccounting);
      Sort();

      return nAccounting;
    } // Add()


    public void Display(ListView List)
    {
      List.BeginUpdate();
      try
      {
        List.Items.Clear();

        // Rows are added in list order, so the newest sheet ends up on top.
        IEnumerator nItems = mItems.GetEnumerator();
        while(nItems.MoveNext()) ((cSbAccounting)nItems.Current).Display(List.Items.Add(""));
      } // try
      finally
      {
        List.EndUpdate();
      } // finally
    } // Display()


    public cSbAccounting GetPrevious(cSbAccounting Current)
    {
      // With the list newest first, the older neighbour sits one index later; past the end a fresh
      // all-zero sheet is returned, so the oldest sheet's changes equal its own figures.
      int nIndex = mItems.IndexOf(Current) + 1;

      return nIndex>=mItems.Count ? new cSbAccounting(Manager) : (cSbAccounting)mItems[nIndex];
    } // GetPrevious()


    public void Load()
    {
      // Cleared first, so a missing file leaves the list empty rather than keeping earlier sheets.
      mItems.Clear();
      if(!File.Exists(cConfig.BasizerWorkPath+@"/Accountings.mxf")) return;

      cNodeFile nFile = new cNodeFile(cConfig.BasizerWorkPath+@"/Accountings.mxf");
      nFile.Load();
      // A root with any other name throws eInvalidFileType before any sheet is read.
      if(nFile.Data.Name != "brisavel.pardus.basizer.accountings") throw new eInvalidFileType(nFile.Name, "brisavel.pardus.basizer.accountings", nFile.Data.Name);
      for(int i=0; i<nFile.Data.Count; i++)
      {
        cSbAccounting nItem = new cSbAccounting(Manager);
        nItem.Load(nFile.Data[i]);
        mItems.Add(nItem);
      } // for i

      // Restores the newest-first order that GetPrevious depends on.
      Sort();
    } // Load()


    public void Remove(cSbAccounting Item)
    {
      // Removing keeps the order of the rest, so no re-sort follows.
      mItems.Remove(Item);
    } // Remove()


    public void Save()
    {
      cNodeFile nFile = new cNodeFile(cConfig.BasizerWorkPath+@"/Accountings.mxf");
      nFile.Compression = tFileCompression.BestSpace;
      nFile.Checksum = tFileChecksum.None;
      nFile.Data.Name = "brisavel.pardus.basizer.accountings";
      IEnumerator nItems = mItems.GetEnumerator();
      while(nItems.MoveNext()) ((cSbAccounting)nItems.Current).Save(nFile.Data.AddRoot("item"));

      nFile.Save();
    } // Save()


    /// <summary>
    /// An exchange sort: for each position i, any later sheet with a newer date is swapped in,
    /// leaving the newest at index 0 and equal dates unswapped. Dates 1, 3, 2 become 3, 2, 1.
    /// </summary>
    public void Sort()
    {
      cSbAccounting yAccounting, yAccounting2, yAccounting3;

      for(int i=0; i<mItems.Count; i++)
      {
        yAccounting = (cSbAccounting)mItems[i];
        for(int k=i; k<mItems.Count; k++)
        {
          yAccounting2 = (cSbAccounting)mItems[k];
          if(yAccounting.Date < yAccounting2.Date) // Datum
          {
            yAccounting3 = yAccounting;
            yAccounting = yAccounting2;
            yAccounting2 = yAccounting3;
            mItems[i] = yAccounting;
            mItems[k] = yAccounting2;
          } // Datum
        } // k
      } // i
    } // Sort()




    public cSbAccounting this[int Index]
    {
      get { return (cSbAccounting)mItems[Index]; }
    }
    public int Count
    {
      get { return mItems.Count; }
    }
  } // class cSbAccountings

} // namespace Brisavel.Pardus.Data
