/*
 * Building on a universe field with a type, plus a capacity and level that only private universes
 * load and save. In a public universe those two keep whatever they hold, which is zero after
 * construction.
 */
namespace Brisavel.Pardus.Universes {
  using Data;
  using MX.Data;
  public class cUniBuilding: cUniObject {
    public cUniBuilding(cUni Uni): base(Uni) {
      Capacity = 0;
      Level = 0;
      Type = Manager.Buildings.Default;
    }
    public ushort Capacity;
    public byte Level;
    public cBuilding Type;
    internal override void Load(cNode Node) {
      base.Load(Node);
      if (!Uni.Public) {
        Capacity = Node["capacity"].ToUshort();
        Level = Node["level"].ToByte();
      }
      Type = Manager.Buildings[Node["type"].ToUshort()];
    }
    internal override void Save(cNode Node) {
      base.Save(Node);
      if (!Uni.Public) {
        Node.AddData("capacity", Capacity);
        Node.AddData("level", Level);
      }
      Node.AddData("type", Type.Id);
    }
  }
}
