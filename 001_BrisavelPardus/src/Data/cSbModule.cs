/*
 * Describes one module slot: a category byte taken from the CATEGORY_ constants and, for ship and
 * factory categories, the equipment the slot builds. Display offers the categories in a combo box,
 * while Load and Save move both values through a cNode.
 */
using System;
using Brisavel.MX.Data;
using Brisavel.MX;
using Brisavel.MX.Core;
using System.Windows.Forms;

namespace Brisavel.Pardus.Data
{
    public class cSbModule : cSbItem
    {
        /// <summary>
        /// These category numbers are stored in Modules.mxf and used by cSbEquipments.Display to
        /// decide what a slot can build; 0 is listed as (none).
        /// </summary>
        public const byte CATEGORY_SHIP_SMALL = 1;
        public const byte CATEGORY_SHIP_MEDIUM = 2;
        public const byte CATEGORY_SHIP_LARGE = 3;
        public const byte CATEGORY_FACTORY_ARMOR = 4;
        public const byte CATEGORY_FACTORY_DRIVE = 5;
        public const byte CATEGORY_FACTORY_SHIELD = 6;
        public const byte CATEGORY_FACTORY_SPECIAL = 7;
        public const byte CATEGORY_FACTORY_WEAPON = 8;
        public const byte CATEGORY_DEFENSE_LIGHT = 9;
        public const byte CATEGORY_DEFENSE_STANDARD = 10;
        public const byte CATEGORY_DEFENSE_HEAVY = 11;
        public const byte CATEGORY_SCANNER_SHORT = 12;
        public const byte CATEGORY_CARGO_WAREHOUSE = 13;
        public const byte CATEGORY_SHIP_REPAIR = 14;

        public byte Category;
        public cEquipment Construction;


        public cSbModule(cSbManager Manager) : base(Manager)
        {
            // Starts with the default equipment, so Save always has a type and id to write.
            Construction = Manager.Equipments.Default;
        }

        /// <summary>
        /// Lists every category under a fixed label, ending with (none) for 0, and selects the
        /// entry equal to Category. If no entry matches, none is selected, because the list was
        /// just cleared.
        /// </summary>
        public static void Display(ComboBox Box, byte Category)
        {
            Box.BeginUpdate();
            try
            {
                Box.Items.Clear();
                Box.Items.Add(new cNamedObject("Ship: Small", cSbModule.CATEGORY_SHIP_SMALL));
                Box.Items.Add(new cNamedObject("Ship: Medium", cSbModule.CATEGORY_SHIP_MEDIUM));
                Box.Items.Add(new cNamedObject("Ship: Huge", cSbModule.CATEGORY_SHIP_LARGE));
                Box.Items.Add(new cNamedObject("Ship: Repair bay", cSbModule.CATEGORY_SHIP_REPAIR));
                Box.Items.Add(new cNamedObject("Facility: Armor", cSbModule.CATEGORY_FACTORY_ARMOR));
                Box.Items.Add(new cNamedObject("Facility: Engine", cSbModule.CATEGORY_FACTORY_DRIVE));
                Box.Items.Add(new cNamedObject("Facility: Shield", cSbModule.CATEGORY_FACTORY_SHIELD));
                Box.Items.Add(new cNamedObject("Facility: Special", cSbModule.CATEGORY_FACTORY_SPECIAL));
                Box.Items.Add(new cNamedObject("Facility: Weapon", cSbModule.CATEGORY_FACTORY_WEAPON));
                Box.Items.Add(new cNamedObject("Defense: Light", cSbModule.CATEGORY_DEFENSE_LIGHT));
                Box.Items.Add(new cNamedObject("Defense: Standard", cSbModule.CATEGORY_DEFENSE_STANDARD));
                Box.Items.Add(new cNamedObject("Defense: Heavy", cSbModule.CATEGORY_DEFENSE_HEAVY));
                Box.Items.Add(new cNamedObject("Scanner: Short", cSbModule.CATEGORY_SCANNER_SHORT));
                Box.Items.Add(new cNamedObject("Cargo: Warehouse", cSbModule.CATEGORY_CARGO_WAREHOUSE));
                Box.Items.Add(new cNamedObject("(none)", (byte)0));
                // The stored objects are boxed bytes, so this unboxing cast to byte succeeds; the
                // (byte) on the 0 above keeps that entry a byte as well.
                for (int i = 0; i < Box.Items.Count; i++)
                    if ((byte)((cNamedObject)Box.Items[i]).Object == Category)
                        Box.SelectedIndex = i;
            }
            finally
            {
                Box.EndUpdate();
            }
        }

        internal void Load(cNode Node)
        {
            Category = Node["category"].ToByte();
            // Defense, scanner, cargo and repair slots build nothing, so their construction values
            // are not read and Construction keeps its earlier value. Every other category, 0
            // included, reads the equipment by type and id.
            switch (Category)
            {
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                    break;
                default:
                    Construction = Manager.Equipments[Node["construction.type"].ToByte(), Node["construction.id"].ToUshort()];
                    break;
            }
        }

        internal void Save(cNode Node)
        {
            // The construction is written for every category, even the ones Load ignores, so each
            // node carries the same keys.
            Node.AddData("category", Category);
            Node.AddData("construction.type", Construction.Type);
            Node.AddData("construction.id", Construction.Id);
        }

    }
}
