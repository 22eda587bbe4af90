/*
 * Builds the HTML pages for armors, buildings and clusters, plus a configuration page. Each list
 * class derives from cWsPage. Its Save calls base.Save and then saves a detail page for every
 * non-Default item in its manager collection, using the matching cWsItem subclass. Its Render
 * returns a right-floating frame of boxes that wrap tables, walks IdsSorted, and puts each item's
 * row in the table chosen by the item's category or faction. Each detail class casts the shared
 * Item back to its data type, and its Render overrides fill a summary box and, where present, add
 * extra boxes and sections to a frame.
 */
using System;
using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;
using String = System.String;
using Object = System.Object;

namespace Brisavel.Pardus.Web
{
    /// <summary>
    /// Detail page for one armor; the base keeps the Data.cArmor as Item, and both Render overrides
    /// cast it back before reading it.
    /// </summary>
    public class cWsArmor : cWsItem
    {
        public cWsArmor(Data.cArmor Item)
            : base(Item, "Ships & Equipment - Armors")
        { }

        /// <summary>
        /// Fills the summary box: category name in magenta, then the faction when it is not the
        /// Default placeholder, then a caution line for armor players can't build.
        /// </summary>
        protected override void Render(cHtmlBox Box)
        {
            var armor = (Data.cArmor)Item;
            Box.AddText("Category: ");
            Box.AddText(armor.CategoryName, System.Drawing.Color.Magenta);
            // The "\n\n" leaves a blank line between category and faction; the single AddNewLine
            // after the block ends whichever line came last.
            if (!armor.Faction.Default)
            {
                Box.AddText("\n\nFaction: ");
                RenderItem(Box, armor.Faction);
            }
            Box.AddNewLine();
            // The extra AddNewLine puts a blank line before the caution image, so the warning
            // stands apart from the category and faction text.
            if (!armor.Buildable)
            {
                Box.AddNewLine();
                Box.AddImage("caut.png");
                Box.AddText("This can't be built by players !\n", System.Drawing.Color.Red);
            }
        }

        /// <summary>
        /// Adds up to three right-floating boxes, each 250 units wide and taking the page's
        /// SessionCookie: Dimensions and Prices always, Requirements only when there is something
        /// to require. Construction sections follow for buildable armor.
        /// </summary>
        protected override void Render(cHtmlFrame Frame)
         {
            cHtmlBox box;
            var item = (Data.cArmor)Item;

            box = new cHtmlBox("eDimensions");
            box.Float = tWebFloat.Right;
            box.HeaderText = "Dimensions";
            box.SessionCookie = SessionCookie;
            box.Width = new cWebUnit(250);
            Frame.Add(box);
            box.AddText("Strength: ");
            // Strength is coloured by category with the same numbering AddCategory uses for the
            // list: 3 (Electro-Magnetic) light blue, 2 (Organic) light green, 4 (Pardus) pink; 1
            // (Conventional) or any other value is written uncoloured.
            switch (item.Category)
            {
                case 3:
                    box.AddText(item.Strength, System.Drawing.Color.LightBlue);
                    break;
                case 2:
                    box.AddText(item.Strength, System.Drawing.Color.LightGreen);
                    break;
                case 4:
                    box.AddText(item.Strength, System.Drawing.Color.Pink);
                    break;
                default:
                    box.AddText(item.Strength);
                    break;
            }

            box = new cHtmlBox("ePrices");
            box.Float = tWebFloat.Right;
            box.HeaderText = "Prices";
            box.SessionCookie = SessionCookie;
            box.Width = new cWebUnit(250);
            Frame.Add(box);
            box.AddText("Planet sales: ");
            // A price of zero or below counts as unknown and shows a yellow "???". For example,
            // PriceBuy 0 shows "Planet sales: ???", while PriceBuy 1500 goes through RenderPrice
            // in pink.
            if (item.PriceBuy > 0)
                RenderPrice(box, item.PriceBuy, System.Drawing.Color.Pink);
            else
                box.AddText("???", System.Drawing.Color.Yellow);
            box.AddText("\nScrap value: ");
            if (item.PriceSell > 0)
                RenderPrice(box, item.PriceSell, System.Drawing.Color.LightGreen);
            else
                box.AddText("???", System.Drawing.Color.Yellow);

            // The Requirements box is created only when a rank or a positive XP amount exists, so
            // an armor with neither gets no empty box.
            if (!item.RequiredRank.Default || item.RequiredXp > 0)
            {
                box = new cHtmlBox("eRequirements");
                box.Float = tWebFloat.Right;
                box.HeaderText = "Requirements";
                box.SessionCookie = SessionCookie;
                box.Width = new cWebUnit(250);
                Frame.Add(box);
                // The new line follows the rank only, so when both are set the XP goes on its own
                // line, and when only XP is set it starts the box.
                if (!item.RequiredRank.Default)
                {
                    RenderItem(box, item.RequiredRank);
                    box.AddNewLine();
                }
                // XP goes through cManager.ConvertToPrice, the same formatting helper used for
                // prices, with " XP" appended in white.
                if (item.RequiredXp > 0)
                    box.AddText(cManager.ConvertToPrice(item.RequiredXp) + " XP", System.Drawing.Color.White);
            }

            // Construction and its total are shown only for buildable armor, in line with the
            // caution the summary box gives for the opposite case. The float terminator is added
            // just before them.
            if (item.Buildable)
            {
                Frame.AddFloatTerminator();
                RenderConstruction(Frame, item.Construction, true);
                RenderConstructionTotal(Frame, item.Construction, true);
            }
        }
    }

