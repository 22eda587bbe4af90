/*
 * Builds the game's catalogue files from tables written inline in Main, one Write call per
 * catalogue, each row holding an id, key, name and help text followed by type-specific values.
 * Write turns each row into an item node with the shared keys, then hands the rest of the row to
 * Add. Add walks it recursively: nodes are attached, object arrays are flattened in place, and any
 * other entry is a key followed by its value. The helpers such as Eq, Res, Field and Monster only
 * build those arrays and sub-nodes from typed arguments, casting each number to a fixed type such
 * as byte, ushort or uint. Each file is saved, loaded again from disk and its item count printed.
 */
using System;
using System.Drawing;
using System.IO;
using Brisavel.MX.Data;
using Brisavel.MX.FileIo;

namespace Brisavel.Pardus.Tools
{
	/// <summary>
	/// Writes the 20 game catalogues the programs load at start (Data/<Name>.mxf, root node
	/// brisavel.pardus.sdk.<name>) in the layout each item class's Load reads. Every catalogue
	/// holds its id-0 default entry and a few game entries; every item shows mx:NoImage.png.
	/// </summary>
	public class cMakeData
	{
		/// <summary>
		/// Used for both image keys of every item and also as the single image in each field's
		/// repository.
		/// </summary>
		private const string IMAGE = "mx:NoImage.png";

		/// <summary>
		/// Output folder, set once at the start of Main; Write joins it with the catalogue name, so
		/// Write must not run before Main has set it.
		/// </summary>
		private static string mFolder;

