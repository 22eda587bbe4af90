/*
 * Holds exactly sixteen module slots in an ArrayList, loaded by position from Modules.mxf and
 * saved back in the same order. Other code asks it whether any slot has a given category, has it
 * fill one combo box per slot through cSbEquipments.Display, or has it total the construction
 * costs of all slots into a list view. Load must run before any other member, because only Load
 * creates the list.
 */
using System;
using System.Collections.Generic;
using Brisavel.MX.Data;
using Brisavel.MX.FileIo;
using Brisavel.MX;
using System.Collections;
using Brisavel.MX.Core;
using System.Windows.Forms;

namespace Brisavel.Pardus.Data
{
    public class cSbModules : cSbItems
    {
        public cSbModules(cSbManager Manager) : base(Manager)
        {
        }

        /// <summary>
        /// Maps the equipment's Type to the module category that builds it, then asks whether any
        /// slot has that category. Type 2 maps to armor, 3 to drive, 4 and 5 to weapon, 6 to
        /// shield, 7 to special, and 1 to the ship size given by the ship's own Category 1 to 3.
        /// Other types and sizes map to 255, which matches only a slot stored with that value.
        /// </summary>
        public bool CanBeConstructed(cEquipment lEquipment)
        {
            byte Category;
            switch (lEquipment.Type)
            {
                case 2:
                    Category = cSbModule.CATEGORY_FACTORY_ARMOR;
                    break;
                case 3:
                    Category = cSbModule.CATEGORY_FACTORY_DRIVE;
                    break;
                case 4:
                    Category = cSbModule.CATEGORY_FACTORY_WEAPON;
                    break;
                case 5:
                    Category = cSbModule.CATEGORY_FACTORY_WEAPON;
                    break;
                case 6:
                    Category = cSbModule.CATEGORY_FACTORY_SHIELD;
                    break;
                case 1:
                    // Type 1 is cast to cShip to read its size, so equipment of type 1 that is not
                    // a cShip would throw here.
                    switch (((cShip)lEquipment).Category)
                    {
                        case 1:
                            Category = cSbModule.CATEGORY_SHIP_SMALL;
                            break;
                        case 2:
                            Category = cSbModule.CATEGORY_SHIP_MEDIUM;
                            break;
                        case 3:
                            Category = cSbModule.CATEGORY_SHIP_LARGE;
                            break;
                        default:
                            Category = 255;
                            break;
                    }
                    break;
                case 7:
                    Category = cSbModule.CATEGORY_FACTORY_SPECIAL;
                    break;
                default:
                    Category = 255;
                    break;
            }
            return ExistsCategory(Category);
        }

        /// <summary>
        /// Fills box i from slot i, so callers pass at most sixteen boxes in slot order; more would
        /// index past the list and throw.
        /// </summary>
        public void Display(params ComboBox[] Box)
        {
            cSbModule lModule;
            for (int i = 0; i < Box.Length; i++)
            {
                lModule = (cSbModule)mItems[i];
                Manager.SbEquipments.Display(Box[i], lModule.Category, lModule.Construction);
            }
        }

        /// <summary>
        /// Rebuilds Box with the summed construction costs of all sixteen slots: a credits row
        /// first, then one row per resource in the order the resources are first met. Amounts go
        /// through AddCosts.
        /// </summary>
        public void DisplayCosts(ListView Box)
        {
            cEquipment lEquipment;
            cResource[] lResources;
            ushort lResourceCount;
            IEnumerator _enum_;


            Box.BeginUpdate();
            try
            {
                Box.Items.Clear();
                // The credits row must come first. AddCosts matches a null resource to this row's
                // null Tag; without the row, AddCosts would read the Name of null.
                Box.Items.Add("(Credits)", Manager.Images16["pi:credits.png"]).SubItems.Add("0");

                _enum_ = mItems.GetEnumerator();
                while (_enum_.MoveNext())
                {
                    // Every slot counts, including slots that still hold the default equipment
                    // from the cSbModule constructor.
                    lEquipment = ((cSbModule)_enum_.Current).Construction;

                    lResources = lEquipment.Construction.Resources;
                    AddCosts(Box, null, lEquipment.Construction.Credits);

                    for (int i = 0; i < lResources.Length; i++)
                    {
                        lResourceCount = lEquipment.Construction[lResources[i]];
                        AddCosts(Box, lResources[i], lResourceCount);
                    }
                }
            }
            finally
            {
                Box.EndUpdate();
            }
        }

