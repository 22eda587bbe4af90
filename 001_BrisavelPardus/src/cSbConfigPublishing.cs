/*
 * Holds the switches and a few texts that decide which sections get published. The constructor
 * sets the defaults. Save writes everything under a "ws" child of the node it receives, grouping
 * related switches into sub-nodes for news, map, resources, ships, equipment and info. The map,
 * resources and ships nodes also carry a boolean value of their own, which Load reads by calling
 * ToBool on the group node itself. Load follows the same layout. Keys it checks with Exists are
 * optional and keep their current value when missing; every other key is read without a check.
 */
using Brisavel;
using System.Windows.Forms;
using Brisavel.Pardus.Forms;
using Brisavel.MX;
using Brisavel.Pardus.Data;
using Brisavel.MX.Windows;
using IO = System.IO;
namespace Brisavel.Pardus
{
    public class cSbConfigPublishing
    {
        public bool WsNewsCustom;
        /// <summary>
        /// Text kept under news/head.
        /// </summary>
        public string WsNewsHead;
        public bool WsMap;
        /// <summary>
        /// Texts kept as children of the map node, alongside the map node's own WsMap value.
        /// </summary>
        public string WsMapInside;
        public string WsMapOutside;
        public bool WsContact;
        public bool WsCalculator;
        public bool WsOrders;
        public bool WsCustomersHall;
        public bool WsResources;
        /// <summary>
        /// WsResourcesStock and WsResourcesTicks are among the few switches that start off false.
        /// </summary>
        public bool WsResourcesStock;
        public bool WsResourcesTicks;
        public bool WsResourcesProduction;
        public bool WsResourcesUpkeep;
        public bool WsResourcesZero;
        public bool WsShips;
        public bool WsShipsSmall;
        public bool WsShipsMedium;
        public bool WsShipsLarge;
        public bool WsArmors;
        public bool WsDrives;
        public bool WsLasers;
        public bool WsMissiles;
        public bool WsShields;
        public bool WsSpecials;
        public bool WsEquipmentStock;
        public bool WsEquipmentSold;
        public bool WsAccountings;
        public bool WsGuidelines;
        public bool WsStockholders;
        public bool WsVotes;
        public bool WsInfoCustomers;
        public bool WsInfoTraders;

        /// <summary>
        /// Defaults publish everything except the custom news head, resource stock and resource
        /// ticks.
        /// </summary>
        public cSbConfigPublishing()
        {
            WsNewsCustom = false;
            WsNewsHead = "";
            WsMap = true;
            WsMapInside = "";
            WsMapOutside = "";
            WsContact = true;
            WsCalculator = true;
            WsOrders = true;
            WsCustomersHall = true;
            WsResources = true;
            WsResourcesStock = false;
            WsResourcesTicks = false;
            WsResourcesProduction = true;
            WsResourcesUpkeep = true;
            WsResourcesZero = true;
            WsShips = true;
            WsShipsSmall = true;
            WsShipsMedium = true;
            WsShipsLarge = true;
            WsArmors = true;
            WsDrives = true;
            WsLasers = true;
            WsMissiles = true;
            WsShields = true;
            WsSpecials = true;
            WsEquipmentStock = true;
            WsEquipmentSold = true;
            WsAccountings = true;
            WsGuidelines = true;
            WsStockholders = true;
            WsVotes = true;
            WsInfoCustomers = true;
            WsInfoTraders = true;
        }