		/// <summary>
		/// Each catalogue is written and then reread before the next Write call starts, so a
		/// failure in one catalogue stops the run before any later catalogue is written.
		/// </summary>
		public static void Main(string[] Args)
		{
			// The first command-line argument, if any, overrides the folder; without one, the path
			// is relative to the working directory the tool is started from.
			mFolder = Args.Length > 0 ? Args[0] : "Install/Data";
			// CreateDirectory also creates any missing parent folders and does nothing if the
			// folder already exists, so repeated runs simply overwrite the .mxf files.
			Directory.CreateDirectory(mFolder);

			// Rows: id, key, name, help comment, then the type's keys as name/value pairs or nodes.
			Write("Factions",
				new object[] { 0, "none", "(none)", "" },
				new object[] { 1, "neutral", "Neutral", "Pilots serving no faction. Neutral equipment is open to everyone." },
				new object[] { 2, "federation", "Federation", "The Federation of free worlds." },
				new object[] { 3, "empire", "Empire", "The Empire and its noble houses." },
				new object[] { 4, "union", "Union", "The Union of trading guilds." });

			// Resources: illegal, black market buy/sell, regular buy/sell, sold regular/black market/trade outpost.
			Write("Resources",
				new object[] { 0, "none", "(none)", "", Res(false, 0, 0, 0, 0, false, false, false) },
				new object[] { 1, "food", "Food", "Basic food supplies, eaten by every crew and worker.", Res(false, 0, 0, 32, 18, true, false, false) },
				new object[] { 2, "energy", "Energy", "Energy cells, collected from energy fields.", Res(false, 0, 0, 18, 10, true, false, false) },
				new object[] { 3, "water", "Water", "Fresh water.", Res(false, 0, 0, 28, 15, true, false, false) },
				new object[] { 4, "ore", "Ore", "Raw ore from asteroid mines.", Res(false, 0, 0, 54, 30, true, false, false) },
				new object[] { 5, "metal", "Metal", "Smelted metal, needed for every hull.", Res(false, 0, 0, 140, 80, true, false, false) },
				new object[] { 6, "electronics", "Electronics", "Circuits and parts for equipment.", Res(false, 0, 0, 260, 150, true, false, false) },
				new object[] { 7, "hydrogen fuel", "Hydrogen Fuel", "Fuel for the ship drives.", Res(false, 0, 0, 60, 35, true, false, false) },
				new object[] { 8, "nebula gas", "Nebula Gas", "Gas collected in nebulas.", Res(false, 0, 0, 70, 40, true, false, false) },
				new object[] { 9, "exotic matter", "Exotic Matter", "Rare matter from exotic matter fields.", Res(false, 0, 0, 1200, 700, false, false, true) },
				new object[] { 10, "drugs", "Drugs", "Illegal goods, traded on the black market only.", Res(true, 420, 260, 0, 0, false, true, false) },
				new object[] { 11, "exotic crystal", "Exotic Crystal", "Crystals some equipment needs to be bought.", Res(false, 0, 0, 0, 0, false, false, false) });

			// Fields: back colour, movement costs (255 = impassable), resource.
			Write("Fields",
				new object[] { 0, "none", "(none)", "", Field(0, 0, 0, 255, 0) },
				new object[] { 1, "space", "Space", "Empty space.", Field(0, 0, 16, 10, 0) },
				new object[] { 6, "energy", "Energy", "A field of energy.", Field(40, 40, 120, 11, 2) },
				new object[] { 3, "dense energy", "Dense Energy", "A dense field of energy.", Field(60, 60, 170, 12, 2) },
				new object[] { 4, "asteroids", "Asteroids", "An asteroid belt.", Field(90, 70, 50, 24, 4) },
				new object[] { 5, "nebula gas", "Nebula Gas", "A gas nebula.", Field(120, 40, 120, 16, 8) },
				new object[] { 2, "exotic matter", "Exotic Matter", "A field of exotic matter.", Field(40, 120, 40, 18, 9) },
				new object[] { 7, "viral cloud", "Viral Cloud", "A viral cloud, slow to cross.", Field(150, 150, 30, 19, 0) });

			// Ranks: faction, previous, next, required missions.
			Write("Ranks",
				new object[] { 0, "none", "(none)", "", Rank(0, 0, 0, 0) },
				new object[] { 1, "lieutenant", "Lieutenant", "First Federation rank.", Rank(2, 0, 2, 10) },
				new object[] { 2, "commander", "Commander", "Federation rank.", Rank(2, 1, 3, 25) },
				new object[] { 3, "captain", "Captain", "Federation rank.", Rank(2, 2, 0, 50) },
				new object[] { 4, "squire", "Squire", "First Empire rank.", Rank(3, 0, 5, 10) },
				new object[] { 5, "knight", "Knight", "Empire rank.", Rank(3, 4, 0, 30) },
				new object[] { 6, "associate", "Associate", "First Union rank.", Rank(4, 0, 7, 10) },
				new object[] { 7, "consultant", "Consultant", "Union rank.", Rank(4, 6, 0, 30) });

			// Equipment: faction, rank, mass, buy, sell, xp, crystals, buildable, credits, ticks, resource/amount pairs.
			Write("Armors",
				new object[] { 0, "none", "(none)", "", None(), "category", 0, "strength", 0 },
				new object[] { 1, "titanium armor", "Titanium Armor", "Light conventional plating.", Eq(1, 0, 4, 4500, 3000, 0, 0, true, 1500, 2, 5, 4, 6, 1), "category", 1, "strength", 1 },
				new object[] { 2, "neutronium armor", "Neutronium Armor", "Heavy conventional plating.", Eq(1, 0, 6, 25000, 16000, 5000, 0, true, 5000, 2, 5, 10, 6, 3), "category", 1, "strength", 3 },
				new object[] { 3, "leech hull armor", "Leech Hull Armor", "Organic armor that heals itself.", Eq(4, 6, 5, 18000, 11000, 0, 0, false, 0, 0), "category", 2, "strength", 2 },
				new object[] { 4, "em coating", "Electro-Magnetic Coating", "Coating against electro-magnetic weapons.", Eq(3, 4, 5, 21000, 13000, 0, 0, false, 0, 0), "category", 3, "strength", 2 },
				new object[] { 5, "pardus armor", "Pardus Armor", "Armor of the Pardus creatures.", None(), "category", 4, "strength", 4 });

			// Buildings: category (1 low, 2 medium, 3 high, 4 non-player), illegal, build fields, production, upkeep per level 1.
			Write("Buildings",
				new object[] { 0, "none", "(none)", "", Building(0, false, new int[0], new int[0], new int[0]) },
				new object[] { 1, "space farm", "Space Farm", "Grows food and water.", Building(1, false, new int[] { 1 }, new int[] { 1, 8, 3, 3 }, new int[] { 2, 4 }) },
				new object[] { 2, "energy well", "Energy Well", "Collects energy.", Building(1, false, new int[] { 6, 3 }, new int[] { 2, 12 }, new int[] { 1, 2, 3, 2 }) },
				new object[] { 3, "asteroid mine", "Asteroid Mine", "Mines ore.", Building(1, false, new int[] { 4 }, new int[] { 4, 10 }, new int[] { 1, 2, 2, 4 }) },
				new object[] { 4, "smelting facility", "Smelting Facility", "Smelts ore into metal.", Building(2, false, new int[] { 1, 4 }, new int[] { 5, 6 }, new int[] { 1, 2, 2, 6, 4, 10 }) },
				new object[] { 5, "electronics facility", "Electronics Facility", "Makes electronics.", Building(3, false, new int[] { 1 }, new int[] { 6, 4 }, new int[] { 1, 2, 2, 6, 3, 2, 5, 3 }) },
				new object[] { 6, "drug station", "Drug Station", "Makes drugs.", Building(2, true, new int[] { 1, 5 }, new int[] { 10, 3 }, new int[] { 1, 3, 2, 4 }) },
				new object[] { 22, "trade outpost", "Trade Outpost", "Buys and sells the commodities of the trade outposts.", Building(4, false, new int[] { 1 }, new int[0], new int[0]) });

			// Clusters: faction, homeworld, back colour, text colour.
			Write("Clusters",
				new object[] { 0, "none", "(none)", "", Cluster(0, "", 0, 0, 0) },
				new object[] { 1, "pardus contested territory", "Pardus Contested Territory", "Space claimed by no faction.", Cluster(1, "", 64, 64, 64) },
				new object[] { 2, "federation human core", "Federation Human Core", "Heart of the Federation.", Cluster(2, "Terra Prime", 30, 50, 120) },
				new object[] { 3, "empire human core", "Empire Human Core", "Heart of the Empire.", Cluster(3, "Imperia", 120, 30, 30) },
				new object[] { 4, "union human core", "Union Human Core", "Heart of the Union.", Cluster(4, "Concordia", 30, 110, 40) });

			// Drives: speed, fuel, tank, evasion.
			Write("Drives",
				new object[] { 0, "none", "(none)", "", None(), "speed", 0, "fuel", 0, "tank", 0, "evasion", 0 },
				new object[] { 1, "nuclear drive", "Nuclear Drive", "The cheapest drive.", Eq(1, 0, 4, 2500, 1500, 0, 0, true, 500, 1, 5, 3, 6, 1), "speed", 1, "fuel", 10, "tank", 5, "evasion", 0 },
				new object[] { 2, "fusion drive", "Fusion Drive", "A sound drive.", Eq(1, 0, 5, 9000, 5500, 0, 0, true, 1500, 2, 5, 5, 6, 2), "speed", 2, "fuel", 8, "tank", 8, "evasion", 2 },
				new object[] { 3, "enhanced fusion drive", "Enhanced Fusion Drive", "Federation drive.", Eq(2, 1, 5, 15000, 9000, 0, 0, false, 0, 0), "speed", 2, "fuel", 6, "tank", 10, "evasion", 4 },
				new object[] { 4, "ion drive", "Ion Drive", "A fast drive.", Eq(1, 0, 6, 28000, 17000, 20000, 0, false, 0, 0), "speed", 3, "fuel", 5, "tank", 12, "evasion", 5 },
				new object[] { 5, "anti-matter drive", "Anti-Matter Drive", "The fastest drive.", Eq(1, 0, 7, 60000, 36000, 80000, 2, false, 0, 0), "speed", 4, "fuel", 4, "tank", 15, "evasion", 7 });

			// Lasers: category (1 conventional, 2 organic, 3 EM, 4 Pardus), damage, fire rate.
			Write("Lasers",
				new object[] { 0, "none", "(none)", "", None(), "category", 0, "damage", 0, "firerate", 0 },
				new object[] { 1, "impulse laser", "Impulse Laser", "A small laser.", Eq(1, 0, 1, 1500, 900, 0, 0, true, 300, 1, 5, 2, 6, 1), "category", 1, "damage", 12, "firerate", 3 },
				new object[] { 2, "particle laser", "Particle Laser", "A standard laser.", Eq(1, 0, 2, 6000, 3600, 0, 0, true, 900, 1, 5, 3, 6, 2), "category", 1, "damage", 20, "firerate", 3 },
				new object[] { 3, "gatling laser", "Gatling Laser", "Federation laser.", Eq(2, 2, 3, 19000, 11000, 0, 0, false, 0, 0), "category", 1, "damage", 30, "firerate", 4 },
				new object[] { 4, "organic laser", "Organic Laser", "Union laser.", Eq(4, 6, 2, 16000, 9500, 0, 0, false, 0, 0), "category", 2, "damage", 28, "firerate", 3 },
				new object[] { 5, "em disruptor", "Electro-Magnetic Disruptor", "Empire laser.", Eq(3, 5, 3, 24000, 14000, 0, 5, false, 0, 0), "category", 3, "damage", 35, "firerate", 2 },
				new object[] { 6, "bio spike", "Bio Spike", "Weapon of organic creatures.", None(), "category", 2, "damage", 15, "firerate", 2 },
				new object[] { 7, "pardus beam", "Pardus Beam", "Weapon of the Pardus creatures.", None(), "category", 4, "damage", 40, "firerate", 3 });

			// Missiles: damage, intelligence, ART.
			Write("Missiles",
				new object[] { 0, "none", "(none)", "", None(), "art", 0, "damage", 0, "intelligence", 0 },
				new object[] { 1, "p80 sidewinder", "P80 Sidewinder", "A light missile.", Eq(1, 0, 1, 800, 500, 0, 0, true, 200, 1, 5, 1, 6, 1), "art", 5, "damage", 100, "intelligence", 1 },
				new object[] { 2, "kl760 homing missile", "KL760 Homing Missile", "A homing missile.", Eq(1, 0, 1, 2400, 1400, 0, 0, true, 400, 1, 5, 1, 6, 2), "art", 8, "damage", 200, "intelligence", 2 },
				new object[] { 3, "nn500 fleet missile", "NN500 Fleet Missile", "Empire missile.", Eq(3, 4, 2, 7500, 4500, 0, 0, false, 0, 0), "art", 12, "damage", 350, "intelligence", 3 },
				new object[] { 4, "acid spit", "Acid Spit", "Spat by organic creatures.", None(), "art", 3, "damage", 60, "intelligence", 1 });

			// Monsters: category (1 hybrid, 2 conventional, 3 EM, 4 organic, 5 Pardus) and the rest, see Monster.
			Write("Monsters",
				new object[] { 0, "none", "(none)", "", Monster(0, false, false, false, 0, 0, 0, 0, 0, false, "", "None", 0, 0, new int[5], new int[0], new int[0], new int[0]) },
				new object[] { 1, "space maggot", "Space Maggot", "A slow organic pest.", Monster(4, false, false, true, 3, 40, 150, 0, 0, false, "", "None", 1, 20, new int[] { 5, 3, 2, 4, 6 }, new int[] { 6 }, new int[0], new int[] { 1 }) },
				new object[] { 2, "rogue drone", "Rogue Drone", "A drone gone wild.", Monster(2, true, false, true, 1, 200, 400, 100, 0, false, "4 hours", "50%", 3, 90, new int[] { 12, 10, 8, 14, 16 }, new int[] { 1, 2 }, new int[] { 1 }, new int[] { 5, 6 }) },
				new object[] { 3, "energy sparker", "Energy Sparker", "Hides in dense energy.", Monster(3, false, false, true, 4, 120, 250, 150, 3, false, "", "None", 2, 60, new int[] { 10, 6, 4, 9, 12 }, new int[] { 5 }, new int[0], new int[] { 2 }) },
				new object[] { 4, "nebula serpent", "Nebula Serpent", "Blocks the way through nebulas.", Monster(1, true, true, false, 5, 600, 900, 300, 0, false, "12 hours", "None", 6, 400, new int[] { 30, 24, 20, 28, 35 }, new int[] { 6, 7 }, new int[] { 4 }, new int[] { 8 }) },
				new object[] { 5, "pardus guardian", "Pardus Guardian", "Guards the Pardus core.", Monster(5, true, false, false, 5, 1500, 3000, 1000, 0, true, "24 hours", "None", 10, 1500, new int[] { 60, 50, 45, 55, 70 }, new int[] { 7 }, new int[0], new int[] { 9, 11 }) });

			// Planets: production, upkeep per 100,000 workers.
			Write("Planets",
				new object[] { 0, "none", "(none)", "", Amounts("production"), Amounts("upkeep") },
				new object[] { 1, "class m", "Class M", "An earth-like planet.", Amounts("production", 1, 300, 3, 250), Amounts("upkeep", 2, 100) },
				new object[] { 2, "class a", "Class A", "An asteroid-like rock.", Amounts("production", 4, 200, 5, 80), Amounts("upkeep", 1, 150, 3, 150) },
				new object[] { 3, "class i", "Class I", "An ice planet.", Amounts("production", 3, 400), Amounts("upkeep", 1, 100, 2, 200) },
				new object[] { 4, "class g", "Class G", "A gas giant.", Amounts("production", 8, 300, 2, 150), Amounts("upkeep", 1, 100) });

			// Races: gender (1 female, 2 male).
			Write("Races",
				new object[] { 0, "none", "(none)", "", "gender", 0 },
				new object[] { 1, "human male", "Human Male", "Humans from the core worlds.", "gender", 2 },
				new object[] { 2, "human female", "Human Female", "Humans from the core worlds.", "gender", 1 },
				new object[] { 3, "ska", "Ska", "A hardy race of traders.", "gender", 2 },
				new object[] { 4, "rashkir", "Rashkir", "A race of quick pilots.", "gender", 1 },
				new object[] { 5, "keldon", "Keldon", "A race of fighters.", "gender", 2 });

			// Shields: points, recharge.
			Write("Shields",
				new object[] { 0, "none", "(none)", "", None(), "points", 0, "recharge", 0 },
				new object[] { 1, "small shield generator", "Small Shield Generator", "A small shield.", Eq(1, 0, 2, 3000, 1800, 0, 0, true, 600, 1, 5, 2, 6, 2), "points", 30, "recharge", 2 },
				new object[] { 2, "standard shield generator", "Standard Shield Generator", "A standard shield.", Eq(1, 0, 3, 9500, 5700, 0, 0, true, 1200, 2, 5, 3, 6, 3), "points", 60, "recharge", 3 },
				new object[] { 3, "union shield generator", "Union Shield Generator", "Union shield.", Eq(4, 7, 3, 26000, 15000, 0, 0, false, 0, 0), "points", 95, "recharge", 5 });

			// Ships: category (1 small, 2 medium, 3 large) is the mass; class, hull, armor, capacity, size, laser and missile pods.
			Write("Ships",
				new object[] { 0, "none", "(none)", "", None(), Ship(0, 0, 0, 0, 0, 0, 0) },
				new object[] { 1, "sabre", "Sabre", "A small starter ship.", Eq(1, 0, 1, 12000, 7000, 0, 0, true, 3000, 3, 5, 20, 6, 5, 2, 10), Ship(1, 120, 60, 40, 80, 1, 1) },
				new object[] { 2, "rustclaw", "Rustclaw", "A small trader.", Eq(1, 0, 1, 25000, 15000, 0, 0, true, 5000, 3, 5, 30, 6, 8, 2, 15), Ship(2, 150, 90, 60, 100, 2, 1) },
				new object[] { 3, "interceptor", "Interceptor", "A medium fighter.", Eq(1, 0, 2, 80000, 48000, 50000, 0, false, 0, 0), Ship(3, 300, 240, 80, 150, 3, 2) },
				new object[] { 4, "hawk", "Hawk", "Federation fighter.", Eq(2, 1, 2, 110000, 66000, 0, 0, false, 0, 0), Ship(3, 330, 260, 90, 160, 3, 2) },
				new object[] { 5, "harrier", "Harrier", "Empire fighter.", Eq(3, 4, 2, 115000, 69000, 0, 0, false, 0, 0), Ship(3, 320, 280, 85, 160, 3, 3) },
				new object[] { 6, "liberator", "Liberator", "Union freighter.", Eq(4, 7, 3, 600000, 360000, 0, 0, false, 0, 0), Ship(5, 900, 700, 400, 400, 4, 4) });

			// Specials: sensitive, outlawed factions.
			Write("Specials",
				new object[] { 0, "none", "(none)", "", None(), "sensitive", false, Ids("outlawed", "item") },
				new object[] { 1, "fuel scoop", "Fuel Scoop", "Collects fuel from space.", Eq(1, 0, 2, 4000, 2400, 0, 0, true, 800, 1, 5, 2, 6, 1), "sensitive", false, Ids("outlawed", "item") },
				new object[] { 2, "cloaker", "Cloaker", "Hides the ship.", Eq(1, 0, 3, 30000, 18000, 0, 0, false, 0, 0), "sensitive", true, Ids("outlawed", "item", 2, 3) },
				new object[] { 3, "ambush teleporter", "Ambush Teleporter", "Empire special.", Eq(3, 5, 3, 45000, 27000, 0, 0, false, 0, 0), "sensitive", false, Ids("outlawed", "item") });

			// Starbases: faction, player owned, stage, build fields, production, upkeep per 100,000 workers.
			Write("Starbases",
				new object[] { 0, "none", "(none)", "", Starbase(0, true, 0, new int[0], new int[0], new int[0]) },
				new object[] { 1, "player starbase", "Player Starbase", "A starbase of a neutral pilot.", Starbase(1, true, 1, new int[] { 1, 6, 3, 4, 5 }, new int[] { 7, 40 }, new int[] { 1, 100, 2, 75, 3, 100 }) },
				new object[] { 2, "federation player starbase", "Federation Player Starbase", "A starbase of a Federation pilot.", Starbase(2, true, 1, new int[] { 1, 6, 3, 4 }, new int[] { 7, 40, 6, 10 }, new int[] { 1, 100, 2, 80, 3, 100 }) },
				new object[] { 3, "empire player starbase", "Empire Player Starbase", "A starbase of an Empire pilot.", Starbase(3, true, 1, new int[] { 1, 6, 3, 4 }, new int[] { 7, 40, 5, 15 }, new int[] { 1, 100, 2, 80, 3, 100 }) },
				new object[] { 4, "federation starbase", "Federation Starbase", "A Federation military base.", Starbase(2, false, 3, new int[] { 1 }, new int[0], new int[] { 1, 200, 3, 200 }) });

			// Universes: premium.
			Write("Universes",
				new object[] { 0, "none", "(none)", "", "premium", false },
				new object[] { 1, "orion", "Orion", "The first universe.", "premium", false },
				new object[] { 2, "artemis", "Artemis", "The second universe.", "premium", false },
				new object[] { 3, "pegasus", "Pegasus", "The premium universe.", "premium", true });

			// Wormholes: category (1 standard, 2 X, 3 Y, 4 Lucidi open, 5 Lucidi closed), no lane.
			Write("Wormholes",
				new object[] { 0, "none", "(none)", "", "category", 0, "nolane", false },
				new object[] { 1, "wormhole", "Wormhole", "Links two sectors.", "category", 1, "nolane", false },
				new object[] { 2, "x-hole", "X-Hole", "Leads into the Pardus core.", "category", 2, "nolane", false },
				new object[] { 3, "y-hole", "Y-Hole", "Leads out of the Pardus core.", "category", 3, "nolane", false },
				new object[] { 4, "lucidi seal open", "Lucidi Seal (Open)", "An open Lucidi seal.", "category", 4, "nolane", false },
				new object[] { 5, "lucidi seal closed", "Lucidi Seal (Close)", "A closed Lucidi seal.", "category", 5, "nolane", true });

			// Wreck rows, like faction rows, have only the four common columns, so Add starts at
			// index 4 of a four-entry row and adds nothing beyond the shared keys.
			Write("Wrecks",
				new object[] { 0, "none", "(none)", "" },
				new object[] { 1, "ship wreck", "Ship Wreck", "What is left of a ship." },
				new object[] { 2, "starbase ruins", "Starbase Ruins", "What is left of a starbase." },
				new object[] { 3, "derelict freighter", "Derelict Freighter", "An abandoned freighter." });
		}

