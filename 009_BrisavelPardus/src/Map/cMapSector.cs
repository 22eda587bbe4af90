/*
 * Holds one map sector at grid position X, Y, with its cluster, key, name and field collection.
 * Its Id packs X and Y into one uint, and that Id also names the sector's own file, so X and Y
 * must be set before Load or Save. Planets, HasEmatter and HasXhole are computed by RefreshCache
 * from a scan of the fields while mRefreshCache is set.
 */
namespace Brisavel.Pardus.Map {
  using System;
  using System.Text;
  using System.Collections;
  using Data;
  using MX.Data;
  using MX.FileIo;
  public class cMapSector: cMapItem {
    public cMapSector(cMap Map): base(Map) {
      Fields = new cMapFields(Map);
      Cluster = Manager.Clusters.Default;
      mRefreshCache = true;
    }
    public cCluster Cluster;
    public string Key;
    public string Name;
    public ushort X;
    public ushort Y;
    public bool Selected;
    public readonly cMapFields Fields;
    /// <summary>
    /// Inverse of EncodeId: Y is the high 16 bits and X the rest, so Id 131075 gives Y 2 and X 3.
    /// </summary>
    public static void DecodeId(uint Id, out ushort X, out ushort Y) {
      Y = (ushort)(Id >> 16);
      X = (ushort)(Id - (Y << 16));
    }
    /// <summary>
    /// X fills the low 16 bits and Y the high 16, so X 3, Y 2 gives 3 + 131072 = 131075; every
    /// ushort pair maps to a distinct uint.
    /// </summary>
    public static uint EncodeId(ushort X, ushort Y) {
      return X + ((uint)Y << 16);
    }
    /// <summary>
    /// With X 3 and Y 2 this yields MapWorkPath followed by /s_131075.mxf.
    /// </summary>
    public string GetFilename() {
      StringBuilder Buffer = new StringBuilder(128);
      Buffer.Append(cConfig.MapWorkPath);
      Buffer.Append("/s_");
      Buffer.Append(EncodeId(X, Y));
      Buffer.Append(".mxf");
      return Buffer.ToString();
    }
    public void Flush() {
      mRefreshCache = true;
    }
    public void Load() {
      string Filename = GetFilename();
      // A missing file is not an error: the sector keeps the cluster, key and name it had. X and Y
      // are not read from the file, since they were already used to locate it.
      if (!System.IO.File.Exists(Filename)) return;
      cNodeFile File = new cNodeFile(Filename);
      File.Load();
      cNode Node = File.Data;
      Cluster = Manager.Clusters[Node["cluster"].ToUshort()];
      Key = Node["key"].ToString();
      Name = Node["name"].ToString();
      Fields.Load(Node["fields"]);
    }
    public void Save() {
      cNodeFile File = new cNodeFile(GetFilename());
      File.Compression = tFileCompression.TFC_LZW;
      File.Checksum = tFileChecksum.TFC_NONE;
      cNode Node = File.Data;
      Node.Name = "brisavel.pardus.map.sector";
      Node.AddData("cluster", Cluster.Id);
      Node.AddData("key", Key);
      Node.AddData("name", Name);
      Node.AddData("x", X);
      Node.AddData("y", Y);
      Fields.Save(Node.AddRoot("fields"));
      File.Save();
    }
    public override string ToString() {
      StringBuilder Buffer = new StringBuilder(64);
      Buffer.Append(Name);
      Buffer.Append(" (");
      Buffer.Append(X);
      Buffer.Append(',');
      Buffer.Append(Y);
      Buffer.Append(')');
      return Buffer.ToString();
    }
    public bool HasEmatter { get {
      if (mRefreshCache) RefreshCache();
      return mHasEmatter;
    } }
    public bool HasXhole { get {
      if (mRefreshCache) RefreshCache();
      return mHasXhole;
    } }
    public uint Id {
      get { return EncodeId(X, Y); }
      set { DecodeId(value, out X, out Y); }
    }
    public cPlanet[] Planets { get {
      if (mRefreshCache) RefreshCache();
      return mPlanets;
    } }
    public cUpdate Update { get { return Fields.GetUpdate(); } }
    private void RefreshCache() {
      mHasEmatter = false;
      mHasXhole = false;
      ArrayList Planets = new ArrayList();
      cResource Ematter = Manager.Resources.Ematter;
      cWormhole Xhole = Manager.Wormholes.Xhole;
      cMapField Field;
      cMapObject Object;
      ushort[] Ids = Fields.Ids;
      // Any field whose type's resource is the manager's Ematter sets HasEmatter. Planet objects
      // add their type once per field, so two planets of one type appear twice. Only the manager's
      // Xhole wormhole type sets HasXhole.
      foreach (ushort Id in Ids) {
        Field = Fields[Id];
        if (Field.Type.Resource == Ematter) mHasEmatter = true;
        Object = Field.Object;
        if (Object == null) continue;
        switch (Object.ObjectType) {
          case cMapObject.OBJECT_PLANET:
            Planets.Add(((cMapPlanet)Object).Type);
            break;
          case cMapObject.OBJECT_WORMHOLE:
            if (((cMapWormhole)Object).Type == Xhole) mHasXhole = true;
            break;
        }
      }
      mPlanets = new cPlanet[Planets.Count];
      for (int i = 0; i < mPlanets.Length; i++) mPlanets[i] = (cPlanet)Planets[i];
      mRefreshCache = true;
    }
    private bool mHasEmatter;
    private bool mHasXhole;
    private cPlanet[] mPlanets;
    private bool mRefreshCache;
  }
}
