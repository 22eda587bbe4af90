/*
 * Holds one monster's combat stats, equipment, rewards and three ribbon images, and moves them to
 * and from a cNode tree. The constructor gives every reference member a value: the manager's
 * default armor and field, and empty arrays. A monster that has not been loaded therefore has no
 * null members. Load reads the plain values first, then the award and skill subnodes, then
 * resolves laser, missile and optional loot ids through the manager's collections, and builds
 * search keys last from what it has read. Save writes the same key names back, so a saved node
 * loads again.
 */
namespace Brisavel.Pardus.Data
{
    using System;
    using System.Windows.Forms;

    using Brisavel;
    using Brisavel.MX;
    using Brisavel.MX.Data;

    
    public class cMonster : cPardusItem
    {
    /// <summary>
    /// Category codes stored in Category; GetCategoryName shows any value outside 1 to 5 as
    /// "(none)", the same as 0.
    /// </summary>
    public const byte CATEGORY_NONE = 0x0;
    public const byte CATEGORY_HYBRID = 0x1;
    public const byte CATEGORY_CONVENTIONAL = 0x2;
    public const byte CATEGORY_EM = 0x3;
    public const byte CATEGORY_ORGANIC = 0x4;
    public const byte CATEGORY_PARDUS = 0x5;
        public bool Aggressive;
    public cArmor Armor;
    public ushort ArmorPoints;
    public byte AwardRep;
    public ushort AwardXp;
    public byte SkillEn;
    public byte SkillHa;
    public byte SkillMa;
    public byte SkillTa;
    public byte SkillWe;
    public bool Blocking;
    public byte Category;
        public bool Cloaking;
    public cField CloakingField;
    public ushort Hull;
    /// <summary>
    /// Lasers, Missiles and Loot hold references resolved from ids during Load; Save writes back
    /// only their non-default entries.
    /// </summary>
    public cLaser[] Lasers;
    public cResource[] Loot;
    public cMissile[] Missiles;
        public bool Moving;
    public bool PardusCore;
    /// <summary>
    /// Free text; Respawning tests RespawnTime for emptiness and Holding tests RetreatHold against
    /// "none".
    /// </summary>
    public string RespawnTime;
    public string RetreatHold;
    public ushort Shield;
    /// <summary>
    /// Exactly three ribbons, created in the constructor and filled by position in Load; the array
    /// itself is never replaced.
    /// </summary>
    public readonly cMonsterRibbon[] Ribbons;

    public cMonster(cManager Manager, ushort Id) : base(Manager, Id)
        {
        // Manager defaults keep Armor and CloakingField non-null, so Save can read their Id before
        // any Load.
        Armor = Manager.Armors.Default;
        CloakingField = Manager.Fields.Default;
        Lasers = new cLaser[0];
        Loot = new cResource[0];
        Missiles = new cMissile[0];
        RespawnTime = "";
        RetreatHold = "";
        Ribbons = new cMonsterRibbon[3];
        for (int a = 0; a < 3; a++)
        {
            Ribbons[a] = new cMonsterRibbon();
        }
        }
    	/// <summary>
    	/// Fills Box with the six categories in display order, which is not numeric order, then
    	/// selects the entry whose code equals Category.
    	/// </summary>
    	public static void DisplayCategories(ComboBox Box, byte Category)
		{
			// Redraw is suspended while the list is rebuilt; the finally block resumes it even if
			// an Add throws.
			Box.BeginUpdate();
			try
			{
				Box.Items.Clear();
				Box.Items.Add(new cNamedObject("Conventional",CATEGORY_CONVENTIONAL));
				Box.Items.Add(new cNamedObject("Electro-Magnetic",CATEGORY_EM));
				Box.Items.Add(new cNamedObject("Organic",CATEGORY_ORGANIC));
				Box.Items.Add(new cNamedObject("Pardus",CATEGORY_PARDUS));
				Box.Items.Add(new cNamedObject("Hybrid",CATEGORY_HYBRID));
				Box.Items.Add(new cNamedObject("(none)",CATEGORY_NONE));
				for (int Item=0; Item<Box.Items.Count; Item++)
				if ((byte)((cNamedObject)Box.Items[Item]).Object == Category) Box.SelectedIndex=Item;
			}
			finally
			{
				Box.EndUpdate();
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
            string Result = "monster" + Id.ToString();
            return Result;
        }
    }

    public bool Holding
    {
        get
        {
            // Compares without regard to case, so "None" gives false, while an empty string gives
            // true because it differs from "none".
            bool Result = RetreatHold.ToLower()!="none";
            return Result;
        }
    }

    public bool Respawning
    {
        get
        {
            bool Result = RespawnTime!="";
            return Result;
        }
    }

