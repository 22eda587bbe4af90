/*
 * Holds one account's ship setup as references into the manager's catalogs (armor, drive, race,
 * ship, lasers and so on). It shows the setup as one row of a list view and round-trips it through
 * a cNode tree. Save stores each item's Id, and Load turns the Ids back into catalog entries
 * through the manager's indexers. The constructor fills catalog defaults so a new account has no
 * null references before Load or any edit.
 */
#region

using System.Windows.Forms;
using Brisavel.MX.Data;
using Brisavel.MX.Security;
using Brisavel.Pardus.Data;

#endregion

namespace Brisavel.Pardus
{
    public class cAccount
    {
        public cFaction Faction;
        public cArmor Armor;
        public bool Default;
        public cDrive Drive;
        public cLaser[] Lasers;
        public cMissile[] Missiles;
        public cRace Race;
        public cShield Shield;
        public cShip Ship;
        public string ShipName;
        public cSpecial[] Specials;
        public cUniverse Universe;
        public cArpid ArpidDownload;
        public cArpid ArpidUpload;
        /// <summary>
        /// The shared source of every catalog, the 16-pixel images and the account list used by the
        /// Name setter.
        /// </summary>
        public readonly cManager Manager;
        private string mName;


        /// <summary>
        /// The arrays start empty rather than null, because Save loops over their Length.
        /// </summary>
        public cAccount(cManager Manager)
        {
            this.Manager = Manager;
            Armor = Manager.Armors.Default;
            Drive = Manager.Drives.Default;
            Faction = Manager.Factions.Default;
            Lasers = new cLaser[0];
            Missiles = new cMissile[0];
            Race = Manager.Races.Default;
            Shield = Manager.Shields.Default;
            Ship = Manager.Ships.Default;
            ShipName = "";
            Specials = new cSpecial[0];
            Universe = Manager.Universes.Default;
            // These stay empty cArpid objects unless Load finds an "arpid" node.
            ArpidDownload = new cArpid();
            ArpidUpload = new cArpid();
            mName = "";
        }

        /// <summary>
        /// Item must already belong to a ListView, since its SmallImageList is set here so that
        /// ImageIndex resolves against the manager's images.
        /// </summary>
        public void Display(ListViewItem Item)
        {
            Item.ListView.SmallImageList = Manager.Images16.Images;

            // Clearing first means repeated calls rewrite the row's race, faction and default
            // columns instead of adding them again.
            Item.SubItems.Clear();
            Item.Text = Name;
            Item.Tag = this;
            Item.SubItems.Add(Race.Name);
            Item.SubItems.Add(Faction.Name);
            Item.SubItems.Add(Default ? "yes" : "no");
            // The universe's Image key is mapped to an index in Manager.Images16.
            Item.ImageIndex = Manager.Images16[Universe.Image];
        }

        public override string ToString()
        {
            return mName;
        }

        public string Name
        {
            get { return mName; }
            // The old and new names go to Manager.Accounts.ChangeName, and whatever it returns is
            // stored, so the stored name can differ from the value assigned.
            set
            {
                mName = Manager.Accounts.ChangeName(mName, value);
            }
        }

        internal void Load(cNode Node)
        {
            // Writing mName directly skips the ChangeName step the Name setter uses.
            mName = Node["name"].ToString();
            Armor = Manager.Armors[Node["armor"].ToUshort()];
            // "default" is optional; when it is absent the current value is kept, which is false
            // for a new account.
            if (Node.Exists("default"))
                Default = Node["default"].ToBool();
            Drive = Manager.Drives[Node["drive"].ToUshort()];
            Faction = Manager.Factions[Node["faction"].ToUshort()];
            Race = Manager.Races[Node["race"].ToUshort()];
            Shield = Manager.Shields[Node["shield"].ToUshort()];
            Ship = Manager.Ships[Node["ship"].ToUshort()];
            ShipName = Node["shipname"].ToString();
            Universe = Manager.Universes[Node["universe"].ToUshort()];
            // List children are read by position, and each array is sized to the child count.
            cNode _tmp = Node["lasers"];
            Lasers = new cLaser[_tmp.Count];
            for (int I = 0; I < Lasers.Length; I++)
                Lasers[I] = Manager.Lasers[_tmp[I].ToUshort()];
            _tmp = Node["missiles"];
            Missiles = new cMissile[_tmp.Count];
            for (int I = 0; I < Missiles.Length; I++)
                Missiles[I] = Manager.Missiles[_tmp[I].ToUshort()];
            _tmp = Node["specials"];
            Specials = new cSpecial[_tmp.Count];
            for (int I = 0; I < Specials.Length; I++)
                Specials[I] = Manager.Specials[_tmp[I].ToUshort()];
            if (Node.Exists("arpid"))
            {
                _tmp = Node["arpid"];
                ArpidDownload = new cArpid(_tmp["download"].ToString());
                ArpidUpload = new cArpid(_tmp["upload"].ToString());
            }
        }
        /// <summary>
        /// "default" and "arpid" are always written, so a saved node loads both. For example,
        /// lasers with Ids 3 and 7 become two "item" children of "lasers", which Load reads back by
        /// index into a two-element array.
        /// </summary>
        internal void Save(cNode Node)
        {
            Node.AddData("armor", Armor.Id);
            Node.AddData("default", Default);
            Node.AddData("drive", Drive.Id);
            Node.AddData("faction", Faction.Id);
            Node.AddData("name", mName);
            Node.AddData("race", Race.Id);
            Node.AddData("shield", Shield.Id);
            Node.AddData("ship", Ship.Id);
            Node.AddData("shipname", ShipName);
            Node.AddData("universe", Universe.Id);
            cNode _tmp = Node.AddRoot("lasers");
            for (int I = 0; I < Lasers.Length; I++)
                _tmp.AddData("item", Lasers[I].Id);
            _tmp = Node.AddRoot("missiles");
            for (int I = 0; I < Missiles.Length; I++)
                _tmp.AddData("item", Missiles[I].Id);
            _tmp = Node.AddRoot("specials");
            for (int I = 0; I < Specials.Length; I++)
                _tmp.AddData("item", Specials[I].Id);
            _tmp = Node.AddRoot("arpid");
            _tmp.AddData("download", ArpidDownload.ToString());
            _tmp.AddData("upload", ArpidUpload.ToString());
        }
    }
}
