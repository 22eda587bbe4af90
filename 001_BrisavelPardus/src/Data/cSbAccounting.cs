/*
 * Holds one dated balance sheet of a starbase: asset, liability, turnover and profit figures, a
 * dividend and a note, read from and written to a data node under the same keys. The totals
 * Assets, Liabilities, Balance, Turnover and Profit are summed from the stored fields on each
 * read. Every ...Alteration getter subtracts the matching figure of the previous sheet, which it
 * fetches from Manager.SbAccountings.GetPrevious at that moment. Display writes the date, the
 * totals, their changes and their parts into one list view row.
 */
namespace Brisavel.Pardus.Data
{

  using System;
  using System.Drawing;
  using System.Windows.Forms;

  public class cSbAccounting : cSbItems
  {
    public int AssetsCash = 0;     // Kassenbestand
    public int AssetsFund = 0;     // Kapitalanlage
    public int AssetsEquipment = 0;// Ausstattung
    public int AssetsResources = 0; // Waren
    /// <summary>
    /// Sets the row text and the order of the sheets: cSbAccountings keeps them newest first and
    /// takes the previous sheet from the next position.
    /// </summary>
    public DateTime Date;
    /// <summary>
    /// Kept as a short; cSbAccountings.Add computes it from profit per public share.
    /// </summary>
    public short Dividend = 0;     // Dividende
    public int LiabilitiesFund = 0; // Darlehen
    public int LiabilitiesShares = 0; // Aktien
    public int ProfitAlly = 0;    // Verbandsgewinn
    public int ProfitOpen = 0;    // Offenmarktgewinn
    public string Report;        // Notiz
    public int TurnoverAlly = 0;  // Verbandsumsatz
    public int TurnoverOpen = 0;  // Offenmarktumsatz
    /// <summary>
    /// Overwritten by every ...Alteration getter with the sheet looked up for that read, so it
    /// carries no value between reads that other code could rely on.
    /// </summary>
    private cSbAccounting mPrevious;
    
    public cSbAccounting(cSbManager Manager)
      : base(Manager)
    {
      // Starts empty so that a file without a report key still leaves a non-null note after Load.
      Report = "";
    } // cSbAccounting()


    public void Display(ListViewItem Item)
    {
      // Clearing first lets the same row be displayed again without its columns piling up.
      Item.SubItems.Clear();

      // Read once because each read repeats the lookup of the previous sheet; the one value both
      // colours the row and fills a column.
      int nBalanceAlteration = BalanceAlteration;

      Item.Text = Date.ToString("yyyy-MM-dd");
      // The row keeps a reference to its sheet so code handling a selected row can get the sheet
      // back.
      Item.Tag = this;
      // A change of exactly zero counts as green.
      Item.ForeColor = nBalanceAlteration<0 ? Color.Red : Color.Green;
      // The order of these calls fixes the column each figure lands in: balance and change, assets
      // with change and four parts, liabilities with change and two parts, turnover and profit
      // each with change and two parts, then the dividend.
      Item.SubItems.Add(cManager.ConvertToPrice(Balance));
      Item.SubItems.Add(cManager.ConvertToPrice(nBalanceAlteration));
      Item.SubItems.Add(cManager.ConvertToPrice(Assets));
      Item.SubItems.Add(cManager.ConvertToPrice(AssetsAlteration));
      Item.SubItems.Add(cManager.ConvertToPrice(AssetsFund));
      Item.SubItems.Add(cManager.ConvertToPrice(AssetsCash));
      Item.SubItems.Add(cManager.ConvertToPrice(AssetsEquipment));
      Item.SubItems.Add(cManager.ConvertToPrice(AssetsResources));
      Item.SubItems.Add(cManager.ConvertToPrice(Liabilities));
      Item.SubItems.Add(cManager.ConvertToPrice(LiabilitiesAlteration));
      Item.SubItems.Add(cManager.ConvertToPrice(LiabilitiesFund));
      Item.SubItems.Add(cManager.ConvertToPrice(LiabilitiesShares));
      Item.SubItems.Add(cManager.ConvertToPrice(Turnover));
      Item.SubItems.Add(cManager.ConvertToPrice(TurnoverAlteration));
      Item.SubItems.Add(cManager.ConvertToPrice(TurnoverAlly));
      Item.SubItems.Add(cManager.ConvertToPrice(TurnoverOpen));
      Item.SubItems.Add(cManager.ConvertToPrice(Profit));
      Item.SubItems.Add(cManager.ConvertToPrice(ProfitAlteration));
      Item.SubItems.Add(cManager.ConvertToPrice(ProfitAlly));
      Item.SubItems.Add(cManager.ConvertToPrice(ProfitOpen));
      Item.SubItems.Add(cManager.ConvertToPrice(Dividend));
    } // Display()


    public void Load(MX.Data.cNode Node)
    {
      AssetsCash = Node["assets.cash"].ToInt();
      AssetsFund = Node["assets.fund"].ToInt();
      // Files with the single assets.iventory key put that value into equipment and set resources
      // to zero; Save always writes the equipment and resources keys, so such a file takes the
      // other branch once it has been saved again.
      if(Node.Exists("assets.iventory")) // alte Datei
      {
        AssetsResources = 0;
        AssetsEquipment = Node["assets.iventory"].ToInt();
      } // alte Datei
      else // neue Datei
      {
        AssetsEquipment = Node["assets.equipment"].ToInt();
        AssetsResources = Node["assets.resources"].ToInt();
      } // neue Datei
      Date = Node["date"].ToDateTime();
      Dividend = Node["dividend"].ToShort();
      LiabilitiesFund = Node["liabilities.fund"].ToInt();
      LiabilitiesShares = Node["liabilities.shares"].ToInt();
      ProfitAlly = Node["profit.ally"].ToInt();
      ProfitOpen = Node["profit.open"].ToInt();
      // The report key is the only optional one here; every other key is read unconditionally.
      if(Node.Exists("report")) Report = Node["report"].ToString();
      TurnoverAlly = Node["turnover.ally"].ToInt();
      TurnoverOpen = Node["turnover.open"].ToInt();
    } // Load()


