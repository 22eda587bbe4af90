/*
 * Reads starbase figures by asking the shared cInterface to open a starbase page, then picking
 * tables, rows and cells by fixed positions. Each method throws when its page cannot be reached
 * and returns zero when the wanted item is not listed. Cell texts are parsed with
 * cManager.ConvertFromPrice and cast down to the return type.
 */
using System;

namespace Brisavel.Pardus.Interface
  {
  public class cInterfaceStarbase
    {
    #region "Members"

    public readonly cManager Manager;

    #endregion
    #region "Constructors"

    public cInterfaceStarbase(cManager Manager)
      {
      this.Manager = Manager;
      }

    #endregion
    #region "Methods"

    /// <summary>
    /// Ships are passed to the ship overload. The build page is scanned in groups of five tables.
    /// The table at index 5 + i is probed, and if its first cell spans several columns the group
    /// starts one table earlier, so the item list sits at index 6 + i instead of 7 + i. For
    /// example, the first group probes index 5 and reads index 7, or index 6 after the shift. Rows
    /// from 1 onward hold items, with the lowercased name in column 1 and the count in column 4.
    /// </summary>
    public UInt16 GetIventory(Data.cUniverse Universe, Data.cEquipment Equipment)
      {
      if(Equipment is Data.cShip)
        return GetIventory(Universe, (Data.cShip)Equipment);
      if(this.Interface.Navigate(Universe, tInterface.SbBuildEquipment))
        {
        mshtml.HTMLTable table;
        mshtml.HTMLTableCell cell;
        String key;
        int i = 0;
        for(;;)
          {
          table = this.Interface.GetTableElement(3 + i + 2);
          // The scan ends when no table exists at the probed position.
          if(table == null) break;
          cell = this.Interface.GetTableCell(table, 0, 0);
          if(cell.colSpan > 1) i--;
          table = this.Interface.GetTableElement(3 + i + 4);
          int count = table.rows.length;
          for(int j = 1; j < count; j++)
            {
            cell = this.Interface.GetTableCell(table, 1, j);
            key = cell.innerText.ToLower();
            if(Equipment.Key != key) continue;
            cell = this.Interface.GetTableCell(table, 4, j);
            return (UInt16)cManager.ConvertFromPrice(cell.innerText);
            }
          i += 5;
          }
        return 0;
        }
      throw new System.Exception("Pardus: " +
        "Can not connect to 'Overview > Starbase > Build equipment' !");
      }

    /// <summary>
    /// Finds the resource row in the overview table at index 5 by the lowercased name in column 1.
    /// It returns the amount in column 2, minimum and maximum stock from columns 4 and 5, the sell
    /// price from 6 and the buy price from 7; every output is zero when the row is missing.
    /// </summary>
    public UInt16 GetIventory(
      Data.cUniverse Universe, Data.cResource Resource,
      out UInt16 StockMin, out UInt16 StockMax,
      out UInt16 PriceBuy, out UInt16 PriceSell)
      {
      if(this.Interface.Navigate(Universe, tInterface.SbOverview))
        {
        mshtml.HTMLTable table;
        mshtml.HTMLTableCell cell;
        String key;
        table = this.Interface.GetTableElement(5);
        int count = table.rows.length;
        for(int i = 1; i < count; i++)
          {
          cell = this.Interface.GetTableCell(table, 1, i);
          key = cell.innerText.ToLower();
          if(key != Resource.Key) continue;
          cell = this.Interface.GetTableCell(table, 5, i);
          StockMax = (UInt16)cManager.ConvertFromPrice(cell.innerText);
          cell = this.Interface.GetTableCell(table, 4, i);
          StockMin = (UInt16)cManager.ConvertFromPrice(cell.innerText);
          cell = this.Interface.GetTableCell(table, 7, i);
          PriceBuy = (UInt16)cManager.ConvertFromPrice(cell.innerText);
          cell = this.Interface.GetTableCell(table, 6, i);
          PriceSell = (UInt16)cManager.ConvertFromPrice(cell.innerText);
          cell = this.Interface.GetTableCell(table, 2, i);
          return (UInt16)cManager.ConvertFromPrice(cell.innerText);
          }
        PriceBuy = 0;
        PriceSell = 0;
        StockMin = 0;
        StockMax = 0;
        return 0;
        }
      throw new System.Exception("Pardus: " +
        "Can not connect to 'Overview > Starbase > Overview' !");
      }

    /// <summary>
    /// Same group-of-five scan as the equipment overload, run on the ship construction page.
    /// </summary>
    public UInt16 GetIventory(
      Data.cUniverse Universe, Data.cShip Ship)
      {
      if(this.Interface.Navigate(Universe, tInterface.SbBuildShips))
        {
        mshtml.HTMLTable table;
        mshtml.HTMLTableCell cell;
        String key;
        int i = 0;
        for(;;)
          {
          table = this.Interface.GetTableElement(3 + i + 2);
          if(table == null) break;
          cell = this.Interface.GetTableCell(table, 0, 0);
          if(cell.colSpan > 1) i--;
          table = this.Interface.GetTableElement(3 + i + 4);
          int count = table.rows.length;
          for(int j = 1; j < count; j++)
            {
            cell = this.Interface.GetTableCell(table, 1, j);
            key = cell.innerText.ToLower();
            if(Ship.Key != key) continue;
            cell = this.Interface.GetTableCell(table, 4, j);
            return (UInt16)cManager.ConvertFromPrice(cell.innerText);
            }
          i += 5;
          }
        return 0;
        }
      throw new System.Exception("Pardus: " +
        "Can not connect to 'Overview > Starbase > Build ships' !");
      }

    /// <summary>
    /// The worker count is the first bold element inside the first cell of the table at index 4 on
    /// the overview page.
    /// </summary>
    public UInt32 GetWorkers(Data.cUniverse Universe)
      {
      if(this.Interface.Navigate(Universe, tInterface.SbOverview))
        {
        mshtml.HTMLTableCell cell;
        mshtml.IHTMLElement element;
        mshtml.HTMLTable table = this.Interface.GetTableElement(4);
        cell = this.Interface.GetTableCell(table, 0, 0);
        element = (mshtml.IHTMLElement)(cell.getElementsByTagName("b").item(0));
        return (UInt32)cManager.ConvertFromPrice(element.innerText);
        }
      throw new System.Exception("Pardus: " +
        "Can not connect to 'Overview > Starbase > Overview' !");
      }
    #endregion
    #region "Properties"

    /// <summary>
    /// Resolved through the manager on each access rather than stored here.
    /// </summary>
    public cInterface Interface
      {
      get { return Manager.Interface; }
      }
    #endregion
    }
  }