		/// <summary>
		/// Saves one catalogue as cPardusItems.Save does (no compression, no checksum), then reads
		/// it back and prints its item count.
		/// </summary>
		private static void Write(string Name, params object[][] Rows)
		{
			// The file name is the catalogue name plus .mxf, so the "Resources" call writes
			// <folder>/Resources.mxf.
			var File = new cNodeFile(Path.Combine(mFolder, Name + ".mxf"));
			// Counter for sort.order; it is local, so numbering restarts at 1 in every catalogue.
			ushort Order = 0;

			// Compression and checksum are switched off before saving, so the files are written
			// without either.
			File.Compression = tFileCompression.None;
			File.Checksum = tFileChecksum.None;
			// The root node name is the lower-cased catalogue name after a fixed prefix, so
			// "Wormholes" becomes the root "brisavel.pardus.sdk.wormholes".
			File.Data.Name = "brisavel.pardus.sdk." + Name.ToLower();
			// Items are added in row order, not id order, and ids are never checked for duplicates
			// here.
			foreach (var Row in Rows)
			{
				var Item = File.Data.AddRoot("item");

				// Convert.ToUInt16 throws OverflowException for an id below 0 or above 65535, so
				// an out-of-range id stops the run before the file is saved.
				Item.AddData("id", Convert.ToUInt16(Row[0]));
				Item.AddData("image", IMAGE);
				Item.AddData("image.big", IMAGE);
				// Key and name are passed as the boxed row entries, without a cast, unlike the id.
				Item.AddData("key", Row[1]);
				Item.AddData("name", Row[2]);
				// ++Order makes sort.order the 1-based row position, independent of the id: in
				// Fields, the energy row has id 6 but sort.order 2, and exotic matter has id 2 but
				// sort.order 6. The id-0 row is listed first in every call, so it always gets 1.
				Item.AddData("sort.order", ++Order);
				// Help text goes in through AddRoot with the text as its second argument, unlike
				// the other shared keys, which use AddData.
				Item.AddRoot("help", Row[3]);
				// Everything from index 4 onward is type-specific; Add reads it as key/value
				// pairs, nodes or nested arrays.
				Add(Item, Row, 4);
			}
			// Saving happens only after all rows are added; an exception thrown while building a
			// row leaves any earlier file on disk unchanged.
			File.Save();

			// A separate cNodeFile is opened on the saved path, so the printed count comes from
			// what was read back, not from the tree built above.
			var Check = new cNodeFile(File.Name);

			Check.Load();
			// Prints the root name and its count, e.g. "brisavel.pardus.sdk.races: 6 items" for
			// the six race rows.
			Console.WriteLine(Check.Data.Name + ": " + Check.Data.Count + " items");
		}

