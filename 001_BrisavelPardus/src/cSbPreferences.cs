/*
 * Keeps per-tab UI preferences: whether each tab is visible and the widths of its list columns,
 * held as fixed-size short arrays. Clear copies private default arrays into the public ones. Load
 * always calls Clear first and then overwrites values from Preferences.mxf if that file exists.
 * Push and Pop move widths by index between an array and a ListView's columns. The inventory tab
 * has a second column set, TabInrColumns, which has no visibility flag and is stored as
 * "columns2".
 */
using Brisavel;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brisavel.Pardus.Forms;
using Brisavel.MX;
using Brisavel.Pardus.Data;
using Brisavel.MX.Windows;
using IO = System.IO;
namespace Brisavel.Pardus
{
    public class cSbPreferences : cSbItem
    {
        public bool TabAccVisible;
        public short[] TabAccColumns;
        public bool TabAnnVisible;
        public short[] TabAnnColumns;
        public bool TabConVisible;
        public short[] TabConColumns;
        public bool TabInvVisible;
        public short[] TabInvColumns;
        /// <summary>
        /// The inventory tab's second column set, saved and loaded as "columns2" under the
        /// inventory node.
        /// </summary>
        public short[] TabInrColumns;
        public bool TabOrdVisible;
        public short[] TabOrdColumns;
        public bool TabResVisible;
        public short[] TabResColumns;
        public bool TabStoVisible;
        public short[] TabStoColumns;
        public bool TabVotVisible;
        public short[] TabVotColumns;

        /// <summary>
        /// Default widths that are never handed out. Clear copies them into the public arrays, so
        /// later edits to the public arrays leave the defaults unchanged.
        /// </summary>
        private readonly short[] mTabAccColumns;
        private readonly short[] mTabAnnColumns;
        private readonly short[] mTabConColumns;
        private readonly short[] mTabInvColumns;
        private readonly short[] mTabInrColumns;
        private readonly short[] mTabOrdColumns;
        private readonly short[] mTabResColumns;
        private readonly short[] mTabStoColumns;
        private readonly short[] mTabVotColumns;
        /// <summary>
        /// Column counts for each tab. Each default initializer must have exactly this many
        /// entries, or the array creation does not compile.
        /// </summary>
        private const int TAB_ACC_COLUMNS = 21;
        private const int TAB_ANN_COLUMNS = 4;
        private const int TAB_CON_COLUMNS = 11;
        private const int TAB_INV_COLUMNS = 2;
        private const int TAB_INR_COLUMNS = 7;
        private const int TAB_ORD_COLUMNS = 9;
        private const int TAB_RES_COLUMNS = 7;
        private const int TAB_STO_COLUMNS = 7;
        private const int TAB_VOT_COLUMNS = 6;

        /// <summary>
        /// The public arrays start filled with zeros, and their widths become usable only after
        /// Clear runs, which Load does.
        /// </summary>
        public cSbPreferences(cSbManager Manager) :
            base(Manager)
        {
            TabAccColumns = new short[TAB_ACC_COLUMNS];
            TabAnnColumns = new short[TAB_ANN_COLUMNS];
            TabConColumns = new short[TAB_CON_COLUMNS];
            TabInvColumns = new short[TAB_INV_COLUMNS];
            TabInrColumns = new short[TAB_INR_COLUMNS];
            TabOrdColumns = new short[TAB_ORD_COLUMNS];
            TabResColumns = new short[TAB_RES_COLUMNS];
            TabStoColumns = new short[TAB_STO_COLUMNS];
            TabVotColumns = new short[TAB_VOT_COLUMNS];

            // For example, the accounting tab has 21 columns: the first is 64 wide and the other
            // twenty are 96 each.
            mTabAccColumns = new short[TAB_ACC_COLUMNS] { 64, 96, 96, 96, 96, 96, 96, 96, 96, 96, 96, 96, 96, 96, 96, 96, 96, 96, 96, 96, 96 };
            mTabAnnColumns = new short[TAB_ANN_COLUMNS] { 64, 40, 128, 196 };
            mTabConColumns = new short[TAB_CON_COLUMNS] { 160, 64, 64, 64, 64, 64, 48, 64, 64, 48, 48 };
            mTabInvColumns = new short[TAB_INV_COLUMNS] { 160, 60 };
            mTabInrColumns = new short[TAB_INR_COLUMNS] { 160, 60, 60, 60, 60, 60, 60 };
            mTabOrdColumns = new short[TAB_ORD_COLUMNS] { 160, 66, 66, 66, 95, 64, 64, 58, 120 };
            mTabResColumns = new short[TAB_RES_COLUMNS] { 160, 64, 64, 64, 64, 64, 64 };
            mTabStoColumns = new short[TAB_STO_COLUMNS] { 160, 163, 60, 105, 60, 60, 60 };
            mTabVotColumns = new short[TAB_VOT_COLUMNS] { 96, 196, 64, 64, 64, 64 };
        }

