/*
 * Refreshes starbase data from Manager.Interface.Starbase: the worker count, commodity stock and
 * prices, equipment stock and ship stock, each only when its Fetch flag is set. Execute runs the
 * four steps in that order while holding a lock on the instance and gives each step a 25 percent
 * band of progress. Progress turns a step's position into an overall percentage passed to
 * OnProgress. Load and Save keep the four flags in a fetch child node.
 */
namespace Brisavel.Pardus
{
  using System;
  using Brisavel.Pardus.Data;

  public class cSbSynchronize
  {
    /// <summary>
    /// Equipment type number for ships, passed to GetSortedIds and to the Equipments indexer.
    /// </summary>
    private const byte EQUIPMENT_TYPE_SHIP = 1;

    public void Execute()
    {
      // A second Execute on the same object waits here until the first finishes.
      lock(this)
      {
        // The band start is set even for skipped steps, so the bands stay fixed; the final call
        // reports 75 + 1*25/1 = 100.
        mProgress = 0;
        if(FetchWorkers) DoFetchWorkers();
        mProgress = 25;
        if(FetchResources) DoFetchResources();
        mProgress = 50;
        if(FetchEquipment) DoFetchEquipment();
        mProgress = 75;
        if(FetchShips) DoFetchShips();
        Progress("Done.", 1, 1);
      } // lock(this)
    } // Execute()


    public void Load(MX.Data.cNode Node)
    {
      // Expects the fetch child and all four keys, as Save writes them.
      MX.Data.cNode nNode = Node["fetch"];
      FetchEquipment = nNode["equipment"].ToBool();
      FetchResources = nNode["resources"].ToBool();
      FetchShips = nNode["ships"].ToBool();
      FetchWorkers = nNode["workers"].ToBool();
    } // Load()


    public void Save(MX.Data.cNode Node)
    {
      MX.Data.cNode nNode = Node.AddRoot("fetch");
      nNode.AddData("equipment", FetchEquipment);
      nNode.AddData("resources", FetchResources);
      nNode.AddData("ships", FetchShips);
      nNode.AddData("workers", FetchWorkers);
    } // Save()




    private void DoFetchEquipment()
    {
      cUniverse nUniverse = Manager.SbConfig.Universe;
      cEquipment[] nEquipments = Manager.SbEquipments.Ids;
      for(int yIndex=0; yIndex<nEquipments.Length; yIndex++)
      {
        cEquipment yEquipment = nEquipments[yIndex];
        // Default entries, ships (fetched by DoFetchShips) and equipment of factions other than
        // neutral or the configured one are skipped; the loop index still counts them, so progress
        // jumps past them.
        if(yEquipment.Default) continue;
        if(yEquipment is cShip) continue;
        if(yEquipment.Faction != Manager.Factions.Neutral && yEquipment.Faction != Manager.SbConfig.Faction) continue;

        Progress("Fetching equipment '"+yEquipment.Name+"' ...", yIndex, nEquipments.Length);
        Manager.SbEquipments[yEquipment].Iventory = Manager.Interface.Starbase.GetIventory(nUniverse, yEquipment);
      } // for(int yIndex=0; yIndex<nEquipments.Length; yIndex++)
    } // DoFetchEquipment()


    private void DoFetchResources()
    {
      cUniverse nUniverse = Manager.SbConfig.Universe;
      cSbResource nResource;
      cResource[] nResources = Manager.SbResources.Ids;
      for(int yIndex=0; yIndex<nResources.Length; yIndex++)
      {
        cResource yResource = nResources[yIndex];
        if(yResource.Default) continue;
        Progress("Fetching commodity '"+yResource.Name+"' ...", yIndex, nResources.Length);

        nResource = Manager.SbResources[yResource];
        // One call returns the stock and fills the resource's stock limits and buy and sell prices
        // through out parameters. cSbEquipment reads PriceBuySb only in its Refresh, so its cached
        // costs reflect new prices only after Flush.
        nResource.Iventory = Manager.Interface.Starbase.GetIventory(nUniverse, yResource, out nResource.StockMin, out nResource.StockMax, out nResource.PriceBuySb, out nResource.PriceSellSb);
      } // for(int yIndex=0; yIndex<nResources.Length; yIndex++)
    } // DoFetchResources()


    /// <summary>
    /// Walks ship ids from the sorted equipment list rather than the starbase list, so the progress
    /// count includes entries that are later skipped; ships that are not buildable have no
    /// starbase entry and are skipped too.
    /// </summary>
    private void DoFetchShips()
    {
      cUniverse nUniverse = Manager.SbConfig.Universe;
      cEquipment nEquipment;
      ushort[] nIds = Manager.Equipments.GetSortedIds(EQUIPMENT_TYPE_SHIP);
      for(int yIndex=0; yIndex<nIds.Length; yIndex++)
      {
        nEquipment = Manager.Equipments[EQUIPMENT_TYPE_SHIP, nIds[yIndex]];
        if(nEquipment.Default) continue;
        if(nEquipment.Faction != Manager.Factions.Neutral && nEquipment.Faction != Manager.SbConfig.Faction) continue;

        if(nEquipment is cShip && Manager.SbEquipments[nEquipment] != null)
        {
          Progress("Fetching ship '"+nEquipment.Name+"' ...", yIndex, nIds.Length);
          Manager.SbEquipments[nEquipment].Iventory = Manager.Interface.Starbase.GetIventory(nUniverse, nEquipment);
        }
      } // for(int yIndex=0; yIndex<nIds.Length; yIndex++)
    } // DoFetchShips()


    private void DoFetchWorkers()
    {
      // Reported as step 0 of 1, which is the start of the first band.
      Progress("Fetching workers ...", 0, 1);

      Manager.SbConfig.Workers = Manager.Interface.Starbase.GetWorkers(Manager.SbConfig.Universe);
    } // DoFetchWorkers()


    private void Progress(string Message, int Value, int Max)
    {
      // Integer maths within a band: resources at base 25, index 10 of 40, give 25 + 250/40 = 31.
      OnProgress(Message, mProgress+Value*25/Max);
    } // Progress()




    /// <summary>
    /// All flags start false, so Execute fetches nothing until they are set or loaded.
    /// </summary>
    public bool FetchEquipment = false;
    public bool FetchResources = false;
    public bool FetchShips = false;
    public bool FetchWorkers = false;
    public MX.dOnProgress OnProgress;
    
    public readonly cSbManager Manager;
    /// <summary>
    /// Start of the current step's band: 0, 25, 50 or 75.
    /// </summary>
    private int mProgress;
    
    public cSbSynchronize(cSbManager Manager)
    {
      this.Manager = Manager;
    } // cSbSynchronize()
  } // class cSbSynchronize

} // namespace Brisavel.Pardus