		/// <summary>
		/// Adds name/value pairs as data nodes; a node is added as it is, an array is unfolded.
		/// </summary>
		private static void Add(cNode Node, object[] Values, int Start)
		{
			// The loop can move i forward by two, once here and once in the key/value branch, so
			// Start must point at a node, an array or a key, never at a value.
			for (var i = Start; i < Values.Length; i++)
			{
				// Helpers return object arrays, which are unfolded from index 0 into the same
				// node, so Eq(...) in a row adds its keys directly to the item. Any other entry
				// must be a string key, or the cast throws InvalidCastException. The value after
				// it is passed with its boxed type: Races' "gender", 2 passes an int, while helper
				// values carry their casts. A key at the very end of an array has no value and
				// makes Values[++i] throw IndexOutOfRangeException.
				if (Values[i] is cNode) Node.Add((cNode) Values[i]);
				else if (Values[i] is object[]) Add(Node, (object[]) Values[i], 0);
				else Node.AddData((string) Values[i], Values[++i]);
			}
		}

		/// <summary>
		/// Builds a named child node whose contents follow the same rules as Add, e.g. Sub("award",
		/// "rep", (byte) 1, "xp", (ushort) 20) gives an award node with rep and xp.
		/// </summary>
		private static cNode Sub(string Name, params object[] Values)
		{
			// Constructed the same way as in Amounts, Ids, Field and Monster: with the given name,
			// null and true.
			var Result = new cNode(Name, null, true);

			Add(Result, Values, 0);
			return Result;
		}