        /// <summary>
        /// A linear scan over the slots that returns true at the first slot with that category.
        /// </summary>
        public bool ExistsCategory(byte Category)
        {
            IEnumerator _enum_;
            cSbModule lModule;

            _enum_ = mItems.GetEnumerator();
            while (_enum_.MoveNext())
            {
                lModule = (cSbModule)_enum_.Current;
                if (lModule.Category == Category) return true;
            }
            return false;
        }

        /// <summary>
        /// Replaces the list with sixteen fresh slots on every call, so earlier changes are
        /// dropped. Without the file, all slots stay at category 0 with the default construction.
        /// </summary>
        public new void Load()
        {
            mItems = new System.Collections.ArrayList();

            cNodeFile lFile;
            cSbModule lModule;
            for (int i = 0; i < 16; i++) mItems.Add(new cSbModule(Manager));
            if (!System.IO.File.Exists(cConfig.BasizerWorkPath + "/Modules.mxf")) return;

            lFile = new cNodeFile(cConfig.BasizerWorkPath + "/Modules.mxf");
            lFile.Load();
            if (lFile.Data.Name != "brisavel.pardus.basizer.modules") throw new eInvalidFileType(lFile.Name, "brisavel.pardus.basizer.modules", lFile.Data.Name);

            // Item nodes fill slots by position; a file with more than sixteen nodes would index
            // past the list and throw.
            for (int i = 0; i < lFile.Data.Count; i++)
            {
                lModule = (cSbModule)mItems[i];
                lModule.Load(lFile.Data[i]);
            }
        }

        /// <summary>
        /// Writes all sixteen slots in list order, which is the order in which Load assigns them
        /// back.
        /// </summary>
        public new void Save()
        {
            cNodeFile lFile;

            lFile = new cNodeFile(cConfig.BasizerWorkPath + "/Modules.mxf");
            lFile.Compression = tFileCompression.GZip;
            lFile.Checksum = tFileChecksum.None;
            lFile.Data.Name = "brisavel.pardus.basizer.modules";

            IEnumerator _enum_ = mItems.GetEnumerator();
            while (_enum_.MoveNext()) ((cSbModule)_enum_.Current).Save(lFile.Data.AddRoot("item"));

            lFile.Save();
        }

        /// <summary>
        /// Valid indexes run from 0 to Count - 1.
        /// </summary>
        public cSbModule this[ushort Index]
        {
            get
            {
                return (cSbModule)mItems[Index];
            }
        }

        public int Count
        {
            get
            {
                return mItems.Count;
            }
        }

        private ArrayList mItems;

        /// <summary>
        /// Looks for a row by its Tag, comparing references, and adds the amount onto the price
        /// text already in that row. If no row has that Tag, it adds a new row. Every amount counts
        /// twice, as the credits row and the resource upkeep (cSbResource.Upkeep) count it.
        /// </summary>
        private void AddCosts(ListView Box, cResource Resource, uint Amount)
        {
            ListViewItem lItem;

            for (int _i = 0; _i < Box.Items.Count; _i++)
            {
                lItem = Box.Items[_i];
                if (lItem.Tag == Resource)
                {
                    // The running total exists only as the cell text, so it is parsed back with
                    // ConvertFromPrice, increased, and formatted again.
                    lItem.SubItems[1].Text = cManager.ConvertToPrice(cManager.ConvertFromPrice(lItem.SubItems[1].Text) + Amount * 2);
                    return;
                }
            }

            lItem = Box.Items.Add(Resource.Name, Manager.Images16[Resource.Image]);
            lItem.Tag = Resource;
            lItem.SubItems.Add(cManager.ConvertToPrice(Amount * 2));
        }

    }
}