        /// <summary>
        /// Every tab becomes visible except votings. CopyTo writes into the existing public arrays,
        /// so anyone holding one of those arrays sees the reset.
        /// </summary>
        public void Clear()
        {
            TabAccVisible = true;
            TabAnnVisible = true;
            TabConVisible = true;
            TabInvVisible = true;
            TabOrdVisible = true;
            TabResVisible = true;
            TabStoVisible = true;
            TabVotVisible = false;

            mTabAccColumns.CopyTo(TabAccColumns, 0);
            mTabAnnColumns.CopyTo(TabAnnColumns, 0);
            mTabConColumns.CopyTo(TabConColumns, 0);
            mTabInvColumns.CopyTo(TabInvColumns, 0);
            mTabInrColumns.CopyTo(TabInrColumns, 0);
            mTabOrdColumns.CopyTo(TabOrdColumns, 0);
            mTabResColumns.CopyTo(TabResColumns, 0);
            mTabStoColumns.CopyTo(TabStoColumns, 0);
            mTabVotColumns.CopyTo(TabVotColumns, 0);
        }

        /// <summary>
        /// Copies the list's current column widths into the array, cast to short. The list needs at
        /// least Widths.Length columns, otherwise the column indexer throws
        /// ArgumentOutOfRangeException; extra columns are ignored.
        /// </summary>
        public static void Pop(ListView List, short[] Widths)
        {
            for (int i = 0; i < Widths.Length; i++) Widths[i] = (short)List.Columns[i].Width;
        }

        /// <summary>
        /// The reverse of Pop: applies the stored widths to the first Widths.Length columns.
        /// </summary>
        public static void Push(ListView List, short[] Widths)
        {
            for (int i = 0; i < Widths.Length; i++) List.Columns[i].Width = Widths[i];
        }

        public void Load()
        {
            // Resetting first means a missing file, or a list shorter than the array, leaves the
            // default values in place.
            Clear();

            if (!IO.File.Exists(cConfig.BasizerWorkPath + "/Preferences.mxf")) return;

            var FileMXF = new MX.FileIo.cNodeFile(cConfig.BasizerWorkPath + "/Preferences.mxf");
            FileMXF.Load();

            // Node2 is the "tabs" container; Node moves to each tab in turn and Node3 to that
            // tab's column list.
            MX.Data.cNode Node, Node2 = FileMXF.Data["tabs"];

            Node = Node2["accounting"];
            TabAccVisible = Node["visible"].ToBool();

            MX.Data.cNode Node3 = Node["columns"];
            // The index guard cuts off longer lists. For example, a file with 25 accounting widths
            // sets the first 21 and skips the other 4.
            for (int i = 0; i < Node3.Count; i++) if (i < TabAccColumns.Length) TabAccColumns[i] = Node3[i].ToShort();

            Node = Node2["announcements"];
            TabAnnVisible = Node["visible"].ToBool();

            Node3 = Node["columns"];
            for (int i = 0; i < Node3.Count; i++) if (i < TabAnnColumns.Length) TabAnnColumns[i] = Node3[i].ToShort();

            Node = Node2["construction"];
            TabConVisible = Node["visible"].ToBool();

            Node3 = Node["columns"];
            for (int i = 0; i < Node3.Count; i++) if (i < TabConColumns.Length) TabConColumns[i] = Node3[i].ToShort();

            Node = Node2["inventory"];
            TabInvVisible = Node["visible"].ToBool();

            Node3 = Node["columns"];
            for (int i = 0; i < Node3.Count; i++) if (i < TabInvColumns.Length) TabInvColumns[i] = Node3[i].ToShort();

            // Optional; when it is missing, TabInrColumns keeps the defaults set by Clear.
            if (Node.Exists("columns2"))
            {
                Node3 = Node["columns2"];
                for (int i = 0; i < Node3.Count; i++) if (i < TabInrColumns.Length) TabInrColumns[i] = Node3[i].ToShort();
            }

            Node = Node2["orders"];
            TabOrdVisible = Node["visible"].ToBool();

            Node3 = Node["columns"];
            for (int i = 0; i < Node3.Count; i++) if (i < TabOrdColumns.Length) TabOrdColumns[i] = Node3[i].ToShort();

            Node = Node2["resources"];
            TabResVisible = Node["visible"].ToBool();

            Node3 = Node["columns"];
            for (int i = 0; i < Node3.Count; i++) if (i < TabResColumns.Length) TabResColumns[i] = Node3[i].ToShort();

            Node = Node2["stockholders"];
            TabStoVisible = Node["visible"].ToBool();

            Node3 = Node["columns"];
            for (int i = 0; i < Node3.Count; i++) if (i < TabStoColumns.Length) TabStoColumns[i] = Node3[i].ToShort();

            Node = Node2["votings"];
            TabVotVisible = Node["visible"].ToBool();

            Node3 = Node["columns"];
            for (int i = 0; i < Node3.Count; i++) if (i < TabVotColumns.Length) TabVotColumns[i] = Node3[i].ToShort();
        }

