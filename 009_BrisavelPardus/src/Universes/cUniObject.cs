/*
 * Base for objects standing on a universe field, with an owner, an optional link, a diplomacy tag
 * and trade data. Load and Save treat the owner as always present and keep diplomacy to private
 * universes. They write the optional parts only when those are not empty, and subclasses call them
 * first before adding their own data.
 */
namespace Brisavel.Pardus.Universes {
  using Data;
  using MX.Data;
  public abstract class cUniObject: cUniItem {
    public cUniObject(cUni Uni): base(Uni) {
      Link = "";
      Owner = "";
      Diplomacy = new cUniDiplomacy();
      Trade = new cUniTrade();
    }
    /// <summary>
    /// An empty string means no link, and Save then omits the link.
    /// </summary>
    public bool HasLink { get { return (Link != ""); } }
    public byte ObjectType { get { return GetObjectType(); } }
    public string ObjectName { get { return GetObjectName(); } }
    public string Link;
    public string Owner;
    public readonly cUniDiplomacy Diplomacy;
    public readonly cUniTrade Trade;
    internal virtual void Load(cNode Node) {
      Owner = Node["owner"].ToString();
      if (!Uni.Public && Node.Exists("diplomacy")) Diplomacy.Load(Node["diplomacy"]);
      if (Node.Exists("link")) Link = Node["link"].ToString();
      if (Node.Exists("trade")) Trade.Load(Node["trade"]);
    }
    internal virtual void Save(cNode Node) {
      Node.AddData("owner", Owner);
      if (!Uni.Public && !Diplomacy.Empty) Diplomacy.Save(Node.AddRoot("diplomacy"));
      if (Link != "") Node.AddData("link", Link);
      if (!Trade.Empty) Trade.Save(Node.AddRoot("trade"));
    }
    private string GetObjectName() {
      if (this is cUniBuilding) return "Building";
      else if (this is cUniStarbase) return "Starbase";
      else return "(none)";
    }
    /// <summary>
    /// cUniField.Save stores this byte as the object node's value, and cUniField.Load switches on
    /// it to choose which subclass to create.
    /// </summary>
    private byte GetObjectType() {
      if (this is cUniBuilding) return OBJECT_BUILDING;
      else if (this is cUniStarbase) return OBJECT_STARBASE;
      else return OBJECT_NONE;
    }
    #region Constructs
    public const byte OBJECT_NONE = 0;
    public const byte OBJECT_BUILDING = 1;
    public const byte OBJECT_STARBASE = 2;
    #endregion
  }
}