    public void Save(MX.Data.cNode Node)
    {
      Node.AddData("assets.cash", AssetsCash);
      Node.AddData("assets.fund", AssetsFund);
      Node.AddData("assets.equipment", AssetsEquipment);
      Node.AddData("assets.resources", AssetsResources);
      Node.AddData("date", Date);
      Node.AddData("dividend", Dividend);
      Node.AddData("liabilities.fund", LiabilitiesFund);
      Node.AddData("liabilities.shares", LiabilitiesShares);
      Node.AddData("profit.ally", ProfitAlly);
      Node.AddData("profit.open", ProfitOpen);
      Node.AddData("report", Report);
      Node.AddData("turnover.ally", TurnoverAlly);
      Node.AddData("turnover.open", TurnoverOpen);
    } // Save()




    /// <summary>
    /// Sum of the four asset fields; for example cash 1000, fund 500, equipment 200 and resources
    /// 300 give 2000.
    /// </summary>
    public int Assets
    {
      get { return AssetsCash+AssetsFund+AssetsEquipment+AssetsResources; }
    }
    /// <summary>
    /// The previous sheet is looked up on each access, so it follows sheets being added, removed
    /// or re-sorted.
    /// </summary>
    public int AssetsAlteration
    {
      get
      {
        mPrevious = Manager.SbAccountings.GetPrevious(this);
        // For the oldest sheet GetPrevious returns a fresh sheet with every figure zero, so the
        // change equals the full value, 2000 for the sheet above.
        return Assets-mPrevious.Assets;
      }
    }
    public int AssetsCashAlteration
    {
      get
      {
        mPrevious = Manager.SbAccountings.GetPrevious(this);
        return AssetsCash-mPrevious.AssetsCash;
      }
    }
    public int AssetsEquipmentAlteration
    {
      get
      {
        mPrevious = Manager.SbAccountings.GetPrevious(this);
        return AssetsEquipment-mPrevious.AssetsEquipment;
      }
    }
    public int AssetsFundAlteration
    {
      get
      {
        mPrevious = Manager.SbAccountings.GetPrevious(this);
        return AssetsFund-mPrevious.AssetsFund;
      }
    }
    public int AssetsResourcesAlteration
    {
      get
      {
        mPrevious = Manager.SbAccountings.GetPrevious(this);
        return AssetsResources-mPrevious.AssetsResources;
      }
    }
    /// <summary>
    /// Net worth; assets of 2000 against a loan of 400 and shares of 600 give a Balance of 1000.
    /// </summary>
    public int Balance
    {
      get { return Assets-Liabilities; }
    }
    public int BalanceAlteration
    {
      get
      {
        mPrevious = Manager.SbAccountings.GetPrevious(this);
        return Balance-mPrevious.Balance;
      }
    }
    public int Liabilities
    {
      get { return LiabilitiesFund+LiabilitiesShares; }
    }
    public int LiabilitiesAlteration
    {
      get
      {
        mPrevious = Manager.SbAccountings.GetPrevious(this);
        return Liabilities-mPrevious.Liabilities;
      }
    }
    public int LiabilitiesFundAlteration
    {
      get
      {
        mPrevious = Manager.SbAccountings.GetPrevious(this);
        return LiabilitiesFund-mPrevious.LiabilitiesFund;
      }
    }
    public int LiabilitiesSharesAlteration
    {
      get
      {
        mPrevious = Manager.SbAccountings.GetPrevious(this);
        return LiabilitiesShares-mPrevious.LiabilitiesShares;
      }
    }
    /// <summary>
    /// Profit, Turnover and their change getters follow the same pattern as the asset ones, each
    /// change doing its own GetPrevious lookup.
    /// </summary>
    public int Profit
    {
      get { return ProfitAlly+ProfitOpen; }
    }
    public int ProfitAlteration
    {
      get
      {
        mPrevious = Manager.SbAccountings.GetPrevious(this);
        return Profit-mPrevious.Profit;
      }
    }
    public int ProfitAllyAlteration
    {
      get
      {
        mPrevious = Manager.SbAccountings.GetPrevious(this);
        return ProfitAlly-mPrevious.ProfitAlly;
      }
    }
    public int ProfitOpenAlteration
    {
      get
      {
        mPrevious = Manager.SbAccountings.GetPrevious(this);
        return ProfitOpen-mPrevious.ProfitOpen;
      }
    }
    public int Turnover
    {
      get { return TurnoverAlly+TurnoverOpen; }
    }
    public int TurnoverAlteration
    {
      get
      {
        mPrevious = Manager.SbAccountings.GetPrevious(this);
        return Turnover-mPrevious.Turnover;
      }
    }
    public int TurnoverAllyAlteration
    {
      get
      {
        mPrevious = Manager.SbAccountings.GetPrevious(this);
        return TurnoverAlly-mPrevious.TurnoverAlly;
      }
    }
    public int TurnoverOpenAlteration
    {
      get
      {
        mPrevious = Manager.SbAccountings.GetPrevious(this);
        return TurnoverOpen-mPrevious.TurnoverOpen;
      }
    }
  } // class cSbAccounting

} // namespace Brisavel.Pardus.Data