		/// <summary>
		/// Resource amounts as {id, amount} items: production, upkeep and construction.
		/// </summary>
		private static cNode Amounts(string Name, params int[] IdAmount)
		{
			// Amounts takes a flat list of alternating ids and amounts and turns each pair into
			// one child item.
			var Result = new cNode(Name, null, true);

			// Pairs are read two at a time; a trailing unpaired number fails i + 1 < Length and is
			// dropped, and an empty list gives an empty node. Example: Amounts("production", 1,
			// 300, 3, 250) adds {id 1, amount 300} and {id 3, amount 250}.
			for (var i = 0; i + 1 < IdAmount.Length; i += 2)
				Result.Add(Sub("item", "id", (ushort) IdAmount[i], "amount", (ushort) IdAmount[i + 1]));
			return Result;
		}

		/// <summary>
		/// A list of ids, one child node each.
		/// </summary>
		private static cNode Ids(string Name, string Child, params int[] Values)
		{
			// Unlike Amounts, each value becomes a plain data child rather than an item with id
			// and amount.
			var Result = new cNode(Name, null, true);

			// Every child has the same name, so the list keeps its order; with no values, as for
			// most Specials' "outlawed", the node stays empty.
			foreach (var Value in Values) Result.AddData(Child, (ushort) Value);
			return Result;
		}

