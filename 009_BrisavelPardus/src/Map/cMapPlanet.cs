/*
 * Planet on a map field, holding a name and a planet type from the manager; the type is saved by
 * its Id and looked up again on load.
 */
namespace Brisavel.Pardus.Map {
  using Data;
  using MX.Data;
  public class cMapPlanet: cMapObject {
    public cMapPlanet(cMap Map): base(Map) { Type = Manager.Planets.Default; }
    public string Name;
    public cPlanet Type;
    internal override void Load(cNode Node) {
      base.Load(Node);
      Name = Node["name"].ToString();
      Type = Manager.Planets[Node["type"].ToUshort()];
    }
    internal override void Save(cNode Node) {
      base.Save(Node);
      Node.AddData("name", Name);
      Node.AddData("type", Type.Id);
    }
  }
}