    /// <summary>
    /// List page "armors": one box per armor category, each with a table of icon, linked name,
    /// price and rank requirement.
    /// </summary>
    public class cWsArmors : cWsPage
    {
        public cWsArmors(cManager Manager)
            : base(Manager, "armors")
        { }

        /// <summary>
        /// base.Save runs first, then one detail page is saved for each non-Default armor in Ids
        /// order. Default entries get neither a page nor a list row.
        /// </summary>
        public override void Save()
        {
            base.Save();

            Data.cArmor item;
            ushort[] ids = Manager.Armors.Ids;
            for (int i = 0; i < ids.Length; i++)
            {
                item = Manager.Armors[ids[i]];
                if (item.Default)
                    continue;

                new cWsArmor(item).Save();
            }
        }

        /// <summary>
        /// Builds the four category boxes first, so that the tables exist before any row is added;
        /// only the Conventional box starts visible.
        /// </summary>
        protected override cHtmlObject Render(cHtmlPage Page)
        {
            cHtmlFrame frame = new cHtmlFrame();
            frame.Float = tWebFloat.Right;

            // Maps each category number to its table; AddCategory fills it and the row loop below
            // reads it.
            System.Collections.Specialized.ListDictionary tables;
            tables = new System.Collections.Specialized.ListDictionary();
            AddCategory(tables, frame, "Conventional",      1, true);
            AddCategory(tables, frame, "Electro-Magnetic",  3, false);
            AddCategory(tables, frame, "Organic",           2, false);
            AddCategory(tables, frame, "Pardus",            4, false);

            cHtmlTable table;
            cHtmlRow row;
            cHtmlImage image;
            cHtmlText text;
            Data.cArmor item;
            // Rows are appended in IdsSorted order, so each category table lists its armors in
            // that order.
            ushort[] ids = Manager.Armors.IdsSorted;
            for (int i = 0; i < ids.Length; i++)
            {
                item = Manager.Armors[ids[i]];
                if (item.Default)
                    continue;

                // Every non-Default armor's category must be one of the four keys registered
                // above, because the lookup for any other value yields null and the row can't be
                // added.
                table = (cHtmlTable)tables[item.Category];
                row = table.Add();

                // Columns used: 0 icon, 1 linked name, 2 purchase price, 3 rank icon and name.
                image = new cHtmlImage();
                image.Url = item.Image;
                row[0].Add(image);

                text = new cHtmlText();
                text.LinkIcon = false;
                // The name links to the armor's own detail page, whose file name is HelpKey plus
                // ".html".
                text.LinkUrl = item.HelpKey + ".html";
                text.Text = item.Name;
                row[1].Add(text);

                // Unlike the detail page, the list leaves the price cell empty when PriceBuy is
                // zero or below, instead of showing "???".
                if (item.PriceBuy > 0)
                    RenderPrice(row[2], item.PriceBuy);

                // The rank image is vertically centred so it lines up with the linked rank name
                // placed next to it in the same cell.
                if (!item.RequiredRank.Default)
                {
                    image = new cHtmlImage();
                    image.AlignV = tWebAlignV.Middle;
                    image.Url = item.RequiredRank.Image;
                    row[3].Add(image);
                    text = new cHtmlText();
                    text.LinkIcon = false;
                    text.LinkUrl = item.RequiredRank.HelpKey + ".html";
                    text.Text = item.RequiredRank.Name;
                    row[3].Add(text);
                }
            }

            return frame;
        }

