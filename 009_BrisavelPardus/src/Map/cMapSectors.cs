/*
 * Keeps a map's sectors in a Hashtable keyed by each sector's packed uint Id. Load reads an index
 * file, s.mxf, that lists sector ids, then loads each sector from its own file; Save writes every
 * sector file and then the index. The bounding box and id list come from RefreshCache, which scans
 * all sectors whenever mCache is false.
 */
namespace Brisavel.Pardus.Map {
  using System;
  using System.Collections;
  using System.Windows.Forms;
  using Data;
  using MX.Data;
  using MX.FileIo;
  public class cMapSectors: cMapItems {
    public cMapSectors(cMap Map): base(Map) { mItems = new Hashtable(); }
    /// <summary>
    /// Key is stored lower-cased so GetByKey matches regardless of case. Adding a sector at an X, Y
    /// already present throws, since Hashtable.Add rejects duplicate keys.
    /// </summary>
    public cMapSector Add(ushort X, ushort Y, string Key) {
      cMapSector MapSector = new cMapSector(Map);
      MapSector.X = X;
      MapSector.Y = Y;
      MapSector.Key = Key.ToLower();
      mItems.Add(MapSector.Id, MapSector);
      return MapSector;
    }
    /// <summary>
    /// Hashtable order is not defined, so the combo box items come in no set order. The entry
    /// wrapping Selected becomes the selected item, and none is selected if Selected is absent.
    /// </summary>
    public void Display(ComboBox Box, cMapSector Selected) {
      Box.BeginUpdate();
      try {
        Box.Items.Clear();
        IDictionaryEnumerator Enumerator = mItems.GetEnumerator();
        while (Enumerator.MoveNext()) {
          cMapSector MapSector = (cMapSector)Enumerator.Value;
          cNamedObject Object = new cNamedObject(MapSector.ToString(), MapSector);
          Box.Items.Add(Object);
          if (MapSector == Selected) Box.SelectedItem = Object;
        }
      }
      finally { Box.EndUpdate(); }
    }
    public bool Exists(ushort X, ushort Y) {
      return mItems.ContainsKey(cMapSector.EncodeId(X, Y));
    }
    public void Flush() {
      mCache = false;
    }
    /// <summary>
    /// Linear search over all sectors, comparing against the lower-cased key; an unknown key throws
    /// rather than returning null.
    /// </summary>
    public cMapSector GetByKey(string Key) {
      Key = Key.ToLower();
      IDictionaryEnumerator Enumerator = mItems.GetEnumerator();
      while (Enumerator.MoveNext())
        if (((cMapSector)Enumerator.Value).Key == Key)
          return (cMapSector)Enumerator.Value;
      throw new Exception("Invalid key (Value='" + Key + "') !");
    }
    /// <summary>
    /// Both indexers return null for an absent sector, as Hashtable does for a missing key.
    /// </summary>
    public cMapSector this[uint Id] { get { return (cMapSector)mItems[Id]; } }
    public cMapSector this[ushort X, ushort Y] { get { return (cMapSector)mItems[cMapSector.EncodeId(X, Y)]; } }
    public uint[] Ids { get {
      if (!mCache) RefreshCache();
      return mIds;
    } }
    public ushort MaxX { get {
      if (!mCache) RefreshCache();
      return mMaxX;
    } }
    public ushort MaxY { get {
      if (!mCache) RefreshCache();
      return mMaxY;
    } }
    public ushort MinX { get {
      if (!mCache) RefreshCache();
      return mMinX;
    } }
    public ushort MinY { get {
      if (!mCache) RefreshCache();
      return mMinY;
    } }
    public ushort SizeX { get {
      if (!mCache) RefreshCache();
      return mSizeX;
    } }
    public ushort SizeY { get {
      if (!mCache) RefreshCache();
      return mSizeY;
    } }
    internal void Load() {
      mItems.Clear();
      string Filename = cConfig.MapWorkPath + "/s.mxf";
      if (!System.IO.File.Exists(Filename)) return;
      cNodeFile File = new cNodeFile(Filename);
      File.Load();
      // Each child node of the index holds one sector id; the sector's Id setter fills X and Y,
      // which its Load then uses to find its file.
      int Count = File.Data.Count;
      cMapSector MapSector;
      for (int i = 0; i < Count; i++) {
        cNode Node = File.Data[i];
        MapSector = new cMapSector(Map);
        MapSector.Id = Node["id"].ToUint();
        MapSector.Load();
        mItems.Add(MapSector.Id, MapSector);
        // Progress is i * 100 / Count, so with four sectors it reports 0, 25, 50 and 75. An empty
        // index skips the loop and never divides by zero.
        if (Map.OnProgress != null) Map.OnProgress("", i * 100 / Count);
      }
      Flush();
    }
    internal void Save() {
      cNodeFile File = new cNodeFile(cConfig.MapWorkPath + "/s.mxf");
      File.Compression = tFileCompression.TFC_LZW;
      File.Checksum = tFileChecksum.TFC_NONE;
      File.Data.Value = "brisavel.pardus.map.sectors";
      IDictionaryEnumerator Enumerator = mItems.GetEnumerator();
      while (Enumerator.MoveNext()) {
        cMapSector MapSector = (cMapSector)Enumerator.Value;
        MapSector.Save();
        cNode Node = File.Data.AddRoot("item");
        Node.AddData("id", MapSector.Id);
        // The index also records each sector's latest field update date, which Load does not read
        // back.
        Node.AddData("update", MapSector.Update.Date);
      }
      File.Save();
    }
    private void RefreshCache() {
      mMinX = 65535;
      mMinY = 65535;
      mMaxX = 0;
      mMaxY = 0;
      mIds = new uint[mItems.Count];
      IDictionaryEnumerator Enumerator = mItems.GetEnumerator();
      int Index = 0;
      cMapSector MapSector;
      while (Enumerator.MoveNext()) {
        MapSector = (cMapSector)Enumerator.Value;
        if (MapSector.X > mMaxX) mMaxX = MapSector.X;
        if (MapSector.Y > mMaxY) mMaxY = MapSector.Y;
        if (MapSector.X < mMinX) mMinX = MapSector.X;
        if (MapSector.Y < mMinY) mMinY = MapSector.Y;
        mIds[Index++] = MapSector.Id;
      }
      // The size is zero when max is below min, so an empty map gives 0 and a single column gives 1.
      // For example, X from 2 to 6 gives 5.
      mSizeX = mMaxX >= mMinX ? (ushort)(mMaxX - mMinX + 1) : (ushort)0;
      mSizeY = mMaxY >= mMinY ? (ushort)(mMaxY - mMinY + 1) : (ushort)0;
    }
    private bool mCache;
    private uint[] mIds;
    private Hashtable mItems;
    private ushort mMaxX;
    private ushort mMaxY;
    private ushort mMinX;
    private ushort mMinY;
    private ushort mSizeX;
    private ushort mSizeY;
  }
}
