/*
 * Represents a lane between two sectors and turns their grid positions into pixel endpoints for
 * two views, display and map, using the same formula. Each view keeps its last endpoints together
 * with the zoom they were made for, and reuses them while the zoom stays the same. Flush sets both
 * zooms to -1 so the next call recomputes.
 */
using System;

namespace Brisavel.Pardus.Map
  {
  public class cMapLane : cMapItem
    {
    #region "Members"

    public cMapSector Sector1;
    public cMapSector Sector2;

    private Int32 mDisplayEndX;
    private Int32 mDisplayEndY;
    private Int32 mDisplayPosX;
    private Int32 mDisplayPosY;
    private Int32 mDisplayZoom;
    private Int32 mMapEndX;
    private Int32 mMapEndY;
    private Int32 mMapPosX;
    private Int32 mMapPosY;
    private Int32 mMapZoom;
    #endregion
    #region "Constructors"

    public cMapLane(cMap Map)
      : base(Map)
      {
      mDisplayZoom = -1;
      mMapZoom = -1;
      }
    #endregion
    #region "Methods"

    public void Flush()
      {
      mDisplayZoom = -1;
      mMapZoom = -1;
      }

    /// <summary>
    /// Only Zoom is compared with the cached value, so a changed TileSize, MinX or MinY takes
    /// effect only after Flush or a zoom change. Each end starts at its sector's tile centre less
    /// one pixel. Both ends then move toward each other by two fifths of a scaled tile on each axis
    /// where they differ. With TileSize 10, Zoom 2, MinX and MinY 1, and sectors at (3,5) and
    /// (6,5), the offset of 10 gives PosX 49, EndX 109 and both Y 89; the shift of 8 moves X to 57
    /// and 101 while Y stays.
    /// </summary>
    public void GetDisplayCoordinates(Int32 Zoom, Int32 TileSize,
      Int32 MinX, Int32 MinY,
      out Int32 PosX, out Int32 PosY, out Int32 EndX, out Int32 EndY)
      {
      Int32 offset;
      if(Zoom != mDisplayZoom)
        {
        offset = (TileSize * Zoom) / 2;
        mDisplayPosX = (Sector1.X - MinX) * TileSize * Zoom + offset - 1;
        mDisplayPosY = (Sector1.Y - MinY) * TileSize * Zoom + offset - 1;
        mDisplayEndX = (Sector2.X - MinX) * TileSize * Zoom + offset - 1;
        mDisplayEndY = (Sector2.Y - MinY) * TileSize * Zoom + offset - 1;
        offset = (TileSize * Zoom * 2) / 5;
        if(mDisplayPosX != mDisplayEndX)
          if(mDisplayPosX > mDisplayEndX)
            {
            mDisplayPosX -= offset;
            mDisplayEndX += offset;
            }
          else
            {
            mDisplayPosX += offset;
            mDisplayEndX -= offset;
            }
        if(mDisplayPosY != mDisplayEndY)
          if(mDisplayPosY > mDisplayEndY)
            {
            mDisplayPosY -= offset;
            mDisplayEndY += offset;
            }
          else
            {
            mDisplayPosY += offset;
            mDisplayEndY -= offset;
            }
        mDisplayZoom = Zoom;
        }
      PosX = mDisplayPosX;
      PosY = mDisplayPosY;
      EndX = mDisplayEndX;
      EndY = mDisplayEndY;
      }

    /// <summary>
    /// Same computation as GetDisplayCoordinates with its own cache, so the two views can use
    /// different zooms.
    /// </summary>
    public void GetMapCoordinates(Int32 Zoom, Int32 TileSize,
      Int32 MinX, Int32 MinY,
      out Int32 PosX, out Int32 PosY, out Int32 EndX, out Int32 EndY)
      {
      Int32 offset;
      if(Zoom != mMapZoom)
        {
        offset = (TileSize * Zoom) / 2;
        mMapPosX = (Sector1.X - MinX) * TileSize * Zoom + offset - 1;
        mMapPosY = (Sector1.Y - MinY) * TileSize * Zoom + offset - 1;
        mMapEndX = (Sector2.X - MinX) * TileSize * Zoom + offset - 1;
        mMapEndY = (Sector2.Y - MinY) * TileSize * Zoom + offset - 1;
        offset = (TileSize * Zoom * 2) / 5;
        if(mMapPosX != mMapEndX)
          if(mMapPosX > mMapEndX)
            {
            mMapPosX -= offset;
            mMapEndX += offset;
            }
          else
            {
            mMapPosX += offset;
            mMapEndX -= offset;
            }
        if(mMapPosY != mMapEndY)
          if(mMapPosY > mMapEndY)
            {
            mMapPosY -= offset;
            mMapEndY += offset;
            }
          else
            {
            mMapPosY += offset;
            mMapEndY -= offset;
            }
        mMapZoom = Zoom;
        }
      PosX = mMapPosX;
      PosY = mMapPosY;
      EndX = mMapEndX;
      EndY = mMapEndY;
      }
    #endregion
    #region "Helpers"

    internal void Load(MX.Data.cNode Node)
      {
      // Sectors must already be loaded, since they are looked up by id; Flush then forces fresh
      // coordinates.
      Sector1 = Map.Sectors[Node["sector1"].ToUint()];
      Sector2 = Map.Sectors[Node["sector2"].ToUint()];
      Flush();
      }

    internal void Save(MX.Data.cNode Node)
      {
      Node.AddData("sector1", Sector1.Id);
      Node.AddData("sector2", Sector2.Id);
      }
    #endregion
    }
  }
