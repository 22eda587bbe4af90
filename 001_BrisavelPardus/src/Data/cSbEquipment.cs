/*
 * Wraps one piece of equipment with the starbase's stock, a comment and optional manual alliance
 * and open-market prices. Build cost and suggested prices are worked out lazily: the getters call
 * Refresh while mRefresh is set, which holds after construction and after Flush. Refresh computes
 * costs first because both price calculations compare against them. A manual price above zero
 * overrides the calculated one.
 */
namespace Brisavel.Pardus.Data
{

  using System;
  using MX.Data;

  public class cSbEquipment : cSbItem
  {
    /// <summary>
    /// Rounding modes matched against Manager.SbConfig.PricesRound; any other value leaves prices
    /// unrounded.
    /// </summary>
    private const byte PRICES_ROUND_DOWN_100 = 1;
    private const byte PRICES_ROUND_DOWN_99 = 2;
    private const byte PRICES_ROUND_UP_100 = 3;
    private const byte PRICES_ROUND_UP_99 = 4;

    public readonly cEquipment Equipment;
    public string Comment;
    public ushort Iventory = 0;

    private uint mCosts;
    private uint mPriceAlly;
    private uint mPriceOpen;
    private uint mPriceAllyCalc;
    private uint mPriceOpenCalc;
    /// <summary>
    /// True while mCosts and the calculated prices must be recomputed before use.
    /// </summary>
    private bool mRefresh;


    public cSbEquipment(cSbManager Manager, cEquipment Equipment)
      : base(Manager)
    {
      this.Equipment = Equipment;
      Comment = "";
      mRefresh = true;
    } // cSbEquipment()


    /// <summary>
    /// Call after inputs such as resource buy prices or price settings change; the next getter then
    /// recomputes everything.
    /// </summary>
    public void Flush()
    {
      mRefresh = true;
    } // Flush()


    public void Load(cNode Node)
    {
      Comment = Node["comment"].ToString();
      Iventory = Node["iventory"].ToUshort();
      if(Node.Exists("price.ally")) mPriceAlly = Node["price.ally"].ToUint();
      if(Node.Exists("price.open")) mPriceOpen = Node["price.open"].ToUint();
    } // Load()


    public void Save(cNode Node)
    {
      // Load reads neither the id nor the type back; Equipment is fixed by the constructor.
      Node.AddData("equipment.id", Equipment.Id);
      Node.AddData("equipment.type", Equipment.Type);
      Node.AddData("comment", Comment);
      Node.AddData("iventory", Iventory);
      Node.AddData("price.ally", mPriceAlly);
      Node.AddData("price.open", mPriceOpen);
    } // Save()




    public uint Costs
    {
      get
      {
        if(mRefresh) Refresh();
        return mCosts;
      } // get
    }
    public uint PriceAlly
    {
      get
      {
        // A manual price wins; setting it to 0 returns to the calculated price, which
        // PriceAllyCalc then reports.
        if(mPriceAlly>0) return mPriceAlly;
        if(mRefresh) Refresh();
        return mPriceAllyCalc;
      } // get
      set
      {
        mPriceAlly = value;
      } // set
    }
    public bool PriceAllyCalc
    {
      get { return mPriceAlly==0; }
    }
    public uint PriceOpen
    {
      get
      {
        if(mPriceOpen>0) return mPriceOpen;
        if(mRefresh) Refresh();
        return mPriceOpenCalc;
      } // get
      set
      {
        mPriceOpen = value;
      } // set
    }
    public bool PriceOpenCalc
    {
      get { return mPriceOpen==0; }
    }




    private uint GetCosts()
    {
      // Cost is credits plus resources per tick, times the ticks: credits 100 over 10 ticks with
      // one resource of 2 units at 50 give 1000 + 2*10*50 = 2000.
      uint nValue = (uint)(Equipment.Construction.Credits*Equipment.Construction.Ticks);
      cResource[] nResources = Equipment.Construction.Resources;
      for(int i=0; i<nResources.Length; i++) nValue += (uint)(Equipment.Construction[nResources[i]] * Equipment.Construction.Ticks * Manager.SbResources[nResources[i]].PriceBuySb);

      return nValue;
    } // GetCosts()


    /// <summary>
    /// Tries the alliance discount percentages in order and keeps the first price above mCosts; if
    /// none is above, the last percentage's price is used. With PriceBuy 10000, discounts 30, 20
    /// and 10 and costs 7500, 7000 is too low and 8000 is taken before rounding. The first entry is
    /// read unconditionally.
    /// </summary>
    private uint GetPriceAlly()
    {
      ulong nValue = Equipment.PriceBuy;
      nValue = nValue * ((ulong)100-Manager.SbConfig.PricesAlly[0]) / 100;
      for(int i=1; i<Manager.SbConfig.PricesAlly.Length; i++)
      {
        if(nValue>mCosts)
        {
          break;
        }
        nValue = Equipment.PriceBuy;
        nValue = nValue * ((ulong)100-Manager.SbConfig.PricesAlly[i]) / 100;
      } // for i

      return Round((uint)nValue);
    } // GetPriceAlly()


    private uint GetPriceOpen()
    {
      ulong nValue = Equipment.PriceBuy;
      nValue = nValue * ((ulong)100-Manager.SbConfig.PricesOpen[0]) / 100;
      for(int i=1; i<Manager.SbConfig.PricesOpen.Length; i++)
      {
        // The open price must also beat mPriceAlly, the manual alliance price, which is 0 when
        // none is set.
        if(nValue>mPriceAlly && nValue>mCosts)
        {
          break;
        }
        nValue = Equipment.PriceBuy;
        nValue = nValue * ((ulong)100-Manager.SbConfig.PricesOpen[i]) / 100;
      } // for i

      return Round((uint)nValue);
    } // GetPriceOpen()


    private void Refresh()
    {
      // Costs come first because both price steps read mCosts.
      mCosts = GetCosts();
      mPriceAllyCalc = GetPriceAlly();
      mPriceOpenCalc = GetPriceOpen();
      
      mRefresh = false;
    } // Refresh()


    private uint Round(uint Value)
    {
      // For 1234 the modes give 1200, 1199, 1300 and 1299; both down modes keep values under 100,
      // and 1200 becomes 1199 under the down-to-99 mode.
      switch(Manager.SbConfig.PricesRound) // Rundungsmodus
      {
        case PRICES_ROUND_DOWN_100: // runden auf nächstniedrigeren Wert der auf 100 endet
          if(Value<100) break;
          if(Value%100==0) break;
          Value /= 100;
          Value *= 100;
          break;
        case PRICES_ROUND_DOWN_99: // runden auf nächstniedrigeren Wert der auf 99 endet
          if(Value<100) break;
          if(Value%100==99) break;
          Value /= 100;
          Value *= 100;
          Value--;
          break;
        case PRICES_ROUND_UP_100: // runden auf nächsthögheren Wert der auf 100 endet
          // The up modes have no lower limit: 50 becomes 100 here or 99 below, and 1200 becomes
          // 1299 in the up-to-99 mode.
          if(Value%100==0) break;
          Value /= 100;
          Value *= 100;
          Value += 100;
          break;
        case PRICES_ROUND_UP_99: // runden auf nächsthögheren Wert der auf 99 endet
          if(Value%100==99) break;
          Value /= 100;
          Value *= 100;
          Value += 99;
          break;
      } // switch(Round)

      return Value;
    } // Round()
  } // class cSbEquipment

} // namespace Brisavel.Pardus.Data
