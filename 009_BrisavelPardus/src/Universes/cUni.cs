/*
 * Ties one universe to the manager and owns its markers and sectors. Load and Save do nothing for
 * the default universe. A public universe only moves sectors through the public work path, while a
 * private one moves markers and then sectors through the private path.
 */
namespace Brisavel.Pardus.Universes {
  using Data;
  using MX;
  using MX.FileIo;
  public class cUni {
    public cUni(cManager Manager, cUniverse Universe, bool Public) {
      this.Manager = Manager;
      this.Public = Public;
      this.Universe = Universe;
      Markers = new cUniMarkers(this);
      Sectors = new cUniSectors(this);
    }
    public void Load() {
      if (Universe.Default) return;
      if (Public) {
        Sectors.Load(cConfig.UniWorkPublicPath);
      }
      else {
        Markers.Load(cConfig.UniWorkPrivatePath);
        Sectors.Load(cConfig.UniWorkPrivatePath);
      }
    }
    public void Save() {
      if (Universe.Default) return;
      if (Public) {
        Sectors.Save(cConfig.UniWorkPublicPath);
      }
      else {
        Markers.Save(cConfig.UniWorkPrivatePath);
        Sectors.Save(cConfig.UniWorkPrivatePath);
      }
    }
    public dOnProgress OnProgress;
    public readonly cUniMarkers Markers;
    public readonly bool Public;
    public readonly cUniSectors Sectors;
    public readonly cManager Manager;
    public readonly cUniverse Universe;
  }
}
