/*
 * Holds the starbase configuration: owner account, names, banners, location, field, starbase type,
 * worker count, the two price tables, the rounding mode and the stock system. The constructor sets
 * defaults, and the values are stored in Config.mxf under the work path. Load resets Field and
 * Type to the manager defaults and then returns early if the file is missing; otherwise it reads
 * the keys and throws eInvalidFileType when the root name does not match. Save writes the same
 * keys plus nested publishing and synchronize sections, which Load reads only when they are
 * present. Faction, Stage and Universe are read through Type and Account.
 */
using Brisavel;
using System;
using System.Data;
using System.Windows.Forms;
using Brisavel.Pardus.Forms;
using Brisavel.MX;
using Brisavel.Pardus.Data;
using Brisavel.MX.Windows;
using IO = System.IO;
namespace Brisavel.Pardus
{
    public class cSbConfig : cSbItem
    {
        /// <summary>
        /// Rounding modes kept in PricesRound; DisplayRounds also offers 0 under the label
        /// "(none)".
        /// </summary>
        public const byte ROUND_DOWN00 = 1;
        public const byte ROUND_DOWN99 = 2;
        public const byte ROUND_UP00 = 3;
        public const byte ROUND_UP99 = 4;
        /// <summary>
        /// Values for StockSystem; Load keeps STOCKSYSTEM_NORMAL when the file has no
        /// "stock.system" key.
        /// </summary>
        public const byte STOCKSYSTEM_NORMAL = 0;
        public const byte STOCKSYSTEM_WEIGHTED = 1;
        public cAccount Account;
        public string AllianceBanner;
        public string AllianceName;
        public string CompanyBanner;
        public string CompanyName;
        public cField Field;
        public string Location;
        public string Name;
        /// <summary>
        /// Ten-entry price tables. Load copies file items into them by position, so a shorter list
        /// in the file leaves the later defaults in place.
        /// </summary>
        public byte[] PricesAlly;
        public byte[] PricesOpen;
        public byte PricesRound;
        public readonly cSbConfigPublishing Publishing;
        public byte StockSystem;
        public uint Workers;

        /// <summary>
        /// Faction and Stage are both read through this starbase type.
        /// </summary>
        public cStarbase Type;

        /// <summary>
        /// Account is taken from the manager's current account at construction time. Field stays
        /// unset until Load assigns the manager default.
        /// </summary>
        public cSbConfig(cSbManager Manager) :
            base(Manager)
        {
            Account = Manager.Accounts.Current;
            AllianceBanner = "";
            AllianceName = "[unknown]";
            CompanyBanner = "";
            CompanyName = "[unknown]";
            Location = "[unknown]";
            Type = Manager.Starbases.Default;
            PricesAlly = new byte[] { 25, 23, 20, 18, 15, 12, 10, 8, 6, 3 };
            PricesOpen = new byte[] { 23, 20, 18, 16, 14, 12, 10, 8, 5, 2 };
            // The default 4 is ROUND_UP99.
            PricesRound = 4;
            StockSystem = STOCKSYSTEM_NORMAL;
            Workers = 500;

            Publishing = new cSbConfigPublishing();
        }

        /// <summary>
        /// Refills the box with the four rounding modes plus "(none)" as 0, then selects the item
        /// whose byte equals Round. For example, Round 2 selects "Down to 99" at index 1. If no
        /// item matches, nothing is selected after the clear.
        /// </summary>
        public static void DisplayRounds(ComboBox Box, byte Round)
        {
            Box.Items.Clear();
            Box.Items.Add(new cNamedObject("Down to 00", ROUND_DOWN00));
            Box.Items.Add(new cNamedObject("Down to 99", ROUND_DOWN99));
            Box.Items.Add(new cNamedObject("Up to 00", ROUND_UP00));
            Box.Items.Add(new cNamedObject("Up to 99", ROUND_UP99));
            Box.Items.Add(new cNamedObject("(none)", (byte)0));

            for (int i = 0; i < Box.Items.Count; i++)
            {
                // The unboxing cast to byte works only because every item, including "(none)", was
                // added with a byte value; an int would throw InvalidCastException.
                if ((byte)((cNamedObject)Box.Items[i]).Object == Round) Box.SelectedIndex = i;
            }
        }