		/// <summary>
		/// Production and upkeep arrays are flat id/amount lists handed to Amounts: the energy
		/// well's production {2, 12} becomes one item with id 2 and amount 12, and its upkeep {1,
		/// 2, 3, 2} becomes two items.
		/// </summary>
		private static object[] Building(int Category, bool Illegal, int[] BuildFields, int[] Production, int[] Upkeep)
		{
			return new object[] { Ids("build.fields", "id", BuildFields), "category", (byte) Category, "illegal", Illegal,
				Amounts("production", Production), Amounts("upkeep", Upkeep) };
		}

		/// <summary>
		/// Only the back colour varies; the text colour is White for every cluster, and an empty
		/// Homeworld string is stored as it is.
		/// </summary>
		private static object[] Cluster(int Faction, string Homeworld, int R, int G, int B)
		{
			return new object[] { "back.color", Color.FromArgb(R, G, B), "faction", (ushort) Faction, "homeworld", Homeworld, "text.color", Color.White };
		}

		/// <summary>
		/// The keys every equipment item reads (cEquipment.Load).
		/// </summary>
		private static object[] Eq(int Faction, int Rank, int Mass, int Buy, int Sell, int Xp, int Crystals, bool Buildable, int Credits, int Ticks,
			params int[] Resources)
		{
			// Resources are id/amount pairs; the armor {5, 4, 6, 1} gives construction items {5,
			// 4} and {6, 1}, and ships pass a third pair.
			var Construction = Amounts("construction", Resources);

			// Credits and ticks are added to the construction node after its resource items, so
			// that node mixes item children with these two data keys.
			Construction.AddData("credits", (uint) Credits);
			Construction.AddData("ticks", (byte) Ticks);
			// Construction is a node in the middle of the array, so Add attaches it between the
			// buildable flag and the faction key.
			return new object[] { "buildable", Buildable, Construction, "faction", (ushort) Faction, "mass", (byte) Mass, "price.buy", (uint) Buy,
				"price.sell", (uint) Sell, "required.crystals", (ushort) Crystals, "required.rank", (ushort) Rank, "required.xp", (uint) Xp };
		}

