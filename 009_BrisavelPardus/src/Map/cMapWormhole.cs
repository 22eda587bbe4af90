/*
 * Wormhole on a map field with a type, a target field ToX, ToY and a target sector stored as its
 * uint Id.
 */
namespace Brisavel.Pardus.Map {
  using Data;
  using MX.Data;
  public class cMapWormhole: cMapObject {
    public cMapWormhole(cMap Map): base(Map) { Type = Manager.Wormholes.Default; }
    private cMapSector mSector;
    private uint mSectorId;
    public cMapSector Sector {
      get {
        // The sector is resolved from the saved id only on first read, so sectors must already be
        // loaded. If none matches, null is returned and the lookup is tried again on the next
        // read.
        if (mSector == null) mSector = Map.Sectors[mSectorId];
        return mSector;
      }
      set {
        mSector = value;
        mSectorId = value.Id;
      }
    }
    public cWormhole Type;
    public byte ToX;
    public byte ToY;
    internal override void Load(cNode Node) {
      base.Load(Node);
      mSectorId = Node["sector"].ToUint();
      Type = Manager.Wormholes[Node["type"].ToUshort()];
      ToX = Node["tox"].ToByte();
      ToY = Node["toy"].ToByte();
    }
    internal override void Save(cNode Node) {
      base.Save(Node);
      Node.AddData("sector", mSectorId);
      Node.AddData("type", Type.Id);
      Node.AddData("tox", ToX);
      Node.AddData("toy", ToY);
    }
  }
}