        /// <summary>
        /// Creates the table for one category, registers it under Category, and wraps it in a box
        /// sharing the "arm" cookie. The box id is 'e' plus the name without hyphens;
        /// "Electro-Magnetic" gives "eElectroMagnetic".
        /// </summary>
        private void AddCategory(System.Collections.Specialized.ListDictionary Tables, cHtmlFrame Frame, string Name, byte Category, bool Visible)
        {
            cHtmlTable table;
            table = new cHtmlTable("", "", "Name", "Price", "Requirements");
            Tables.Add(Category, table);

            cHtmlBox box;
            box = new cHtmlBox('e' + Name.Replace("-", ""));
            box.HeaderText = "Ships & Equipment - Armors :: " + Name;
            box.SessionCookie = "arm";
            box.Visible = Visible;
            box.Add(table);
            Frame.Add(box);
        }
    }

    /// <summary>
    /// Detail page for one building; Item holds a Data.cBuilding.
    /// </summary>
    public class cWsBuilding : cWsItem
    {
        public cWsBuilding(Data.cBuilding Item)
            : base(Item, "Stellar - Buildings")
        { }

        /// <summary>
        /// The category name is built as a bold magenta cHtmlText instead of going through AddText,
        /// so it also gets the bold style.
        /// </summary>
        protected override void Render(cHtmlBox Box)
        {
            Data.cBuilding building = (Data.cBuilding)Item;
            Box.AddText("Category: ");
            cHtmlText item = new cHtmlText();
            item.FontColor = System.Drawing.Color.Magenta;
            item.FontBold = true;
            item.Text = building.CategoryName;
            Box.Add(item);
            Box.AddNewLine();
            // Category 4 is the group the list page files under Non-Player. Such buildings get the
            // can't-be-built caution, and an illegal building also gets its own caution, so both
            // may appear together.
            if (building.Category == 4)
            {
                Box.AddNewLine();
                Box.AddImage("caut.png");
                Box.AddText("This can't be built by players !\n", System.Drawing.Color.Red);
            }
            if (building.Illegal)
            {
                Box.AddNewLine();
                Box.AddImage("caut.png");
                Box.AddText("This building is illegal !\n", System.Drawing.Color.Red);
            }
        }

        /// <summary>
        /// Only building id 22 gets the trading section; upkeep, production and build fields follow
        /// for every building.
        /// </summary>
        protected override void Render(cHtmlFrame Frame)
        {
            Data.cBuilding item = (Data.cBuilding)Item;
            if (item.Id == 22)
                RenderTrading(Frame, true, false, true, true);
            RenderUpkeep(Frame, item.Upkeep, true);
            RenderProduction(Frame, item.Production, true);
            RenderBuildFields(Frame, item.BuildFields, true);
        }
    }

    /// <summary>
    /// List page "buildings", split into a Player table and a Non-Player table.
    /// </summary>
    public class cWsBuildings : cWsPage
    {
        public cWsBuildings(cManager Manager)
            : base(Manager, "buildings")
        { }