    internal override void Load(cNode Node)
    {
        // Base fields are read first, before this type's own keys.
        base.Load(Node);
        Aggressive = Node["aggressive"].ToBool();
        Armor = Manager.Armors[Node["armor"].ToUshort()];
        ArmorPoints = Node["armor.points"].ToUshort();
        Blocking = Node["blocking"].ToBool();
        Category = Node["category"].ToByte();
        Cloaking = Node["cloaking"].ToBool();
        CloakingField = Manager.Fields[Node["cloaking.field"].ToUshort()];
        Hull = Node["hull"].ToUshort();
        Moving = Node["moving"].ToBool();
        PardusCore = Node["pardus.core"].ToBool();
        RespawnTime = Node["respawn.time"].ToString();
        RetreatHold = Node["retreat.hold"].ToString();
        Shield = Node["shield"].ToUshort();
        var RibbonsNode = Node["ribbons"];
        int Index = 0;
        // Reads exactly three ribbon entries by position, so the ribbons node must hold at least
        // three children.
        for (; Index < 3; Index++)
        {
            Ribbons[Index].Load(RibbonsNode[Index]);
        }
        var AwardNode = Node["award"];
        AwardRep = AwardNode["rep"].ToByte();
        AwardXp = AwardNode["xp"].ToUshort();
        var SkillNode = Node["skill"];
        SkillEn = SkillNode["en"].ToByte();
        SkillHa = SkillNode["ha"].ToByte();
        SkillMa = SkillNode["ma"].ToByte();
        SkillTa = SkillNode["ta"].ToByte();
        SkillWe = SkillNode["we"].ToByte();
        var LasersNode = Node["lasers"];
        // Each array is sized to the node's child count and each child is an id looked up in the
        // manager; an empty list node gives an empty array.
        Lasers = new cLaser[LasersNode.Count];
        Index = 0;
        for (; Index < Lasers.Length; Index++)
        {
            Lasers[Index] = Manager.Lasers[LasersNode[Index].ToUshort()];
        }
        var MissilesNode = Node["missiles"];
        Missiles = new cMissile[MissilesNode.Count];
        Index = 0;
        for (; Index < Missiles.Length; Index++)
        {
            Missiles[Index] = Manager.Missiles[MissilesNode[Index].ToUshort()];
        }

        // Loot is optional; when the node is absent Loot keeps its earlier value, which for a
        // fresh monster is the empty array from the constructor.
        if (Node.Exists("loot"))
        {
            var LootNode = Node["loot"];
            Loot = new cResource[LootNode.Count];
            Index = 0;
            for (; Index < Loot.Length; Index++)
            {
                Loot[Index] = Manager.Resources[LootNode[Index].ToUshort()];
            }
        }
        // Keys are added only after every field is read, since they depend on Category, the flags
        // and the resolved equipment names.
        AddSearchKey("monster");
        AddSearchKey("critter");
        AddSearchKey("npc");
        AddSearchKey(GetCategoryName().ToLower());
        if (Aggressive) AddSearchKey("agressive");
        if (Blocking) AddSearchKey("blocking");
        if (Cloaking)
        {
            AddSearchKey("cloaking");
            // Default field, laser and missile entries add no name key.
            if (!CloakingField.Default) AddSearchKey(CloakingField.Name.ToLower());
        }
        if (Moving) AddSearchKey("moving");
        if (PardusCore) AddSearchKey("parduscore");
        AddSearchKey(Armor.Name.ToLower());
        Index = 0;
        for (; Index < Lasers.Length; Index++)
        {
            if (!Lasers[Index].Default) AddSearchKey(Lasers[Index].Name.ToLower());
        }
        Index = 0;
        for (; Index < Missiles.Length; Index++)
        {
            if (!Missiles[Index].Default) AddSearchKey(Missiles[Index].Name.ToLower());
        }
    }

    internal override void Save(cNode Node)
    {
        base.Save(Node);
        Node.AddData("aggressive", Aggressive);
        Node.AddData("armor", Armor.Id);
        Node.AddData("armor.points", ArmorPoints);
        Node.AddData("blocking", Blocking);
        Node.AddData("category", Category);
        Node.AddData("cloaking", Cloaking);
        Node.AddData("cloaking.field", CloakingField.Id);
        Node.AddData("hull", Hull);
        Node.AddData("moving", Moving);
        Node.AddData("pardus.core", PardusCore);
        Node.AddData("respawn.time", RespawnTime);
        Node.AddData("retreat.hold", RetreatHold);
        Node.AddData("shield", Shield);
        // Ribbons are written as three "item" children in array order, matching the positional
        // read in Load.
        var RibbonsNode = Node.AddRoot("ribbons");
        int Index = 0;
        for (; Index < 3; Index++)
        {
            Ribbons[Index].Save(RibbonsNode.AddRoot("item"));
        }
        var AwardNode = Node.AddRoot("award");
        AwardNode.AddData("rep", AwardRep);
        AwardNode.AddData("xp", AwardXp);
        var SkillNode = Node.AddRoot("skill");
        SkillNode.AddData("en", SkillEn);
        SkillNode.AddData("ha", SkillHa);
        SkillNode.AddData("ma", SkillMa);
        SkillNode.AddData("ta", SkillTa);
        SkillNode.AddData("we", SkillWe);
        var LasersNode = Node.AddRoot("lasers");
        Index = 0;
        for (; Index < Lasers.Length; Index++)
        {
            // Default entries are skipped, so a laser array of [default, X] saves only X and loads
            // back as a one-element array.
            if (!Lasers[Index].Default)

            {
                LasersNode.AddRoot("item", Lasers[Index].Id);
            }
        }
        var MissilesNode = Node.AddRoot("missiles");
        Index = 0;
        for (; Index < Missiles.Length; Index++)
        {
            if (!Missiles[Index].Default)

            {
                MissilesNode.AddRoot("item", Missiles[Index].Id);
            }
        }
        var LootNode = Node.AddRoot("loot");
        Index = 0;
        for (; Index < Loot.Length; Index++)
        {
            if (!Loot[Index].Default)

            {
                LootNode.AddRoot("item", Loot[Index].Id);
            }
        }
    }

        /// <summary>
        /// Maps the Category code to its display name; unknown codes fall through to "(none)".
        /// </summary>
        string GetCategoryName()
		{
            switch (Category)
            {
                case CATEGORY_HYBRID:

                    return "Hybrid";
                case CATEGORY_CONVENTIONAL:

                    return "Conventional";
                case CATEGORY_EM:

                    return "Electro-Magnetic";
                case CATEGORY_ORGANIC:

                    return "Organic";
                case CATEGORY_PARDUS:

                    return "Pardus";
                default:

                    return "(none)";
            }
        }
    }
}