        /// <summary>
        /// Rewrites the whole file from the current values. The root name set here is not checked
        /// by Load, unlike Config.mxf.
        /// </summary>
        public void Save()
        {
            var FileMXF = new MX.FileIo.cNodeFile(cConfig.BasizerWorkPath + "/Preferences.mxf");
            FileMXF.Compression = MX.FileIo.tFileCompression.Soft;
            FileMXF.Checksum = MX.FileIo.tFileChecksum.None;

            var Node = FileMXF.Data;
            Node.Name = "brisavel.pardus.basizer.preferences";

            // The tab and key names used here must match the lookups in Load.
            MX.Data.cNode Node2 = FileMXF.Data.AddRoot("tabs"), Node3;

            Node3 = Node2.AddRoot("accounting");
            Node3.AddData("visible", TabAccVisible);

            MX.Data.cNode Node4 = Node3.AddRoot("columns");
            for (int i = 0; i < TabAccColumns.Length; i++) Node4.AddRoot("item", TabAccColumns[i]);

            Node3 = Node2.AddRoot("announcements");
            Node3.AddData("visible", TabAnnVisible);

            Node4 = Node3.AddRoot("columns");
            for (int i = 0; i < TabAnnColumns.Length; i++) Node4.AddRoot("item", TabAnnColumns[i]);

            Node3 = Node2.AddRoot("construction");
            Node3.AddData("visible", TabConVisible);

            Node4 = Node3.AddRoot("columns");
            for (int i = 0; i < TabConColumns.Length; i++) Node4.AddRoot("item", TabConColumns[i]);

            Node3 = Node2.AddRoot("inventory");
            Node3.AddData("visible", TabInvVisible);

            Node4 = Node3.AddRoot("columns");
            for (int i = 0; i < TabInvColumns.Length; i++) Node4.AddRoot("item", TabInvColumns[i]);

            // Always written, even though Load reads it only when it exists.
            Node4 = Node3.AddRoot("columns2");
            for (int i = 0; i < TabInrColumns.Length; i++) Node4.AddRoot("item", TabInrColumns[i]);

            Node3 = Node2.AddRoot("orders");
            Node3.AddData("visible", TabOrdVisible);

            Node4 = Node3.AddRoot("columns");
            for (int i = 0; i < TabOrdColumns.Length; i++) Node4.AddRoot("item", TabOrdColumns[i]);

            Node3 = Node2.AddRoot("resources");
            Node3.AddData("visible", TabResVisible);

            Node4 = Node3.AddRoot("columns");
            for (int i = 0; i < TabResColumns.Length; i++) Node4.AddRoot("item", TabResColumns[i]);

            Node3 = Node2.AddRoot("stockholders");
            Node3.AddData("visible", TabStoVisible);

            Node4 = Node3.AddRoot("columns");
            for (int i = 0; i < TabStoColumns.Length; i++) Node4.AddRoot("item", TabStoColumns[i]);

            Node3 = Node2.AddRoot("votings");
            Node3.AddData("visible", TabVotVisible);

            Node4 = Node3.AddRoot("columns");
            for (int i = 0; i < TabVotColumns.Length; i++) Node4.AddRoot("item", TabVotColumns[i]);

            // Writes the file that Load reads back on the next start.
            FileMXF.Save();
        }
    }
}