        /// <summary>
        /// Saves one detail page per non-Default building, after base.Save.
        /// </summary>
        public override void Save()
        {
            base.Save();

            Data.cBuilding item;
            ushort[] ids = Manager.Buildings.Ids;
            for (int i = 0; i < ids.Length; i++)
            {
                item = Manager.Buildings[ids[i]];
                if (item.Default)
                    continue;

                new cWsBuilding(item).Save();
            }
        }

        /// <summary>
        /// Both boxes share the "bui" cookie. The Player box starts visible and the Non-Player box
        /// starts hidden.
        /// </summary>
        protected override cHtmlObject Render(cHtmlPage Page)
        {
            cHtmlFrame frame = new cHtmlFrame();
            frame.Float = tWebFloat.Right;

            cHtmlTable tablePl;
            cHtmlBox boxPl;
            tablePl = new cHtmlTable("", "", "Name", "Upkeep", "Production");
            boxPl = new cHtmlBox("ePlayer");
            boxPl.HeaderText = "Stellar - Buildings :: Player";
            boxPl.SessionCookie = "bui";
            boxPl.Add(tablePl);
            frame.Add(boxPl);

            cHtmlTable tableNPl;
            cHtmlBox boxNPl;
            tableNPl = new cHtmlTable("", "", "Name", "Upkeep", "Production");
            boxNPl = new cHtmlBox("eNonPlayer");
            boxNPl.HeaderText = "Stellar - Buildings :: Non-Player";
            boxNPl.SessionCookie = "bui";
            boxNPl.Visible = false;
            boxNPl.Add(tableNPl);
            frame.Add(boxNPl);

            cHtmlRow row;
            cHtmlImage image;
            cHtmlText text;
            Data.cBuilding item;
            ushort[] ids = Manager.Buildings.IdsSorted;
            for (int i = 0; i < ids.Length; i++)
            {
                item = Manager.Buildings[ids[i]];
                if (item.Default)
                    continue;

                // Category 4 goes to the Non-Player table and any other category to the Player
                // table, so unlike the armor list every building finds a table.
                row = (item.Category == 4 ? tableNPl : tablePl).Add();

                image = new cHtmlImage();
                image.Url = item.Image;
                row[0].Add(image);

                text = new cHtmlText();
                text.LinkIcon = false;
                text.LinkUrl = item.HelpKey + ".html";
                text.Text = item.Name;
                row[1].Add(text);

                // Columns 2 and 3 get the upkeep and production lists through the cell overloads
                // of the same helpers the detail page calls with a frame.
                RenderUpkeep(row[2], item.Upkeep);
                RenderProduction(row[3], item.Production);
            }
            return frame;
        }
    }

    /// <summary>
    /// Detail page for one cluster, overriding only the summary box: faction, then homeworld when
    /// one is set.
    /// </summary>
    public class cWsCluster : cWsItem
    {
        public cWsCluster(Data.cCluster Item)
            : base(Item, "Political - Clusters")
        { }

        protected override void Render(cHtmlBox Box)
        {
            cHtmlText text;
            Data.cCluster item = (Data.cCluster)Item;
            Box.AddText("Faction: ");
            RenderItem(Box, item.Faction);
            Box.AddNewLine();
            // An empty Homeworld string skips both the label and the value; otherwise the leading
            // "\n" leaves a blank line after the faction.
            if (item.Homeworld != "")
            {
                Box.AddText("\nHomeworld: ");
                text = new cHtmlText();
                text.FontBold = true;
                text.FontColor = System.Drawing.Color.Magenta;
                text.Text = item.Homeworld;
                Box.Add(text);
                Box.AddNewLine();
            }
        }
    }

    /// <summary>
    /// List page "clusters", grouping clusters into one table per faction.
    /// </summary>
    public class cWsClusters : cWsPage
    {
        public cWsClusters(cManager Manager)
            : base(Manager, "clusters")
        { }