        public void Load()
        {
            // Set before the file check so that Field and Type still get the manager defaults when
            // no file exists.
            Field = Manager.Fields.Default;
            Type = Manager.Starbases.Default;

            if (!IO.File.Exists(cConfig.BasizerWorkPath + "/Config.mxf")) return;

            var FileMXF = new MX.FileIo.cNodeFile(cConfig.BasizerWorkPath + "/Config.mxf");
            FileMXF.Load();

            var Node = FileMXF.Data;

            // The root name must match the one Save writes.
            if (Node.Name != "brisavel.pardus.basizer.config") throw new eInvalidFileType(FileMXF.Name, "brisavel.pardus.basizer.config", Node.Name);

            // The account is found by name, while Type and Field are found by the numeric Id
            // values that Save writes.
            Account = Manager.Accounts[Node["account"].ToString()];
            Location = Node["location"].ToString();
            PricesRound = Node["prices.round"].ToByte();
            Workers = Node["workers"].ToUint();
            Type = Manager.Starbases[Node["type"].ToUshort()];

            AllianceBanner = Node["alliance.banner"].ToString();
            AllianceName = Node["alliance.name"].ToString();
            CompanyBanner = Node["company.banner"].ToString();
            CompanyName = Node["company.name"].ToString();
            Field = Manager.Fields[Node["field"].ToUshort()];
            Name = Node.GetString("name");

            // Optional key; when it is absent, the current StockSystem value stays.
            if (Node.Exists("stock.system")) StockSystem = Node["stock.system"].ToByte();

            // The lists are written as "item" children in array order, and here they are read back
            // by position.
            Node = FileMXF.Data["prices.ally"];
            for (int i = 0; i < Node.Count; i++) PricesAlly[i] = Node[i].ToByte();

            Node = FileMXF.Data["prices.open"];
            for (int i = 0; i < Node.Count; i++) PricesOpen[i] = Node[i].ToByte();

            // Both sections are optional on load, but Save always writes them.
            if (FileMXF.Data.Exists("publishing")) Publishing.Load(FileMXF.Data["publishing"]);
            if (FileMXF.Data.Exists("synchronize")) Manager.SbSynchronize.Load(FileMXF.Data["synchronize"]);
        }

        public void Save()
        {
            var FileMXF = new MX.FileIo.cNodeFile(cConfig.BasizerWorkPath + "/Config.mxf");
            // Soft compression and no checksum, the same settings Preferences.mxf uses.
            FileMXF.Compression = MX.FileIo.tFileCompression.Soft;
            FileMXF.Checksum = MX.FileIo.tFileChecksum.None;

            var Node = FileMXF.Data;
            Node.Name = "brisavel.pardus.basizer.config";
            Node.AddData("account", Account.Name);
            Node.AddData("name", Name);
            Node.AddData("location", Location);
            Node.AddData("prices.round", PricesRound);
            Node.AddData("workers", Workers);
            Node.AddData("type", Type.Id);
            Node.AddData("alliance.banner", AllianceBanner);
            Node.AddData("alliance.name", AllianceName);
            Node.AddData("company.banner", CompanyBanner);
            Node.AddData("company.name", CompanyName);
            Node.AddData("field", Field.Id);
            Node.AddData("stock.system", StockSystem);
            Node.AddData("name", Name);

            // Each price becomes its own "item" child, in order, so Load can restore it by index.
            MX.Data.cNode ChNode = Node.AddRoot("prices.ally");
            for (int i = 0; i < PricesAlly.Length; i++) ChNode.AddRoot("item", PricesAlly[i]);

            ChNode = Node.AddRoot("prices.open");
            for (int i = 0; i < PricesOpen.Length; i++) ChNode.AddRoot("item", PricesOpen[i]);

            Publishing.Save(FileMXF.Data.AddRoot("publishing"));
            // The synchronize data lives inside this file, which is why the manager's Save never
            // calls SbSynchronize.Save directly.
            Manager.SbSynchronize.Save(FileMXF.Data.AddRoot("synchronize"));

            FileMXF.Save();
        }

        /// <summary>
        /// Depends on Type being set; the constructor and Load both assign it.
        /// </summary>
        public cFaction Faction
        {
            get
            {
                return Type.Faction;
            }
        }

        public byte Stage
        {
            get
            {
                return Type.Stage;
            }
        }

        public cUniverse Universe
        {
            get
            {
                // Depends on Account being non-null.
                return Account.Universe;
            }
        }
    }
}
