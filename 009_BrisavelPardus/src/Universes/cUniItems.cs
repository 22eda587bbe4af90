/*
 * Base for universe collections, keeping the owning cUni and exposing that universe's manager.
 */
namespace Brisavel.Pardus.Universes {
  public class cUniItems {
    public cUniItems(cUni Uni) { this.Uni = Uni; }
    public cManager Manager  {
      get { return Uni.Manager; }
    }
    public readonly cUni Uni;
  }
}