        /// <summary>
        /// Saves one detail page per non-Default cluster, after base.Save.
        /// </summary>
        public override void Save()
        {
            base.Save();

            Data.cCluster item;
            ushort[] ids = Manager.Clusters.Ids;
            for (int i = 0; i < ids.Length; i++)
            {
                item = Manager.Clusters[ids[i]];
                if (item.Default)
                    continue;

                new cWsCluster(item).Save();
            }
        }

        /// <summary>
        /// Works in two passes. The first creates a box and table for each non-Default faction in
        /// sorted order. The second puts each cluster into the table of its faction.
        /// </summary>
        protected override cHtmlObject Render(cHtmlPage Page)
        {
            cHtmlFrame frame = new cHtmlFrame();
            frame.Float = tWebFloat.Right;

            System.Collections.Specialized.ListDictionary tables;
            tables = new System.Collections.Specialized.ListDictionary();

            cHtmlTable table;
            cHtmlBox box;
            Data.cFaction faction;
            ushort[] ids = Manager.Factions.IdsSorted;
            for (int i = 0; i < ids.Length; i++)
            {
                faction = Manager.Factions[ids[i]];
                if (faction.Default)
                    continue;

                table = new cHtmlTable("", "", "Name", "Homeworld");
                // Tables are keyed by the faction object itself, and the lookup below uses the
                // cluster's Faction as the key. A cluster whose faction has no table here, for
                // example a Default faction, gets null from the lookup.
                tables.Add(faction, table);

                // The box id is 'e' plus the faction name as it stands; unlike the armor
                // categories, nothing is removed from it.
                box = new cHtmlBox('e' + faction.Name);
                box.HeaderText = "Political - Clusters :: " + faction.Name;
                box.SessionCookie = "clu";
                box.Add(table);
                frame.Add(box);
                // A new line is added after each faction box, separating consecutive boxes in the
                // frame.
                frame.Add(cHtmlText.NewLine);
            }

            cHtmlRow row;
            cHtmlImage image;
            cHtmlText text;
            Data.cCluster item;
            ids = Manager.Clusters.IdsSorted;
            for (int i = 0; i < ids.Length; i++)
            {
                item = Manager.Clusters[ids[i]];
                if (item.Default)
                    continue;

                table = (cHtmlTable)tables[item.Faction];
                row = table.Add();

                image = new cHtmlImage();
                image.Url = item.Image;
                row[0].Add(image);

                text = new cHtmlText();
                text.LinkIcon = false;
                text.LinkUrl = item.HelpKey + ".html";
                text.Text = item.Name;
                row[1].Add(text);

                // The homeworld cell is always filled, with an empty magenta text when the cluster
                // has no homeworld.
                text = new cHtmlText();
                text.FontColor = System.Drawing.Color.Magenta;
                text.Text = item.Homeworld;
                row[2].Add(text);
            }
            return frame;
        }
    }

    /// <summary>
    /// Configuration page "config": a form for choosing the image source, followed by browser
    /// instructions for using an image pack.
    /// </summary>
    public class cWsConfig : cWsPage
    {
        public cWsConfig(cManager Manager)
            : base(Manager, "config")
        { }

