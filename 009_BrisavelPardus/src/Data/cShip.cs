/*
 * Ship equipment with armor, capacity, class, hull, pod counts and size, plus a size category
 * stored in the inherited Mass field. The constructor sets Faction and RequiredRank to the manager
 * defaults. Load reads the ship fields after the base, then adds the lower-case category name as a
 * search key; Save writes the same keys back. A static helper fills a combo box with the
 * categories.
 */
namespace Brisavel.Pardus.Data
{
    using System;
    using System.Windows.Forms;

    using Brisavel;
    using Brisavel.MX;
    using Brisavel.MX.Data;
    
    
    public class cShip : cEquipment
    {
    /// <summary>
    /// Size category codes, kept in Mass; any other value is shown as "(none)".
    /// </summary>
    public const byte CATEGORY_NONE = 0x0;
    public const byte CATEGORY_SMALL = 0x1;
    public const byte CATEGORY_MEDIUM = 0x2;
    public const byte CATEGORY_LARGE = 0x3;

    public ushort Armor;
    public ushort Capacity;
    public byte Class;
    public ushort Hull;
    public byte PodsLaser;
    public byte PodsMissile;
    public short Size;
    
    public cShip(cManager Manager, ushort Id) : base(Manager, Id)
        {
        Faction = Manager.Factions.Default;
        RequiredRank = Manager.Ranks.Default;
        }
    
	/// <summary>
	/// Lists small, medium, large and none in that order and selects the entry whose code equals
	/// Category; redraw resumes in finally.
	/// </summary>
	public static void DisplayCategories(ComboBox Box, byte Category)
		{
			
			Box.BeginUpdate();
			try
			{
				Box.Items.Clear();
				Box.Items.Add(new cNamedObject("Small",CATEGORY_SMALL));
				Box.Items.Add(new cNamedObject("Medium",CATEGORY_MEDIUM));
				Box.Items.Add(new cNamedObject("Large",CATEGORY_LARGE));
				Box.Items.Add(new cNamedObject("(none)",CATEGORY_NONE));
				for (int Item=0; Item<Box.Items.Count; Item++)
				if ((byte)((cNamedObject)Box.Items[Item]).Object == Category) Box.SelectedIndex=Item;
			}
			finally
			{
				Box.EndUpdate();
			}
		}

    /// <summary>
    /// Category has no storage of its own: reads and writes go to Mass, so setting either one
    /// changes both.
    /// </summary>
    public byte Category
    {
        set
        {
            Mass = value;
        }
        get
        {
            return Mass;
        }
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
        get
        {
            string Result = "ship" + Id.ToString();
            return Result;
        }
    }

    internal override void Load(cNode Node)
    {
        base.Load(Node);
        Armor = Node["armor"].ToUshort();
        Capacity = Node["capacity"].ToUshort();
        Class = Node["class"].ToByte();
        Hull = Node["hull"].ToUshort();
        PodsLaser = Node["pods.laser"].ToByte();
        PodsMissile = Node["pods.missile"].ToByte();
        Size = Node["size"].ToShort();
        // Category is not saved here; it comes from Mass, which the base Load has already read.
        AddSearchKey(GetCategoryName().ToLower());
    }

        internal override void Save(cNode Node)
		{
            base.Save(Node);
            Node.AddData("armor", Armor);
            Node.AddData("capacity", Capacity);
            Node.AddData("class", Class);
            Node.AddData("hull", Hull);
            Node.AddData("pods.laser", PodsLaser);
            Node.AddData("pods.missile", PodsMissile);
            Node.AddData("size", Size);
		}

        /// <summary>
        /// Switches on Mass directly, the same value that Category returns.
        /// </summary>
        string GetCategoryName()
        {
            switch (Mass)
            {
                case CATEGORY_SMALL:

                    return "Small";
                case CATEGORY_MEDIUM:

                    return "Medium";
                case CATEGORY_LARGE:

                    return "Large";
                default:

                    return "(none)";
            }
        }
    }
}
