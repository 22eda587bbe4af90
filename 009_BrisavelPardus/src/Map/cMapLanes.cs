/*
 * Keeps the list of lanes between sectors. Create rebuilds it from wormhole objects found in every
 * field of every sector, and Exists and the pair indexer search it linearly in either direction.
 * Load and Save read and write the list as a compressed node file in the map work folder.
 */
using System;
using System.Collections;
using System.IO;

using Brisavel.MX.FileIo;

namespace Brisavel.Pardus.Map
  {
  public class cMapLanes : cMapItems
    {
    #region "Members"

    private ArrayList mItems;
    #endregion
    #region "Constructors"

    public cMapLanes(cMap Map)
      : base(Map)
      {
      mItems = new ArrayList();
      }
    #endregion
    #region "Methods"

    public void Create()
      {
      mItems.Clear();
      cMapWormhole wormhole;
      cMapSector sector1, sector2;
      cMapField field;
      cMapLane item;
      foreach(UInt32 id in Map.Sectors.Ids)
        {
        sector1 = Map.Sectors[id];
        foreach(UInt16 id2 in sector1.Fields.Ids)
          {
          field = sector1.Fields[id2];
          if(field.Object == null) continue;
          // Object type 3 is the wormhole code that cMapField.Load also uses.
          if(field.Object.ObjectType != 3) continue;
          wormhole = (cMapWormhole)field.Object;
          // A pair already present in either order is skipped, so two wormholes linking the same
          // sectors in opposite directions give one lane.
          if(Exists(sector1, wormhole.Sector)) continue;
          item = new cMapLane(this.Map);
          item.Sector1 = sector1;
          item.Sector2 = wormhole.Sector;
          mItems.Add(item);
          }
        }
      }

    public Boolean Exists(cMapSector Sector1, cMapSector Sector2)
      {
      cMapLane item;
      for(Int32 i = 0; i < mItems.Count; i++)
        {
        item = (cMapLane)mItems[i];
        if(item.Sector1 == Sector1 && item.Sector2 == Sector2) return true;
        if(item.Sector1 == Sector2 && item.Sector2 == Sector1) return true;
        }
      return false;
      }
    #endregion
    #region "Properties"

    public cMapLane this[cMapSector Sector1, cMapSector Sector2]
      {
      get { return Get(Sector1, Sector2); }
      }

    public cMapLane this[Int32 Index]
      {
      get { return (cMapLane)mItems[Index]; }
      }

    public Int32 Count
      {
      get { return mItems.Count; }
      }
    #endregion
    #region "Helpers"

    /// <summary>
    /// Throws when no lane joins the two sectors in either order.
    /// </summary>
    private cMapLane Get(cMapSector Sector1, cMapSector Sector2)
      {
      cMapLane item;
      for(Int32 i = 0; i < mItems.Count; i++)
        {
        item = (cMapLane)mItems[i];
        if(item.Sector1 == Sector1 && item.Sector2 == Sector2) return item;
        if(item.Sector1 == Sector2 && item.Sector2 == Sector1) return item;
        }
      throw new Exception("Invalid lane (" +
        "Sector1='" + Sector1.ToString() + "', " +
        "Sector2='" + Sector2.ToString() + "') !");
      }

    internal void Load()
      {
      mItems.Clear();
      cNodeFile file;
      MX.Data.cNode node;
      cMapLane lane;
      Int32 i;
      String path = cConfig.MapWorkPath + "/l.mxf";
      // A missing file leaves the list empty rather than failing.
      if(!File.Exists(path)) return;
      file = new cNodeFile(path);
      file.Load();
      for(i = 0; i < file.Data.Count; i++)
        {
        node = file.Data[i];
        lane = new cMapLane(this.Map);
        // Each lane resolves its sectors through Map.Sectors, so sectors must be loaded first, as
        // cMap.Load ensures.
        lane.Load(node);
        mItems.Add(lane);
        }
      }

    internal void Save()
      {
      cNodeFile file = new cNodeFile(cConfig.MapWorkPath + "/l.mxf");
      // Written with zlib compression, no checksum and a fixed root value naming the content.
      file.Compression = tFileCompression.ZLib;
      file.Checksum = tFileChecksum.None;
      file.Data.Value = "brisavel.pardus.map.lanes";
      cMapLane item;
      for(Int32 i = 0; i < mItems.Count; i++)
        {
        item = (cMapLane)mItems[i];
        item.Save(file.Data.AddRoot("item"));
        }
      file.Save();
      }
    #endregion
    }
  }