        /// <summary>
        /// The frame is fixed at 750 units wide. The first box holds the form and shows its title
        /// as an h1 inside the form, with the box header disabled.
        /// </summary>
        protected override cHtmlObject Render(cHtmlPage Page)
        {
            cHtmlFrame frame = new cHtmlFrame();
            frame.Width = new cWebUnit(750);
            frame.Float = tWebFloat.Right;

            cHtmlBox box;
            box = new cHtmlBox();
            box.HeaderText = "Source for images";
            box.HeaderEnabled = false;
            frame.Add(box);

            cHtmlForm form;
            form = new cHtmlForm();
            box.Add(form);

            cHtmlText ht;
            ht = new cHtmlText();
            ht.FontHeadline = tWebFontHeadline.h1;
            ht.Text = "Change source for images";
            form.Add(ht);

            form.AddText("Type of images:\n");
            cHtmlSelect combo;
            // The select is created with no options in this method; only its element id
            // "eConfigIpType" ties it to the page script.
            combo = new cHtmlSelect("eConfigIpType");
            form.Add(combo);

            form.AddText("\n\nPath to imagepack:\n");
            cHtmlInput edit;
            edit = new cHtmlInput("eConfigIpPath");
            edit.Type = tWebInputType.Text;
            edit.Width = new cWebUnit(512);
            form.Add(edit);
            form.AddNewLine();
            form.AddNewLine();

            cHtmlButton button;
            button = new cHtmlButton();
            // The button only calls the page script function ptConfigIpUpdate(); the form here
            // defines no submit target.
            button.OnClickSingle = "ptConfigIpUpdate()";
            button.Text = "Update";
            form.Add(button);
            form.AddNewLine();
            form.AddNewLine();

            // The second box, under the "config" cookie, holds fixed instructions with one
            // h1-headed section per browser. Each later heading starts with "\n" to leave space
            // after the text before it.
            box = new cHtmlBox("eTechInfo");
            box.HeaderText = "Tech info about image packs";
            box.SessionCookie = "config";
            frame.Add(box);

            ht = new cHtmlText();
            ht.FontHeadline = tWebFontHeadline.h1;
            ht.Text = "Internet Explorer 7+";
            box.Add(ht);
            box.AddText("To use the image pack in IE 7 you have to lower IE7's security level ");
            box.AddText("(not recommended!)", System.Drawing.Color.Red);
            box.AddText("or add the following URL to your trusted sites:\n\n");
            box.AddText("http://imagepack.example", System.Drawing.Color.LightYellow);

            ht = new cHtmlText();
            ht.FontHeadline = tWebFontHeadline.h1;
            ht.Text = "\nFirefox 1.5+";
            box.Add(ht);
            box.AddText("First close all open Firefox windows.\n");
            box.AddText("Then, go to your Firefox Profile folder, which you find under the following path:\n");
            box.AddText("C:/Documents and Settings/", System.Drawing.Color.Orange);
            box.AddText("[user name]", System.Drawing.Color.Yellow);
            box.AddText("/Application Data/Mozilla/Firefox/Profiles/", System.Drawing.Color.Orange);
            box.AddText("[random 8 letter string]\n\n", System.Drawing.Color.Yellow);
            box.AddText("To see the Application Data folder, you may have to enable \"Show Hidden files and folders\" under Tools -> Folder Options -> \"View\" tab.\n\n");
            box.AddText("Create a text file there, paste the following into it:\n\n");
            box.AddText("user_pref(\"capability.policy.policynames\", \"localfilelinks\");\n", System.Drawing.Color.LightYellow);
            box.AddText("user_pref(\"capability.policy.localfilelinks.sites\", \"http://imagepack.example\");\n", System.Drawing.Color.LightYellow);
            box.AddText("user_pref(\"capability.policy.localfilelinks.checkloaduri.enabled\", \"allAccess\");\n\n", System.Drawing.Color.LightYellow);
            box.AddText("Now \"Save as\" the file under the name user.js\n");
            box.AddText("You may have to uncheck \"Hide extensions for known file types\" in Tools -> Folder Options -> \"View\" tab before you can change the file type like this. (Otherwise you end up creating user.js.txt, which won't work.)\n");
            box.AddText("You can now delete your previous text file.\n\n");
            box.AddText("After this, the settings should be ready to use the image pack.");

            ht = new cHtmlText();
            ht.FontHeadline = tWebFontHeadline.h1;
            ht.Text = "\nOpera";
            box.Add(ht);
            box.AddText("Unfortunately we know no solutions to this problem. If you have one please tell us, but until then you will have to use another browser to make local images work; sorry.");

            // ptConfigIpInit() is added to the page's end code, so it runs after the select and
            // input with their element ids are part of the page.
            Page.CodeEnd.Add("ptConfigIpInit();");

            return frame;
        }
    }
}