        /// <summary>
        /// Expects the node that cSbConfig found under "publishing"; cSbConfig calls this method
        /// only when that section exists.
        /// </summary>
        public void Load(MX.Data.cNode Node)
        {
            // Moves down to the "ws" child that Save creates, so every key below is relative to
            // it.
            Node = Node["ws"];

            MX.Data.cNode Sub = Node["news"];
            WsNewsCustom = Sub["custom"].ToBool();
            WsNewsHead = Sub["head"].ToString();

            // The map node's own value is WsMap. Its inside and outside texts are read only when
            // the node has children and each key exists, so a bare map node keeps the current
            // texts.
            Sub = Node["map"];
            WsMap = Sub.ToBool();
            if (Sub.Count > 0)
            {
                if (Sub.Exists("inside")) WsMapInside = Sub["inside"].ToString();
                if (Sub.Exists("outside")) WsMapOutside = Sub["outside"].ToString();
            }

            WsContact = Node["contact"].ToBool();
            WsCalculator = Node["calculator"].ToBool();
            WsOrders = Node["orders"].ToBool();
            // Optional key; when it is absent, WsCustomersHall keeps its current value.
            if (Node.Exists("customers.hall")) WsCustomersHall = Node["customers.hall"].ToBool();

            // Within resources, upkeep and production are read unconditionally, while stock, ticks
            // and zero are optional and keep their current values when missing.
            Sub = Node["resources"];
            WsResources = Sub.ToBool();
            if (Sub.Exists("stock")) WsResourcesStock = Sub["stock"].ToBool();
            WsResourcesUpkeep = Sub["upkeep"].ToBool();
            WsResourcesProduction = Sub["production"].ToBool();
            if (Sub.Exists("ticks")) WsResourcesTicks = Sub["ticks"].ToBool();
            if (Sub.Exists("zero")) WsResourcesZero = Sub["zero"].ToBool();

            // Like map, the ships node holds WsShips as its own value, and the three size switches
            // are its children.
            Sub = Node["ships"];
            WsShips = Sub.ToBool();
            WsShipsSmall = Sub["small"].ToBool();
            WsShipsMedium = Sub["medium"].ToBool();
            WsShipsLarge = Sub["large"].ToBool();

            WsArmors = Node["armors"].ToBool();
            WsDrives = Node["drives"].ToBool();
            WsLasers = Node["lasers"].ToBool();
            WsMissiles = Node["missiles"].ToBool();
            WsShields = Node["shields"].ToBool();
            WsSpecials = Node["specials"].ToBool();

            // The equipment and info nodes have no value of their own and serve only as
            // containers.
            Sub = Node["equipment"];
            WsEquipmentStock = Sub["stock"].ToBool();
            WsEquipmentSold = Sub["sold"].ToBool();

            WsAccountings = Node["accountings"].ToBool();
            WsGuidelines = Node["guidelines"].ToBool();
            WsStockholders = Node["stockholders"].ToBool();
            WsVotes = Node["votes"].ToBool();

            Sub = Node["info"];
            WsInfoCustomers = Sub["customers"].ToBool();
            WsInfoTraders = Sub["traders"].ToBool();
        }

        /// <summary>
        /// Builds a new "ws" child under the given node. cSbConfig passes a freshly added
        /// "publishing" node each time, so there is no existing data to merge with.
        /// </summary>
        public void Save(MX.Data.cNode Node)
        {
            Node = Node.AddRoot("ws");

            MX.Data.cNode Sub = Node.AddRoot("news");
            Sub.AddData("custom", WsNewsCustom);
            Sub.AddData("head", WsNewsHead);

            // AddRoot with a value makes a node that holds WsMap itself and also takes children;
            // Load depends on that when it calls Sub.ToBool().
            Sub = Node.AddRoot("map", WsMap);
            Sub.AddData("inside", WsMapInside);
            Sub.AddData("outside", WsMapOutside);

            Node.AddData("contact", WsContact);
            Node.AddData("calculator", WsCalculator);
            Node.AddData("orders", WsOrders);
            // Always written, even though Load treats it as optional.
            Node.AddData("customers.hall", WsCustomersHall);

            // Every resources child is written here, including the three that Load reads only when
            // present.
            Sub = Node.AddRoot("resources", WsResources);
            Sub.AddData("stock", WsResourcesStock);
            Sub.AddData("upkeep", WsResourcesUpkeep);
            Sub.AddData("production", WsResourcesProduction);
            Sub.AddData("ticks", WsResourcesTicks);
            Sub.AddData("zero", WsResourcesZero);

            Sub = Node.AddRoot("ships", WsShips);
            Sub.AddData("small", WsShipsSmall);
            Sub.AddData("medium", WsShipsMedium);
            Sub.AddData("large", WsShipsLarge);

            Node.AddData("armors", WsArmors);
            Node.AddData("drives", WsDrives);
            Node.AddData("lasers", WsLasers);
            Node.AddData("missiles", WsMissiles);
            Node.AddData("shields", WsShields);
            Node.AddData("specials", WsSpecials);

            // Added without a value, which matches Load reading only its children.
            Sub = Node.AddRoot("equipment");
            Sub.AddData("stock", WsEquipmentStock);
            Sub.AddData("sold", WsEquipmentSold);

            Node.AddData("accountings", WsAccountings);
            Node.AddData("guidelines", WsGuidelines);
            Node.AddData("stockholders", WsStockholders);
            Node.AddData("votes", WsVotes);

            Sub = Node.AddRoot("info");
            Sub.AddData("customers", WsInfoCustomers);
            Sub.AddData("traders", WsInfoTraders);
        }
    }
}
