/*
 * Holds a manager's sectors and lanes and loads or saves them together; sectors go first because
 * lanes look up their sectors by id while loading.
 */
namespace Brisavel.Pardus.Map
  {
  public class cMap
    {
    #region Events

    public MX.dOnProgress OnProgress;

    #endregion

    #region "Members"

    public readonly cMapLanes Lanes;
    public readonly cMapSectors Sectors;
    public readonly cManager Manager;
    #endregion
    #region "Constructors"

    public cMap(cManager Manager)
      {
      this.Manager = Manager;
      Lanes = new cMapLanes(this);
      Sectors = new cMapSectors(this);
      }

    #endregion
    #region "Methods"

    public void Load()
      {
      Sectors.Load();
      Lanes.Load();
      }

    public void Save()
      {
      Sectors.Save();
      Lanes.Save();
      }

    #endregion
    }
  }
