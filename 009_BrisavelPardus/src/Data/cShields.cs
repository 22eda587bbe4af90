/*
 * Collection of shields bound to Shields.mxf, with combo box helpers that list shields filtered by
 * faction. The indexer and Default cast base lookups to cShield, and Add creates cShield entries
 * for the base collection.
 */
namespace Brisavel.Pardus.Data
{
    using System;
    using System.Windows.Forms;

    using Brisavel;
    using Brisavel.MX;
    using Brisavel.MX.Data;

    
    public class cShields : cPardusItems
    {
        public cShields(cManager Manager) : base(Manager)
        {
        }

    public void Display(ComboBox Box, cEquipment Equipment, cFaction Faction)
    {
        Display(Box, Equipment, Faction,false);
    }

    /// <summary>
    /// Adds shields to Box in IdsSorted order and selects the one equal to Equipment. The default
    /// shield can go first when DisplayNone is set. Items are appended without clearing the box
    /// first.
    /// </summary>
    public void Display(ComboBox Box, cEquipment Equipment, cFaction Faction, bool DisplayNone)
    {
        Box.BeginUpdate();
        try
        {
            cEquipment Item;
            ushort[] Ids;
            uint Index; int Result;
            if (DisplayNone)
            {
                Item = Manager.Shields.Default;
                Result = Box.Items.Add(new cNamedObject(Item.ToString( ), Item));
                // The default entry is selected when Equipment has id 0.
                if (Equipment.Id == 0) Box.SelectedIndex = Result;
            }

            Ids = IdsSorted;
            for (Index=0; Index<Ids.Length; Index++)
            {
                Item = (cEquipment)mItems[Ids[Index]];
                // With a Faction given, only shields of that faction or of the neutral faction are
                // listed; a null Faction lists all.
                if (Faction != null && Item.Faction != Faction && Item.Faction != Manager.Factions.Neutral) continue;
                Result = Box.Items.Add(new cNamedObject(Item.ToString(), Item));
                if (Item == Equipment) Box.SelectedIndex=Result;
            }
        }
        finally
        {
            Box.EndUpdate();
        }
    }

        public override void Load()
        {
            Load(cConfig.SdkDataPath + "/Shields.mxf", "brisavel.pardus.sdk.shields");
        }

        public override void Save()
        {
            Save(cConfig.SdkDataPath + "/Shields.mxf", "brisavel.pardus.sdk.shields");
        }

        public cShield this[ushort Id]
        {
            get
            {
                cShield Result = (cShield)Get(Id);
                return Result;
            }
        }

        public cShield Default
        {
            get
            {
                cShield Result = (cShield)Get(0);
                return Result;
            }
        }

        protected override cPardusItem Add(ushort Id)
        {
            cPardusItem Result = new cShield(Manager, Id);
            return Result;
        }
    }
}