		/// <summary>
		/// Equipment that no one sells or builds: the defaults and the creatures' weapons.
		/// </summary>
		private static object[] None()
		{
			// Every argument is zero or false and no resources are passed, so the construction
			// node holds no items and has credits 0 and ticks 0.
			return Eq(0, 0, 0, 0, 0, 0, 0, false, 0, 0);
		}

		/// <summary>
		/// Movement costs are cast to byte, so they must stay within 0..255; the default row uses
		/// 255.
		/// </summary>
		private static object[] Field(int R, int G, int B, int MovementCosts, int Resource)
		{
			// Repository holds exactly one item, named "default".
			var Repository = new cNode("repository", null, true);

			// One image set, so the map takes it whatever the neighbours are.
			Repository.Add(Sub("item", "name", "default", Ids("images", "item")));
			// Ids with no values leaves the images node empty; this line reaches it through the
			// first repository item and adds the single image, so it depends on the Add call just
			// above having run first.
			Repository[0]["images"].AddData("item", IMAGE);
			// An empty "mapping" node is appended after the repository, and the mask is always 0
			// with animation off.
			return new object[] { "back.color", Color.FromArgb(R, G, B), "mapping.animation", false, "mapping.mask", (byte) 0,
				"movement.costs", (byte) MovementCosts, "resource", (ushort) Resource, Repository, new cNode("mapping", null, true) };
		}

