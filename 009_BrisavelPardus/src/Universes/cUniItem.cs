/*
 * Base for universe items, keeping the owning cUni and reaching its manager through it.
 */
namespace Brisavel.Pardus.Universes {
  public class cUniItem {
    public cUniItem(cUni Uni) { this.Uni = Uni; }
    public cManager Manager  {
      get { return Uni.Manager; }
    }
    public readonly cUni Uni;
  }
}
