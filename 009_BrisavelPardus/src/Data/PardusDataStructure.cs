/*
 * Holds the editor-side data model for construction costs and several equipment and map item
 * kinds, and binds it to WinForms controls. Each item kind pairs a per-item class, which reads and
 * writes its own fields on a cNode, with a cPardusItems collection that loads and saves a named
 * .mxf file under cConfig.SdkDataPath and builds items through its Add factory. Display methods
 * fill ListViews and ComboBoxes from these collections, and DisplayChange/DisplayUpdate copy edits
 * back into the model. cEquipments spans the seven equipment collections reached through the
 * shared cManager, and cField works with cFieldMapping and cFieldRepository to pick a tile image
 * from neighbour masks.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Brisavel.MX;
using Brisavel.MX.Data;
using Brisavel.MX.Windows;

namespace Brisavel.Pardus.Data
{
    /// <summary>
    /// Cost record made of a per-tick credit amount, a tick count, and resource amounts. A resource
    /// is present in mItems only while its amount is above zero.
    /// </summary>
    public class cConstruction
    {
        public uint Credits;
        public byte Ticks;
        public readonly cManager Manager;
        /// <summary>
        /// Maps cResource to a boxed ushort amount. Zero amounts are removed rather than stored, so
        /// a missing key means zero.
        /// </summary>
        private Hashtable mItems;

        public cConstruction(cManager Manager)
        {
            this.Manager = Manager;
            mItems = new Hashtable();
        }

        public void Clear()
        {
            Credits = 0;
            Ticks = 0;
            mItems.Clear();
        }

        /// <summary>
        /// Fills the editor controls from the model. The list gets one row per stored resource,
        /// with the amount in sub-item 1. The combo box is refilled through the resource collection
        /// with its default entry, and the amount box is reset to "0" for the next entry.
        /// </summary>
        public void Display(ListView List, ComboBox Resources, TextBox Amount, TextBox Credits, TextBox Ticks)
        {
            List.BeginUpdate();
            try
            {
                List.SmallImageList = Manager.Images16.Images;
                List.Items.Clear();
                IDictionaryEnumerator i = mItems.GetEnumerator();
                ListViewItem Item;
                while (i.MoveNext())
                {
                    // Tag keeps the cResource itself, so DisplayChange can match rows by reference
                    // and DisplayUpdate can rebuild mItems from the list.
                    Item = new ListViewItem(((cResource)i.Key).Name, Manager.Images16[((cResource)i.Key).Image]);
                    Item.Tag = i.Key;
                    Item.SubItems.Add(i.Value.ToString());
                    List.Items.Add(Item);
                }
            }
            finally
            {
                List.EndUpdate();
            }
            Manager.Resources.Display(Resources, Manager.Resources.Default, false);
            Amount.Text = "0";
            Credits.Text = cManager.ConvertToPrice(this.Credits);
            Ticks.Text = this.Ticks.ToString();
        }

        /// <summary>
        /// Applies the combo box selection and amount box to the list only, not to mItems;
        /// DisplayUpdate must run afterwards to commit. A positive amount updates the matching row
        /// or appends a new one. Zero or an unparsable amount removes the row.
        /// </summary>
        public static void DisplayChange(cManager Manager, ListView List, ComboBox Resources, TextBox Amount)
        {
            if (Resources.SelectedIndex < 0) return;
            ListViewItem Item;
            cResource Resource = (cResource)((cNamedObject)Resources.SelectedItem).Object;
            // The default resource entry stands for no selection and never becomes a row.
            if (Resource.Default) return;
            ushort Amount_ = 0;
            // Convert.ToUInt16 throws on empty text, non-digits or values above 65535. The empty
            // catch turns all of these into 0, which takes the removal branch.
            try
            {
                Amount_ = Convert.ToUInt16(Amount.Text);
            }
            catch { }
            if (Amount_ > 0)
            {
                for (int i = 0; i < List.Items.Count; i++)
                {
                    Item = List.Items[i];
                    if (Item.Tag == Resource)
                    {
                        Item.SubItems[1].Text = Amount_.ToString();
                        return;
                    }
                }
                Item = new ListViewItem(Resource.Name, Manager.Images16[Resource.Image]);
                Item.Tag = Resource;
                Item.SubItems.Add(Amount_.ToString());
                List.Items.Add(Item);
            }
            else
            {
                for (int i = 0; i < List.Items.Count; i++)
                {
                    Item = List.Items[i];
                    if (Item.Tag == Resource)
                        Item.Remove();
                }
            }
        }

        /// <summary>
        /// Rebuilds mItems from the list rows. It then parses the credit and tick boxes.
        /// Convert.ToByte throws for tick text that is not a number from 0 to 255, and nothing here
        /// catches it. Two rows with the same Tag would make Hashtable.Add throw.
        /// </summary>
        public void DisplayUpdate(ListView List, TextBox Credits, TextBox Ticks)
        {
            mItems.Clear();
            for (int i = 0; i < List.Items.Count; i++)
                mItems.Add(List.Items[i].Tag, Convert.ToUInt16(List.Items[i].SubItems[1].Text));
            this.Credits = (uint)cManager.ConvertFromPrice(Credits.Text);
            this.Ticks = Convert.ToByte(Ticks.Text);
        }

        /// <summary>
        /// Reads return 0 for absent resources. Writes go through Set, so writing 0 deletes the
        /// entry.
        /// </summary>
        public ushort this[cResource Resource]
        {
            get
            {
                if (mItems.ContainsKey(Resource))
                    return (ushort)mItems[Resource];
                return 0;
            }
            set
            {
                Set(Resource, value);
            }
        }

        /// <summary>
        /// Total cost over all ticks, computed on each read by GetCosts.
        /// </summary>
        public uint Costs
        {
            get
            {
                return GetCosts();
            }
        }

        public cResource[] Resources
        {
            get
            {
                return GetResources();
            }
        }

        /// <summary>
        /// Replaces the contents with the node's "credits" and "ticks" values and every child named
        /// "item". Each item's id is resolved through Manager.Resources, so resources must be
        /// loaded first. A repeated id makes Hashtable.Add throw.
        /// </summary>
        internal void Load(cNode Node)
        {
            mItems.Clear();
            Credits = Node["credits"].ToUint();
            Ticks = Node["ticks"].ToByte();
            cNode Item;
            for (int i = 0; i < Node.Count; i++)
            {
                Item = Node[i];
                if (Item.Name == "item")
                    mItems.Add(Manager.Resources[Item["id"].ToUshort()], Item["amount"].ToUshort());
            }
        }

        /// <summary>
        /// Writes scalars first and then one "item" child per resource, in Hashtable enumeration
        /// order, so item order in the file is not fixed.
        /// </summary>
        internal void Save(cNode Node)
        {
            Node.AddData("credits", Credits);
            Node.AddData("ticks", Ticks);
            IDictionaryEnumerator i = mItems.GetEnumerator();
            cNode Item;
            while (i.MoveNext())
            {
                Item = Node.AddRoot("item");
                Item.AddData("id", ((cResource)i.Key).Id);
                Item.AddData("amount", (ushort)i.Value);
            }
        }

        /// <summary>
        /// Sums the credits and every resource's buy price times its amount, all multiplied by
        /// Ticks. For example, Credits 100, Ticks 3 and one resource priced 5 with amount 10 gives
        /// 100*3 + 5*10*3 = 450.
        /// </summary>
        private uint GetCosts()
        {
            uint Dollars = Credits * Ticks;
            IDictionaryEnumerator i = mItems.GetEnumerator();
            while (i.MoveNext())
                Dollars += ((cResource)i.Key).PriceBuy * (ushort)i.Value * Ticks;
            return Dollars;
        }

        /// <summary>
        /// Copies the keys into a new array, so callers can change the result without touching
        /// mItems.
        /// </summary>
        private cResource[] GetResources()
        {
            cResource[] Output = new cResource[mItems.Count];
            IDictionaryEnumerator i;
            int Pos = 0;
            i = mItems.GetEnumerator();
            while (i.MoveNext())
                Output[Pos++] = (cResource)i.Key;
            return Output;
        }

        /// <summary>
        /// Keeps the rule that only positive amounts are stored: a positive amount inserts or
        /// overwrites, and zero removes the key if present.
        /// </summary>
        private void Set(cResource Resource, ushort Amount)
        {
            if (Amount > 0)
            {
                if (mItems.ContainsKey(Resource))
                    mItems[Resource] = Amount;
                else
                    mItems.Add(Resource, Amount);
            }
            else if (mItems.ContainsKey(Resource))
                mItems.Remove(Resource);
        }
    }

    /// <summary>
    /// Drive equipment with speed, fuel, tank and evasion values, stored under matching node keys
    /// after the base equipment fields.
    /// </summary>
    public class cDrive : cEquipment
    {
        public byte Speed;
        public short Fuel;
        public byte Tank;
        public byte Evasion;

        public cDrive(cManager Manager, ushort Id)
            : base(Manager, Id)
        { }

        /// <summary>
        /// For example, Id 12 gives "drive12".
        /// </summary>
        public override string HelpKey
        {
            get { return "drive" + Id.ToString(); }
        }

        internal override void Load(cNode Node)
        {
            base.Load(Node);
            Speed = Node["speed"].ToByte();
            Fuel = Node["fuel"].ToShort();
            Tank = Node["tank"].ToByte();
            Evasion = Node["evasion"].ToByte();
        }

        internal override void Save(cNode Node)
        {
            base.Save(Node);
            Node.AddData("speed", Speed);
            Node.AddData("fuel", Fuel);
            Node.AddData("tank", Tank);
            Node.AddData("evasion", Evasion);
        }
    }

    public class cDrives : cPardusItems
    {
        public cDrives(cManager Manager)
            : base(Manager)
        { }

        public void Display(ComboBox Box, cEquipment Equipment, cFaction Faction)
        {
            Display(Box, Equipment, Faction, false);
        }

        /// <summary>
        /// Appends to the combo box without clearing it first. With DisplayNone, the default drive
        /// goes first and is selected when Equipment has Id 0. Items follow in IdsSorted order. A
        /// non-null Faction hides items whose faction is neither that faction nor neutral. A null
        /// Faction shows every item.
        /// </summary>
        public void Display(ComboBox Box, cEquipment Equipment, cFaction Faction, bool DisplayNone)
        {
            Box.BeginUpdate();
            try
            {
                int Pos;
                if (DisplayNone)
                {
                    cEquipment Unit = Manager.Drives.Default;
                    Pos = Box.Items.Add(new cNamedObject(Unit.ToString(), Unit));
                    if (Equipment.Id == 0)
                        Box.SelectedIndex = Pos;
                }
                ushort[] List = IdsSorted;
                for (uint i = 0;
                    (long)i < List.Length;
                    i++)
                {
                    cEquipment Unit = (cEquipment)mItems[List[i]];
                    // Factions are compared by reference, so Neutral must resolve to the same
                    // instance the items were loaded with.
                    if ((Faction != null) && Unit.Faction != Faction && Unit.Faction != Manager.Factions.Neutral)
                        continue;
                    Pos = Box.Items.Add(new cNamedObject(Unit.ToString(), Unit));
                    // Selection follows reference equality, so only the very instance passed as
                    // Equipment is selected.
                    if (Unit == Equipment)
                        Box.SelectedIndex = Pos;
                }
            }
            finally
            {
                Box.EndUpdate();
            }
        }

        /// <summary>
        /// Hides the base indexer to return the drive type. Id 0 is the default entry.
        /// </summary>
        public new cDrive this[ushort Id]
        {
            get
            {
                return (cDrive)Get(Id);
            }
        }

        public new cDrive Default
        {
            get
            {
                return (cDrive)Get(0);
            }
        }

        public override void Load()
        {
            Load(cConfig.SdkDataPath + "/Drives.mxf", "brisavel.pardus.sdk.drives");
        }

        public override void Save()
        {
            Save(cConfig.SdkDataPath + "/Drives.mxf", "brisavel.pardus.sdk.drives");
        }

        /// <summary>
        /// Factory used by the base collection when it creates items during load, so every entry in
        /// this collection is a cDrive.
        /// </summary>
        protected override cPardusItem Add(ushort Id)
        {
            return new cDrive(Manager, Id);
        }
    }

    /// <summary>
    /// Facade over the seven equipment collections held by cManager. Type codes 1 to 7 select
    /// Ships, Armors, Drives, Lasers, Missiles, Shields and Specials, in that order.
    /// </summary>
    public class cEquipments
    {
        public readonly cManager Manager;

        public cEquipments(cManager Manager)
        {
            this.Manager = Manager;
        }

        /// <summary>
        /// Clears the box and puts the default ship entry at index 0, selected when Equipment.Id is
        /// 0. It then appends every collection in type-code order with the same faction filter used
        /// by the single-kind collections.
        /// </summary>
        public void Display(ComboBox Box, cEquipment Equipment, cFaction Faction)
        {
            Box.BeginUpdate();
            try
            {
                Box.Items.Clear();
                cEquipment Unit = Manager.Ships.Default;
                Box.Items.Add(new cNamedObject(Unit.Name, Unit));
                if (Equipment.Id == 0)
                    Box.SelectedIndex = 0;
                Display(Box, Equipment, Faction, Manager.Ships);
                Display(Box, Equipment, Faction, Manager.Armors);
                Display(Box, Equipment, Faction, Manager.Drives);
                Display(Box, Equipment, Faction, Manager.Lasers);
                Display(Box, Equipment, Faction, Manager.Missiles);
                Display(Box, Equipment, Faction, Manager.Shields);
                Display(Box, Equipment, Faction, Manager.Specials);
            }
            finally
            {
                Box.EndUpdate();
            }
        }

        /// <summary>
        /// Same as the overload above, but it also keeps only items whose Buildable flag equals the
        /// argument, so false lists exactly the non-buildable ones.
        /// </summary>
        public void Display(ComboBox Box, cEquipment Equipment, cFaction Faction, bool Buildable)
        {
            Box.BeginUpdate();
            try
            {
                Box.Items.Clear();
                cEquipment Unit = Manager.Ships.Default;
                Box.Items.Add(new cNamedObject(Unit.Name, Unit));
                if (Equipment.Id == 0)
                    Box.SelectedIndex = 0;
                Display(Box, Equipment, Faction, Manager.Ships, Buildable);
                Display(Box, Equipment, Faction, Manager.Armors, Buildable);
                Display(Box, Equipment, Faction, Manager.Drives, Buildable);
                Display(Box, Equipment, Faction, Manager.Lasers, Buildable);
                Display(Box, Equipment, Faction, Manager.Missiles, Buildable);
                Display(Box, Equipment, Faction, Manager.Shields, Buildable);
                Display(Box, Equipment, Faction, Manager.Specials, Buildable);
            }
            finally
            {
                Box.EndUpdate();
            }
        }

        /// <summary>
        /// Tries each collection's GetByKey in type-code order. A throw from one collection moves
        /// on to the next, so the first collection holding the key wins. When all seven throw, it
        /// raises its own exception naming the key.
        /// </summary>
        public cEquipment GetByKey(string Key)
        {
            cEquipment Output;
            try
            {
                Output = (cEquipment)Manager.Ships.GetByKey(Key);
            }
            catch
            {
                try
                {
                    Output = (cEquipment)Manager.Armors.GetByKey(Key);
                }
                catch
                {
                    try
                    {
                        Output = (cEquipment)Manager.Drives.GetByKey(Key);
                    }
                    catch
                    {
                        try
                        {
                            Output = (cEquipment)Manager.Lasers.GetByKey(Key);
                        }
                        catch
                        {
                            try
                            {
                                Output = (cEquipment)Manager.Missiles.GetByKey(Key);
                            }
                            catch
                            {
                                try
                                {
                                    Output = (cEquipment)Manager.Shields.GetByKey(Key);
                                }
                                catch
                                {
                                    try
                                    {
                                        Output = (cEquipment)Manager.Specials.GetByKey(Key);
                                    }
                                    catch
                                    {
                                        throw new Exception("Invalid key (Value='" + Key + "') !");
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return Output;
        }

        /// <summary>
        /// Returns null for any type code outside 1 to 7.
        /// </summary>
        public ushort[] GetSortedIds(byte Type)
        {
            switch (Type)
            {
                case 1:
                    return Manager.Ships.IdsSorted;
                case 2:
                    return Manager.Armors.IdsSorted;
                case 3:
                    return Manager.Drives.IdsSorted;
                case 4:
                    return Manager.Lasers.IdsSorted;
                case 5:
                    return Manager.Missiles.IdsSorted;
                case 6:
                    return Manager.Shields.IdsSorted;
                case 7:
                    return Manager.Specials.IdsSorted;
            }
            return null;
        }

        public cEquipment this[byte Type, ushort Id]
        {
            get
            {
                return Get(Type, Id);
            }
        }

        /// <summary>
        /// The equipment-wide default is the ship collection's default, the same entry the Display
        /// methods put at index 0.
        /// </summary>
        public cEquipment Default
        {
            get
            {
                return Manager.Ships.Default;
            }
        }

        /// <summary>
        /// Filters out units belonging to another non-neutral faction when a faction is given, and
        /// selects the entry that is the same instance as Equipment.
        /// </summary>
        private void Display(ComboBox Box, cEquipment Equipment, cFaction Faction, cPardusItems Items)
        {
            cEquipment Unit;
            ushort[] List = Items.IdsSorted;
            for (uint i = 0;
                (long)i < List.Length;
                i++)
            {
                Unit = (cEquipment)Items[List[i]];
                if ((Faction != null) && Unit.Faction != Faction && Unit.Faction != Manager.Factions.Neutral)
                    continue;
                int Pos = Box.Items.Add(new cNamedObject(Unit.ToString(), Unit));
                if (Unit == Equipment)
                    Box.SelectedIndex = Pos;
            }
        }

        /// <summary>
        /// Checks the Buildable filter before the faction filter. A unit must pass both to be
        /// added.
        /// </summary>
        private void Display(ComboBox Box, cEquipment Equipment, cFaction Faction, cPardusItems Items, bool Buildable)
        {
            cEquipment Unit;
            ushort[] List = Items.IdsSorted;
            for (uint i = 0;
                (long)i < List.Length;
                i++)
            {
                Unit = (cEquipment)Items[List[i]];
                if (Unit.Buildable != Buildable)
                    continue;
                if ((Faction != null) && Unit.Faction != Faction && Unit.Faction != Manager.Factions.Neutral)
                    continue;
                int Pos = Box.Items.Add(new cNamedObject(Unit.ToString(), Unit));
                if (Unit == Equipment)
                    Box.SelectedIndex = Pos;
            }
        }

        /// <summary>
        /// Returns null for any type code outside 1 to 7, like GetSortedIds.
        /// </summary>
        private cEquipment Get(byte Type, ushort Id)
        {
            switch (Type)
            {
                case 1:
                    return Manager.Ships[Id];
                case 2:
                    return Manager.Armors[Id];
                case 3:
                    return Manager.Drives[Id];
                case 4:
                    return Manager.Lasers[Id];
                case 5:
                    return Manager.Missiles[Id];
                case 6:
                    return Manager.Shields[Id];
                case 7:
                    return Manager.Specials[Id];
            }
            return null;
        }
    }

    /// <summary>
    /// Faction item with no fields of its own. Loading tags it with the search key "faction".
    /// </summary>
    public class cFaction : cPardusItem
    {
        public cFaction(cManager Manager, ushort Id)
            : base(Manager, Id)
        { }

        public override string HelpKey
        {
            get { return "faction" + Id.ToString(); }
        }

        internal override void Load(cNode Node)
        {
            base.Load(Node);
            AddSearchKey("faction");
        }
    }

    /// <summary>
    /// Faction collection with lazily cached lookups of the four named factions.
    /// </summary>
    public class cFactions : cPardusItems
    {
        /// <summary>
        /// Caches filled on first access. A null lookup result stays null, so it is looked up again
        /// on the next access.
        /// </summary>
        private cFaction mEmpire, mFederation, mNeutral, mUnion;

        public cFactions(cManager Manager)
            : base(Manager)
        { }

        public override void Load()
        {
            Load(cConfig.SdkDataPath + "/Factions.mxf", "brisavel.pardus.sdk.factions");
        }

        public override void Save()
        {
            Save(cConfig.SdkDataPath + "/Factions.mxf", "brisavel.pardus.sdk.factions");
        }

        public new cFaction this[ushort Id]
        {
            get
            {
                return (cFaction)Get(Id);
            }
        }

        public new cFaction Default
        {
            get
            {
                return (cFaction)Get(0);
            }
        }

        /// <summary>
        /// Resolves by search key "empire" on first use. Later calls return the cached instance,
        /// even if the collection is reloaded.
        /// </summary>
        public cFaction Empire
        {
            get
            {
                if (mEmpire == null)
                    mEmpire = (cFaction)GetByKey("empire");
                return mEmpire;
            }
        }

        public cFaction Federation
        {
            get
            {
                if (mFederation == null)
                    mFederation = (cFaction)GetByKey("federation");
                return mFederation;
            }
        }

        public cFaction Neutral
        {
            get
            {
                if (mNeutral == null)
                    mNeutral = (cFaction)GetByKey("neutral");
                return mNeutral;
            }
        }

        public cFaction Union
        {
            get
            {
                if (mUnion == null)
                    mUnion = (cFaction)GetByKey("union");
                return mUnion;
            }
        }

        protected override cPardusItem Add(ushort Id)
        {
            return new cFaction(Manager, Id);
        }
    }

    /// <summary>
    /// Map field type with background colour, mapping settings, movement cost, an associated
    /// resource, and its own image repository and mask mapping.
    /// </summary>
    public class cField : cPardusItem
    {
        public Color BackColor;
        public bool MappingAnimation;
        public byte MappingMask;
        /// <summary>
        /// 255 marks the field as impassable; see NonPassable.
        /// </summary>
        public byte MovementCosts;
        public cResource Resource;
        public readonly cFieldMapping Mapping;
        public readonly cFieldRepository Repository;
        /// <summary>
        /// Lazily created from BackColor. It is rebuilt only after Flush clears it.
        /// </summary>
        private Brush mBackBrush;

        /// <summary>
        /// New fields default to black, impassable, and the default resource.
        /// </summary>
        public cField(cManager Manager, ushort Id)
            : base(Manager, Id)
        {
            BackColor = Color.Black;
            MovementCosts = 255;
            Resource = Manager.Resources.Default;
            Mapping = new cFieldMapping(this);
            Repository = new cFieldRepository();
        }

        /// <summary>
        /// Drops the cached brush so the next BackBrush read picks up the current BackColor.
        /// Changing BackColor without calling Flush keeps the old brush.
        /// </summary>
        public override void Flush()
        {
            mBackBrush = null;
        }

        /// <summary>
        /// Picks an image name through Mapping, either by the neighbour masks or by an explicit
        /// repository name, and resolves it against the 64-pixel image set.
        /// </summary>
        public Image GetImage64(byte[] Masks, string Name)
        {
            return Manager.Images64.GetByName(Mapping.GetImage(Masks, Name));
        }

        public Brush BackBrush
        {
            get
            {
                if (mBackBrush == null)
                    mBackBrush = new SolidBrush(BackColor);
                return mBackBrush;
            }
        }

        public override string HelpKey
        {
            get { return "field" + Id.ToString(); }
        }

        /// <summary>
        /// Setting true forces 255. Setting false resets 255 to 0 but keeps any other cost; for
        /// example, 7 stays 7 while 255 becomes 0.
        /// </summary>
        public bool NonPassable
        {
            get
            {
                return (MovementCosts == 255);
            }
            set
            {
                if (value)
                    MovementCosts = 255;
                else if (MovementCosts == 255)
                    MovementCosts = 0;
            }
        }

        /// <summary>
        /// Repository must load before Mapping because Mapping.Load skips its data when the
        /// repository has fewer than two entries. The resource also resolves through
        /// Manager.Resources, so resources must already be loaded.
        /// </summary>
        internal override void Load(cNode Node)
        {
            base.Load(Node);
            BackColor = Node["back.color"].ToColor();
            MappingAnimation = Node["mapping.animation"].ToBool();
            MappingMask = Node["mapping.mask"].ToByte();
            MovementCosts = Node["movement.costs"].ToByte();
            Resource = Manager.Resources[Node["resource"].ToUshort()];
            Repository.Load(Node["repository"]);
            Mapping.Load(Node["mapping"]);
            AddSearchKey("field");
            // The resource name, lowercased, is registered as an extra search key.
            // Fields.DenseEnergy and Fields.Ematter look fields up by keys of this kind.
            AddSearchKey(Resource.Name.ToLower());
        }

        internal override void Save(cNode Node)
        {
            base.Save(Node);
            Node.AddData("back.color", BackColor);
            Node.AddData("mapping.animation", MappingAnimation);
            Node.AddData("mapping.mask", MappingMask);
            Node.AddData("movement.costs", MovementCosts);
            Node.AddData("resource", Resource.Id);
            Repository.Save(Node.AddRoot("repository"));
            Mapping.Save(Node.AddRoot("mapping"));
        }
    }

    /// <summary>
    /// Maps an encoded set of eight neighbour masks to a repository entry name, so a field can
    /// choose its image from its surroundings.
    /// </summary>
    public class cFieldMapping
    {
        public readonly cField Field;
        private Hashtable mItems;
        /// <summary>
        /// Shared by all mappings and used to pick one image at random from a repository entry.
        /// </summary>
        private static Random mRandom;

        static cFieldMapping()
        {
            mRandom = new Random();
        }

        public cFieldMapping(cField Field)
        {
            this.Field = Field;
            mItems = new Hashtable();
        }

        /// <summary>
        /// Adding a mask combination that already exists replaces its name instead of throwing.
        /// </summary>
        public void Add(byte[] Masks, string RepositoryName)
        {
            uint Value = EncodeId(Masks);
            if (mItems.ContainsKey(Value)) mItems.Remove(Value);
            mItems.Add(Value, RepositoryName);
        }

        /// <summary>
        /// Returns a random image from the selected entry. If no entry is found, it falls back to
        /// the default field's image.
        /// </summary>
        public string GetImage(byte[] Masks, string Name)
        {
            string[] Output = GetImages(Masks, Name);
            if (Output == null)
                return Field.Manager.Fields.Default.Image;
            return Output[mRandom.Next(Output.Length)];
        }

        /// <summary>
        /// With an empty Name the choice depends on the repository size: none gives null, one entry
        /// is used for any masks, and two or more use the mask mapping. A mapping whose name is no
        /// longer in the repository is removed and null is returned. A non-empty Name looks the
        /// entry up directly.
        /// </summary>
        public string[] GetImages(byte[] Masks, string Name)
        {
            string[] Output;
            if (Name == "")
            switch (Field.Repository.Count)
            {
                case 0:
                    return null;
                case 1:
                    return Field.Repository[0];
                default:
                    uint Value = EncodeId(Masks);
                    Name = (string)mItems[Value];
                    if (Name == null)
                        return null;
                    // The SortedList indexer returns null for a missing key rather than throwing,
                    // which is what allows the stale-entry cleanup below.
                    Output = Field.Repository[Name];
                    if (Output == null)
                        mItems.Remove(Value);
                    break;
            }
            else
            Output = Field.Repository[Name];
            return Output;
        }

        /// <summary>
        /// Clears the mapping and reads it only when the repository holds at least two entries,
        /// because with fewer GetImages never consults it. A repeated mask value makes
        /// Hashtable.Add throw.
        /// </summary>
        internal void Load(cNode Node)
        {
            mItems.Clear();
            if (Field.Repository.Count < 2)
                return;
            cNode Item;
            string Name;
            uint Value;
            for (int i = 0; i < Node.Count; i++)
            {
                Item = Node[i];
                Value = Item["mask"].ToUint();
                Name = Item["name"].ToString();
                mItems.Add(Value, Name);
            }
        }

        /// <summary>
        /// Writes nothing for repositories with fewer than two entries, which matches Load.
        /// </summary>
        internal void Save(cNode Node)
        {
            if (Field.Repository.Count < 2)
                return;
            IDictionaryEnumerator i = mItems.GetEnumerator();
            cNode Item;
            while (i.MoveNext())
            {
                Item = Node.AddRoot("item");
                Item.AddData("mask", (uint)i.Key);
                Item.AddData("name", i.Value);
            }
        }

        /// <summary>
        /// Packs eight masks into one key, four bits per neighbour: Masks[i] is shifted left by 4*i
        /// and added. For example, {1,0,2,0,0,0,0,0} gives 1 + (2 &lt;&lt; 8) = 513. Masks needs at
        /// least eight elements, and slots stay distinct only while each mask is below 16.
        /// </summary>
        private static uint EncodeId(byte[] Masks)
        {
            uint Output = Masks[0];
            int Shift = 4;
            for (int i = 1; i < 8; i++)
            {
                Output += (uint)Masks[i] << Shift;
                Shift += 4;
            }
            return Output;
        }
    }

    /// <summary>
    /// Named lists of image names kept in a SortedList, so integer indexes follow the sorted order
    /// of names rather than insertion order.
    /// </summary>
    public class cFieldRepository
    {
        private SortedList mItems;
        public cFieldRepository()
        {
            mItems = new SortedList();
        }

        /// <summary>
        /// Starts an entry with no images. SortedList.Add throws if the name already exists.
        /// </summary>
        public void Add(string Name)
        {
            mItems.Add(Name, new string[0]);
        }

        public void Clear()
        {
            mItems.Clear();
        }

        public string GetName(int Index)
        {
            return (string)mItems.GetKey(Index);
        }

        public void Remove(string Name)
        {
            mItems.Remove(Name);
        }

        /// <summary>
        /// The getter returns null for an unknown name. The setter adds the name or replaces its
        /// image list.
        /// </summary>
        public string[] this[string Name]
        {
            get
            {
                return (string[])mItems[Name];
            }
            set
            {
                mItems[Name] = value;
            }
        }

        public string[] this[int Index]
        {
            get
            {
                return (string[])mItems.GetByIndex(Index);
            }
        }

        public int Count
        {
            get
            {
                return mItems.Count;
            }
        }

        /// <summary>
        /// Replaces all entries with the node's children. Each child has a "name" and an "images"
        /// node whose children each give one image name.
        /// </summary>
        internal void Load(cNode Node)
        {
            mItems.Clear();
            cNode Item, Images;
            string Name;
            int j;
            string[] _Images;
            for (int i = 0; i < Node.Count; i++)
            {
                Item = Node[i];
                Name = Item["name"].ToString();
                Images = Item["images"];
                j = Images.Count;
                _Images = new string[j];
                for (int ii = 0; ii < j; ii++)
                    _Images[ii] = Images[ii].ToString();
                mItems.Add(Name, _Images);
            }
        }

        /// <summary>
        /// Writes entries in sorted-name order, each as an "item" holding its name and an "images"
        /// child with one "item" per image.
        /// </summary>
        internal void Save(cNode Node)
        {
            cNode Item, Images;
            for (int i = 0; i < mItems.Count; i++)
            {
                string Name = (string)mItems.GetKey(i);
                Item = Node.AddRoot("item");
                Item.AddData("name", Name);
                string[] _Images = (string[])mItems.GetByIndex(i);
                Images = Item.AddRoot("images");
                for (int j = 0; j < _Images.Length; j++)
                    Images.AddRoot("item", _Images[j]);
            }
        }
    }

    /// <summary>
    /// Field collection with lazily cached lookups of two special fields by search key.
    /// </summary>
    public class cFields : cPardusItems
    {
        private cField mDenseEnergy, mEmatter;

        public cFields(cManager Manager)
            : base(Manager)
        { }

        public override void Load()
        {
            Load(cConfig.SdkDataPath + "/Fields.mxf", "brisavel.pardus.sdk.fields");
        }

        public override void Save()
        {
            Save(cConfig.SdkDataPath + "/Fields.mxf", "brisavel.pardus.sdk.fields");
        }

        public new cField this[ushort Id]
        {
            get
            {
                return (cField)Get(Id);
            }
        }

        public new cField Default
        {
            get
            {
                return (cField)Get(0);
            }
        }

        /// <summary>
        /// Looks up "dense energy" once and caches it. A missing result is not cached and is looked
        /// up again next time.
        /// </summary>
        public cField DenseEnergy
        {
            get
            {
                if (mDenseEnergy == null)
                    mDenseEnergy = (cField)Manager.Fields.GetByKey("dense energy");
                return mDenseEnergy;
            }
        }

        public cField Ematter
        {
            get
            {
                if (mEmatter == null)
                    mEmatter = (cField)Manager.Fields.GetByKey("exotic matter");
                return mEmatter;
            }
        }

        protected override cPardusItem Add(ushort Id)
        {
            return new cField(Manager, Id);
        }
    }

    /// <summary>
    /// Laser equipment with category, damage and fire rate. Category holds one of the CATEGORY_
    /// constants.
    /// </summary>
    public class cLaser : cEquipment
    {
        public const byte CATEGORY_NONE = 0;
        public const byte CATEGORY_CONVENTIONAL = 1;
        public const byte CATEGORY_ORGANIC = 2;
        public const byte CATEGORY_EM = 3;
        public const byte CATEGORY_PARDUS = 4;

        public byte Category;
        public short Damage;
        public byte Firerate;

        public cLaser(cManager Manager, ushort Id)
            : base(Manager, Id)
        { }

        /// <summary>
        /// Rebuilds the box with the four categories followed by "(none)". The entry whose stored
        /// byte equals Category is selected; no match leaves the selection unchanged.
        /// </summary>
        public static void DisplayCategories(ComboBox Box, byte Category)
        {
            Box.BeginUpdate();
            try
            {
                Box.Items.Clear();
                Box.Items.Add(new cNamedObject("Conventional", CATEGORY_CONVENTIONAL));
                Box.Items.Add(new cNamedObject("Organic", CATEGORY_ORGANIC));
                Box.Items.Add(new cNamedObject("Electro-Magnetic", CATEGORY_EM));
                Box.Items.Add(new cNamedObject("Pardus", CATEGORY_PARDUS));
                Box.Items.Add(new cNamedObject("(none)", CATEGORY_NONE));
                for (int i = 0; i < Box.Items.Count; i++)
                    if ((byte)((cNamedObject)Box.Items[i]).Object == Category)
                        Box.SelectedIndex = i;
            }
            finally
            {
                Box.EndUpdate();
            }
        }

        /// <summary>
        /// Only category 3 changes the value, using integer arithmetic: 100 points give 91, and 55
        /// gives 5005/100 = 50. Every other category, including unknown ones, returns Points
        /// unchanged.
        /// </summary>
        public static int GetDamage(int Points, byte Category)
        {
            switch (Category)
            {
                case 3:
                    return Points * 91 / 100;
                case 2:
                    return Points;
                case 4:
                    return Points;
            }
            return Points;
        }

        public string CategoryName
        {
            get
            {
                return GetCategoryName();
            }
        }

        public override string HelpKey
        {
            get { return "laser" + Id.ToString(); }
        }

        /// <summary>
        /// After the fields are read, the lowercased category name is registered as a search key,
        /// so it depends on Category already being set.
        /// </summary>
        internal override void Load(cNode Node)
        {
            base.Load(Node);
            Category = Node["category"].ToByte();
            Damage = Node["damage"].ToShort();
            Firerate = Node["firerate"].ToByte();
            AddSearchKey(GetCategoryName().ToLower());
        }

        internal override void Save(cNode Node)
        {
            base.Save(Node);
            Node.AddData("category", Category);
            Node.AddData("damage", Damage);
            Node.AddData("firerate", Firerate);
        }

        /// <summary>
        /// Any value outside 1 to 4 reads as "(none)", the same label used for CATEGORY_NONE.
        /// </summary>
        private string GetCategoryName()
        {
            switch (Category)
            {
                case 1:
                    return "Conventional";
                case 2:
                    return "Organic";
                case 3:
                    return "Electro-Magnetic";
                case 4:
                    return "Pardus";
            }
            return "(none)";
        }
    }

    public class cLasers : cPardusItems
    {
        public cLasers(cManager Manager)
            : base(Manager)
        { }

        public void Display(ComboBox Box, cEquipment Equipment, cFaction Faction)
        {
            Display(Box, Equipment, Faction, false);
        }

        /// <summary>
        /// Appends without clearing. With DisplayNone, the default laser comes first and is
        /// selected for Id 0. Faction filtering and selection work the same way as in
        /// cDrives.Display.
        /// </summary>
        public void Display(ComboBox Box, cEquipment Equipment, cFaction Faction, bool DisplayNone)
        {
            Box.BeginUpdate();
            try
            {
                int Pos;
                if (DisplayNone)
                {
                    cEquipment Unit = Manager.Lasers.Default;
                    Pos = Box.Items.Add(new cNamedObject(Unit.ToString(), Unit));
                    if (Equipment.Id == 0)
                        Box.SelectedIndex = Pos;
                }
                ushort[] List = IdsSorted;
                for (uint i = 0;
                    (long)i < List.Length;
                    i++)
                {
                    cEquipment Unit = (cEquipment)mItems[List[i]];
                    if ((Faction != null) && Unit.Faction != Faction && Unit.Faction != Manager.Factions.Neutral)
                        continue;
                    Pos = Box.Items.Add(new cNamedObject(Unit.ToString(), Unit));
                    if (Unit == Equipment)
                        Box.SelectedIndex = Pos;
                }
            }
            finally
            {
                Box.EndUpdate();
            }
        }

        public new cLaser this[ushort Id]
        {
            get
            {
                return (cLaser)Get(Id);
            }
        }

        public new cLaser Default
        {
            get
            {
                return (cLaser)Get(0);
            }
        }

        public override void Load()
        {
            Load(cConfig.SdkDataPath + "/Lasers.mxf", "brisavel.pardus.sdk.lasers");
        }

        public override void Save()
        {
            Save(cConfig.SdkDataPath + "/Lasers.mxf", "brisavel.pardus.sdk.lasers");
        }

        /// <summary>
        /// Factory for the base collection, so every loaded entry here is a cLaser.
        /// </summary>
        protected override cPardusItem Add(ushort Id)
        {
            return new cLaser(Manager, Id);
        }
    }

    /// <summary>
    /// Missile equipment with ART, damage and intelligence, stored under matching lowercase node
    /// keys after the base fields.
    /// </summary>
    public class cMissile : cEquipment
    {
        public byte ART;
        public short Damage;
        public byte Intelligence;

        public cMissile(cManager Manager, ushort Id)
            : base(Manager, Id)
        { }

        public override string HelpKey
        {
            get { return "missile" + Id.ToString(); }
        }

        internal override void Load(cNode Node)
        {
            base.Load(Node);
            ART = Node["art"].ToByte();
            Damage = Node["damage"].ToShort();
            Intelligence = Node["intelligence"].ToByte();
        }

        internal override void Save(cNode Node)
        {
            base.Save(Node);
            Node.AddData("art", ART);
            Node.AddData("damage", Damage);
            Node.AddData("intelligence", Intelligence);
        }
    }

    public class cMissiles : cPardusItems
    {
        public cMissiles(cManager Manager)
            : base(Manager)
        { }

        public void Display(ComboBox Box, cEquipment Equipment, cFaction Faction)
        {
            Display(Box, Equipment, Faction, false);
        }

        /// <summary>
        /// Appends without clearing. With DisplayNone, the default missile comes first and is
        /// selected for Id 0. Other items are listed in sorted id order, filtered by faction as in
        /// the other equipment lists.
        /// </summary>
        public void Display(ComboBox Box, cEquipment Equipment, cFaction Faction, bool DisplayNone)
        {
            Box.BeginUpdate();
            try
            {
                int Pos;
                if (DisplayNone)
                {
                    cEquipment Unit = Manager.Missiles.Default;
                    Pos = Box.Items.Add(new cNamedObject(Unit.ToString(), Unit));
                    if (Equipment.Id == 0)
                        Box.SelectedIndex = Pos;
                }
                ushort[] List = IdsSorted;
                for (uint i = 0;
                    (long)i < List.Length;
                    i++)
                {
                    cEquipment Unit = (cEquipment)mItems[List[i]];
                    if ((Faction != null) && Unit.Faction != Faction && Unit.Faction != Manager.Factions.Neutral)
                        continue;
                    Pos = Box.Items.Add(new cNamedObject(Unit.ToString(), Unit));
                    if (Unit == Equipment)
                        Box.SelectedIndex = Pos;
                }
            }
            finally
            {
                Box.EndUpdate();
            }
        }

        public new cMissile this[ushort Id]
        {
            get
            {
                return (cMissile)Get(Id);
            }
        }

        public new cMissile Default
        {
            get
            {
                return (cMissile)Get(0);
            }
        }

        public override void Load()
        {
            Load(cConfig.SdkDataPath + "/Missiles.mxf", "brisavel.pardus.sdk.missiles");
        }

        public override void Save()
        {
            Save(cConfig.SdkDataPath + "/Missiles.mxf", "brisavel.pardus.sdk.missiles");
        }

        /// <summary>
        /// Factory for the base collection, so every loaded entry here is a cMissile.
        /// </summary>
        protected override cPardusItem Add(ushort Id)
        {
            return new cMissile(Manager, Id);
        }
    }
}