		/// <summary>
		/// Skills must have at least five entries, read in order en, ha, ma, ta, we, or indexing
		/// throws; the default row passes new int[5], all zeros.
		/// </summary>
		private static object[] Monster(int Category, bool Aggressive, bool Blocking, bool Moving, int Armor, int ArmorPoints, int Hull, int Shield,
			int CloakingField, bool PardusCore, string RespawnTime, string RetreatHold, int Rep, int Xp, int[] Skills, int[] Lasers, int[] Missiles,
			int[] Loot)
		{
			// Three ribbon items, each with an empty image string, are added whatever the
			// arguments.
			var Ribbons = new cNode("ribbons", null, true);

			// The loop count is fixed at 3 and does not depend on any monster value.
			for (var i = 0; i < 3; i++) Ribbons.Add(Sub("item", "image", ""));
			// The cloaking flag comes from CloakingField: the energy sparker's 3 gives cloaking
			// true with cloaking.field 3, and every other row passes 0 and gets false. Respawn
			// time and retreat hold are stored as the given strings, such as "4 hours" or "None".
			return new object[] { "aggressive", Aggressive, "armor", (ushort) Armor, "armor.points", (ushort) ArmorPoints, "blocking", Blocking,
				"category", (byte) Category, "cloaking", CloakingField > 0, "cloaking.field", (ushort) CloakingField, "hull", (ushort) Hull,
				"moving", Moving, "pardus.core", PardusCore, "respawn.time", RespawnTime, "retreat.hold", RetreatHold, "shield", (ushort) Shield,
				Ribbons, Sub("award", "rep", (byte) Rep, "xp", (ushort) Xp),
				Sub("skill", "en", (byte) Skills[0], "ha", (byte) Skills[1], "ma", (byte) Skills[2], "ta", (byte) Skills[3], "we", (byte) Skills[4]),
				Ids("lasers", "item", Lasers), Ids("missiles", "item", Missiles), Ids("loot", "item", Loot) };
		}

		/// <summary>
		/// Previous and next hold rank ids in this same catalogue, with 0 at either end of a chain;
		/// the lieutenant row passes previous 0 and next 2, and the captain row passes next 0.
		/// </summary>
		private static object[] Rank(int Faction, int Previous, int Next, int Missions)
		{
			return new object[] { "faction", (ushort) Faction, "next", (ushort) Next, "previous", (ushort) Previous, "required.missions", (ushort) Missions };
		}

		/// <summary>
		/// Produces the illegal flag plus two sub-nodes: prices as four uints and availability as
		/// three flags. Drugs, for example, have only black-market prices of 420 and 260 and only
		/// black-market availability.
		/// </summary>
		private static object[] Res(bool Illegal, int BmBuy, int BmSell, int Buy, int Sell, bool Regular, bool BlackMarket, bool TradeOutpost)
		{
			return new object[] { "illegal", Illegal,
				Sub("price", "blackmarket.buy", (uint) BmBuy, "blackmarket.sell", (uint) BmSell, "regular.buy", (uint) Buy, "regular.sell", (uint) Sell),
				Sub("avail", "regular", Regular, "blackmarket", BlackMarket, "tradeoutpost", TradeOutpost) };
		}

		/// <summary>
		/// Size is cast to a signed short, while the other counts become ushort or byte; the ship's
		/// category is not set here but comes from Eq's mass argument.
		/// </summary>
		private static object[] Ship(int Class, int Hull, int Armor, int Capacity, int Size, int PodsLaser, int PodsMissile)
		{
			return new object[] { "armor", (ushort) Armor, "capacity", (ushort) Capacity, "class", (byte) Class, "hull", (ushort) Hull,
				"pods.laser", (byte) PodsLaser, "pods.missile", (byte) PodsMissile, "size", (short) Size };
		}

		/// <summary>
		/// Same build.fields, production and upkeep layout as Building, but with faction,
		/// player.owned and stage in place of category and illegal; an empty production array, as
		/// in the military base row, gives an empty production node.
		/// </summary>
		private static object[] Starbase(int Faction, bool PlayerOwned, int Stage, int[] BuildFields, int[] Production, int[] Upkeep)
		{
			return new object[] { Ids("build.fields", "id", BuildFields), "faction", (ushort) Faction, "player.owned", PlayerOwned, "stage", (byte) Stage,
				Amounts("production", Production), Amounts("upkeep", Upkeep) };
		}
	}
}
