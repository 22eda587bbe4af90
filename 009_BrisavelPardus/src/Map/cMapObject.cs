/*
 * Base for map objects that a map field can hold, passing its cMap to the cMapItem base.
 * ObjectType and ObjectName come from runtime type checks on the four subclasses. Load and Save
 * are empty hooks that each subclass overrides, calling the base first.
 */
namespace Brisavel.Pardus.Map {
  using MX.Data;
  public abstract class cMapObject: cMapItem {
    public cMapObject(cMap Map): base(Map) {}
    public byte ObjectType { get { return GetObjectType(); } }
    public string ObjectName { get { return GetObjectName(); } }
    internal virtual void Load(cNode Node) {}
    internal virtual void Save(cNode Node) {}
    private string GetObjectName() {
      if (this is cMapPlanet) return "Planet";
      else if (this is cMapStarbase) return "Starbase";
      else if (this is cMapWormhole) return "Wormhole";
      else if (this is cMapWreck) return "Wreck";
      else return "(none)";
    }
    /// <summary>
    /// cMapSector.RefreshCache switches on this value, so a new subclass needs a branch here to be
    /// counted there.
    /// </summary>
    private byte GetObjectType() {
      if (this is cMapPlanet) return OBJECT_PLANET;
      else if (this is cMapStarbase) return OBJECT_STARBASE;
      else if (this is cMapWormhole) return OBJECT_WORMHOLE;
      else if (this is cMapWreck) return OBJECT_WRECK;
      else return OBJECT_NONE;
    }
    #region Constructs
    public const byte OBJECT_NONE = 0;
    public const byte OBJECT_PLANET = 1;
    public const byte OBJECT_STARBASE = 2;
    public const byte OBJECT_WORMHOLE = 3;
    public const byte OBJECT_WRECK = 4;
    #endregion
  }
}
