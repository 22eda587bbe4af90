/*
 * Starbase on a map field with a name, empty by default, and a starbase type from the manager that
 * is saved by Id and resolved again on load.
 */
namespace Brisavel.Pardus.Map {
  using Data;
  using MX.Data;
  public class cMapStarbase: cMapObject {
    public cMapStarbase(cMap Map): base(Map) {
      Name = "";
      Type = Manager.Starbases.Default;
    }
    public string Name;
    public cStarbase Type;
    internal override void Load(cNode Node) {
      base.Load(Node);
      Name = Node["name"].ToString();
      Type = Manager.Starbases[Node["type"].ToUshort()];
    }
    internal override void Save(cNode Node) {
      base.Save(Node);
      Node.AddData("name", Name);
      Node.AddData("type", Type.Id);
    }
  }
}
