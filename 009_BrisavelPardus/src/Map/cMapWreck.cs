/*
 * Wreck on a map field, holding only a wreck type from the manager, saved by its Id and looked up
 * on load.
 */
namespace Brisavel.Pardus.Map {
  using Data;
  using MX.Data;
  public class cMapWreck: cMapObject {
    public cMapWreck(cMap Map): base(Map) { Type = Manager.Wrecks.Default; }
    public cWreck Type;
    internal override void Load(cNode Node) {
      base.Load(Node);
      Type = Manager.Wrecks[Node["type"].ToUshort()];
    }
    internal override void Save(cNode Node) {
      base.Save(Node);
      Node.AddData("type", Type.Id);
    }
  }
}
