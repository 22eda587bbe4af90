/*
 * Acts as the hub of the Pardus data SDK: cManager creates one collection per kind of game data,
 * loads them in a fixed order with an optional progress splash, saves most of them back, and shows
 * them as a categorized tree that can be filtered by search words. It also fills shared help and
 * program menus whose handlers open dialogs, web pages or sibling tools, and it offers static
 * helpers for price and percent text, padding and file downloads. cPardusItem is the base record
 * that the collections hold: it reads and writes its fields through cNode, builds search keywords,
 * and caches images fetched through the manager's three image lists. cNamedObject pairs a display
 * name with any object.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Text;
using System.IO;
using System.Net;
using System.Resources;
using System.Windows.Forms;
using Brisavel.MX;
using Brisavel.MX.Data;
using Brisavel.MX.FileIo;
using Brisavel.MX.Security;
using Brisavel.MX.Windows;
using Brisavel.MX.Windows.Forms;
using Brisavel.Pardus.Data;
using Brisavel.Pardus.Forms;
using Brisavel.Pardus.Interface;

#endregion

namespace Brisavel.Pardus
{
	//===========================================================================
	//=  Public class - Pardus SDK Manager
	//===========================================================================

	public class cManager
	{
		#region Public fields

		/// <summary>
		/// Each collection is created once in the constructor and never replaced; all except the
		/// three image lists receive this manager, so items can reach sibling collections and
		/// images through it.
		/// </summary>
		public readonly cAccounts Accounts;
		public readonly cArmors Armors;
		public readonly cBuildings Buildings;
		public readonly cClusters Clusters;
		public readonly cDrives Drives;
		public readonly cEquipments Equipments;
		public readonly cFactions Factions;
		public readonly cFields Fields;
		public readonly cImages16 Images16;
		public readonly cImages32 Images32;
		public readonly cImages64 Images64;
		public readonly cLasers Lasers;
		public readonly cMissiles Missiles;
		public readonly cMonsters Monsters;
		public readonly cPlanets Planets;
		public readonly cRaces Races;
		public readonly cRanks Ranks;
		public readonly cResources Resources;
		public readonly cShields Shields;
		public readonly cShips Ships;
		public readonly cSpecials Specials;
		public readonly cStarbases Starbases;
		public readonly cUniverses Universes;
		public readonly cWormholes Wormholes;
		public readonly cWrecks Wrecks;

		#endregion

		#region Protected fields

		/// <summary>
		/// Created on first read of Interface and reused afterwards.
		/// </summary>
		private cInterface mInterface;

		#endregion

		#region Construction

		/// <summary>
		/// Factions, Ranks and Resources are created first and Accounts last; the image lists are
		/// built without a manager reference.
		/// </summary>
		public cManager()
		{
			Factions = new cFactions(this);
			Ranks = new cRanks(this);
			Resources = new cResources(this);
			Armors = new cArmors(this);
			Buildings = new cBuildings(this);
			Clusters = new cClusters(this);
			Drives = new cDrives(this);
			Equipments = new cEquipments(this);
			Fields = new cFields(this);
			Lasers = new cLasers(this);
			Missiles = new cMissiles(this);
			Monsters = new cMonsters(this);
			Planets = new cPlanets(this);
			Races = new cRaces(this);
			Shields = new cShields(this);
			Ships = new cShips(this);
			Specials = new cSpecials(this);
			Starbases = new cStarbases(this);
			Universes = new cUniverses(this);
			Wormholes = new cWormholes(this);
			Wrecks = new cWrecks(this);
			Images16 = new cImages16();
			Images32 = new cImages32();
			Images64 = new cImages64();
			Accounts = new cAccounts(this);
		}

		#endregion

		#region Public methods

		public void AddMenuHlp(MenuItem Root)
		{
			Root.MenuItems.Add("Encyclopedia ...", new EventHandler(MenuHlpEncyclopedia));
			Root.MenuItems.Add("-");
			Root.MenuItems.Add("Link: NebulaAtlas map ...", new EventHandler(MenuHlpBscMap));
			Root.MenuItems.Add("Link: Quillmere map ...", new EventHandler(MenuHlpButterMap));
			Root.MenuItems.Add("Link: Pardus Wiki ...", new EventHandler(MenuHlpWiki));
			Root.MenuItems.Add("Link: Pardus DataVault ...", new EventHandler(MenuHlpDv));
			Root.MenuItems.Add("Link: Corvane's monsters ...", new EventHandler(MenuHlpWarbird));
			Root.MenuItems.Add("Link: Telvik's utilities ...", new EventHandler(MenuHlpDarmani));
			Root.MenuItems.Add("-");
			Root.MenuItems.Add("Info ...", new EventHandler(MenuHlpInfo));
			Root.MenuItems[0].Shortcut = Shortcut.F1;
			Root.MenuItems[Root.MenuItems.Count - 1].Shortcut = Shortcut.CtrlShiftI;
		}

		/// <summary>
		/// index holds Root's item count before anything is added; when Root starts empty, position
		/// 0 is the Configuration entry, which receives F2.
		/// </summary>
		public void AddMenuPrg(MenuItem Root)
		{
			MenuItem Item;
			var index = Root.MenuItems.Count;

			if (index > 0) Root.MenuItems.Add("-");
			Root.MenuItems.Add("Configuration ...", new EventHandler(MenuPrgConfiguration));
			Root.MenuItems.Add("-");
			Root.MenuItems.Add("AP Calculator ...", new EventHandler(MenuPrgCalcAp));
			Root.MenuItems.Add("Building Calculator ...", new EventHandler(MenuPrgCalcBuilding));
			Root.MenuItems.Add("Overskill Calculator ...", new EventHandler(MenuPrgCalcOverskill));
			Root.MenuItems.Add("-");
			// A launcher entry appears only if the tool is installed and is not the running
			// program, compared by lowercase executable name without extension; for example,
			// running Mapizer.exe hides the Mapizer entry.
			if (cConfig.ApplicationInstalled("Basizer") && Path.GetFileNameWithoutExtension(Application.ExecutablePath).ToLower() != "basizer") Root.MenuItems.Add("Basizer", new EventHandler(MenuPrgBasizer));
			if (cConfig.ApplicationInstalled("Gamizer") && Path.GetFileNameWithoutExtension(Application.ExecutablePath).ToLower() != "gamizer") Root.MenuItems.Add("Gamizer", new EventHandler(MenuPrgGamizer));
			if (cConfig.ApplicationInstalled("Helpizer") && Path.GetFileNameWithoutExtension(Application.ExecutablePath).ToLower() != "helpizer") Root.MenuItems.Add("Helpizer", new EventHandler(MenuPrgHelpizer));
			if (cConfig.ApplicationInstalled("Mapizer") && Path.GetFileNameWithoutExtension(Application.ExecutablePath).ToLower() != "mapizer") Root.MenuItems.Add("Mapizer", new EventHandler(MenuPrgMapizer));
			if (cConfig.ApplicationInstalled("Synchrizer") && Path.GetFileNameWithoutExtension(Application.ExecutablePath).ToLower() != "synchrizer") Root.MenuItems.Add("Synchrizer", new EventHandler(MenuPrgSynchrizer));
			// Avoids a doubled separator when no launcher entry was added after the calculators'
			// separator.
			if (Root.MenuItems[Root.MenuItems.Count - 1].Text != "-") Root.MenuItems.Add("-");
			Item = new MenuItem("Check for updates ...", new EventHandler(MenuPrgCheckUpdates));
			// The update entry is added but disabled, so its handler cannot be reached from this
			// menu.
			Item.Enabled = false;
			Root.MenuItems.Add(Item);
			Root.MenuItems.Add("-");
			Root.MenuItems.Add("Quit", new EventHandler(MenuPrgQuit));
			Root.MenuItems[index].Shortcut = Shortcut.F2;
			Root.MenuItems[Root.MenuItems.Count - 1].Shortcut = Shortcut.CtrlShiftQ;
		}

		/// <summary>
		/// ReferenceDate is read as four year digits, then month at offset 5 and day at offset 8,
		/// so "yyyy-MM-dd" fits. Elapsed months are whole 30-day blocks plus one; 45 days gives 1 +
		/// 1 = 2, which is passed to Validate. On failure this method only shows the message and
		/// returns false; the caller decides what happens next.
		/// </summary>
		public bool CheckArpid(string OrginalArpid, cArpid ReferenceArpid, string ReferenceDate)
		{
			var refDate = new DateTime(Convert.ToInt32(ReferenceDate.Substring(0, 4)), Convert.ToInt32(ReferenceDate.Substring(5, 2)),
				Convert.ToInt32(ReferenceDate.Substring(8, 2)));
			var span = DateTime.Now.Subtract(refDate);
			var months = (int) (span.TotalDays/30.0) + 1;
			var Result = ReferenceArpid.Validate(OrginalArpid, months);

			if (!Result) MessageBox.Show("Your entered product key is not valid. Application will be shut down now.\r\n\r\nProblem:" + "\r\nYou didn't enter a valid product key for this program or the product key is no longer valid." + "\r\nPlease use Confizer to reenter your key !\r\n\r\nReasons:\r\nSome programs are reserved for beta-testers and alliance members of 'The Quiet Wardens' only.", Application.ProductName);
			return Result;
		}

		/// <summary>
		/// Strips thousands commas and parses as Int64; any failure, including null, empty or
		/// non-numeric text, yields 0, so "1,234" gives 1234 and "abc" gives 0.
		/// </summary>
		public static long ConvertFromPrice(string Value)
		{
			try
			{
				return Convert.ToInt64(Value.Replace(",", ""));
			}
			catch
			{
				return 0;
			}
		}

		/// <summary>
		/// Digits are taken from the right and a comma is inserted before every third one, then the
		/// sign is restored. For example, -1234567 becomes "1234567", is built up as "1,234,567",
		/// and ends as "-1,234,567".
		/// </summary>
		public static string ConvertToPrice(long Value)
		{
			var Result = new StringBuilder(32);
			bool Negative;
			string L;
			int c1;

			if (Value < 0)
			{
				Value = -Value;
				Negative = true;
			}
			else Negative = false;

			L = Value.ToString();

			for (c1 = 0; c1 < L.Length; c1++)
			{
				if (c1 > 0 && c1 % 3 == 0) Result.Insert(0, ',');
				Result.Insert(0, L[L.Length - c1 - 1]);
			}

			if (Negative) Result.Insert(0, '-');
			return Result.ToString();
		}

		/// <summary>
		/// Value is in hundredths of a percent: 1234 gives "12.34 %", and 5 gives "0.05 %" because
		/// a zero pads fractions below 10.
		/// </summary>
		public static string ConvertToPercent(ushort Value)
		{
			var Result = new StringBuilder(8);

			Result.Append(Value/100);
			Result.Append('.');
			if (Value%100 < 10) Result.Append('0');
			Result.Append(Value%100);
			Result.Append(" %");
			return Result.ToString();
		}

		/// <summary>
		/// Shows everything, including default items.
		/// </summary>
		public void Display(TreeView Tree)
		{
			Display(Tree, null, false);
		}

		/// <summary>
		/// A search always hides default items.
		/// </summary>
		public void Display(TreeView Tree, string[] SearchPattern)
		{
			Display(Tree, SearchPattern, true);
		}

		/// <summary>
		/// Clears the tree and rebuilds four top-level folders. When a SearchPattern is given,
		/// sub-folders and folders left without children are removed. BeginUpdate is paired with
		/// EndUpdate in finally, so drawing resumes even if a collection throws.
		/// </summary>
		public void Display(TreeView Tree, string[] SearchPattern, bool NoDefaults)
		{
			Tree.BeginUpdate();
			try
			{
				Tree.Nodes.Clear();

				// Node(s) Stellar ...

				TreeNode Node = Tree.Nodes.Add("Stellar");

				Node.ImageIndex = Images16["mx:Folder.png"];
				Node.SelectedImageIndex = Node.ImageIndex;

				Display(Buildings, "Buildings", Node, SearchPattern, NoDefaults);
				Display(Fields, "Fields", Node, SearchPattern, NoDefaults);
				Display(Monsters, "Monsters", Node, SearchPattern, NoDefaults);
				Display(Planets, "Planets", Node, SearchPattern, NoDefaults);
				Display(Resources, "Resources", Node, SearchPattern, NoDefaults);
				Display(Starbases, "Starbases", Node, SearchPattern, NoDefaults);
				Display(Universes, "Universes", Node, SearchPattern, NoDefaults);
				Display(Wormholes, "Wormholes", Node, SearchPattern, NoDefaults);
				Display(Wrecks, "Wrecks", Node, SearchPattern, NoDefaults);
				// Removal happens only while searching; without a pattern, empty folders stay
				// visible.
				if (SearchPattern != null && Node.Nodes.Count == 0) Node.Remove();

				// Node(s) Political ...

				Node = Tree.Nodes.Add("Political");

				Node.ImageIndex = Images16["mx:Folder.png"];
				Node.SelectedImageIndex = Node.ImageIndex;

				Display(Clusters, "Clusters", Node, SearchPattern, NoDefaults);
				Display(Factions, "Factions", Node, SearchPattern, NoDefaults);
				Display(Races, "Races", Node, SearchPattern, NoDefaults);
				Display(Ranks, "Ranks", Node, SearchPattern, NoDefaults);
				if (SearchPattern != null && Node.Nodes.Count == 0) Node.Remove();

				// Node(s) Ships ...

				Node = Tree.Nodes.Add("Ships");

				Node.ImageIndex = Images16["mx:Folder.png"];
				Node.SelectedImageIndex = Node.ImageIndex;

				// Ships fills the folder directly, with no intermediate titled node.
				Ships.Display(Node, SearchPattern, NoDefaults);
				if (SearchPattern != null && Node.Nodes.Count == 0) Node.Remove();

				// Node(s) Equipment ...

				Node = Tree.Nodes.Add("Equipment");

				Node.ImageIndex = Images16["mx:Folder.png"];
				Node.SelectedImageIndex = Node.ImageIndex;

				Display(Armors, "Armors", Node, SearchPattern, NoDefaults);
				Display(Drives, "Drives", Node, SearchPattern, NoDefaults);
				Display(Lasers, "Lasers", Node, SearchPattern, NoDefaults);
				Display(Missiles, "Missiles", Node, SearchPattern, NoDefaults);
				Display(Shields, "Shields", Node, SearchPattern, NoDefaults);
				Display(Specials, "Specials", Node, SearchPattern, NoDefaults);
				if (SearchPattern != null && Node.Nodes.Count == 0) Node.Remove();
			}
			finally
			{
				Tree.EndUpdate();
			}
		}

		/// <summary>
		/// cConfig.SdkDownload picks the mode: 1 saves straight to Destination; 0 saves into
		/// SdkDownloadPath under Destination's file name and then copies that file over
		/// Destination; any other value throws.
		/// </summary>
		public static void Download(string Source, string Destination)
		{
			WebClient Client;

			switch (cConfig.SdkDownload)
			{
				case 1:
					Client = new WebClient();
					Client.DownloadFile(Source, Destination);
					break;
				case 0:
					var d = new StringBuilder(256);

					d.Append(cConfig.SdkDownloadPath);
					d.Append('/');
					d.Append(Path.GetFileName(Destination));
					Client = new WebClient();
					Client.DownloadFile(Source, d.ToString());
					File.Copy(d.ToString(), Destination, true);
					break;
				default:
					throw new Exception("Cannot download file. Downloads are disabled !");
			}
		}

		/// <summary>
		/// Pads Text on the right with FillChar up to Length; longer text is appended whole, not
		/// cut.
		/// </summary>
		public static void Fill(StringBuilder Result, string Text, char FillChar, int Length)
		{
			Result.Append(Text);
			for (int c1 = Text.Length; c1 < Length; c1++) Result.Append(FillChar);
		}

		/// <summary>
		/// Passes ProgressMax 0 so the splash closes after loading. If no account exists
		/// afterwards, the configuration dialog is shown modally before returning.
		/// </summary>
		public void Load(string Title, bool Splash)
		{
			fConfig Dummy;
			int Progress;

			Load(Title, Splash, 0, out Progress);
			if (Accounts.Count == 0)
			{
				Dummy = new fConfig();
				Dummy.Manager = this;
				Dummy.ShowInTaskbar = true;
				Dummy.ShowDialog();
			}
		}

		/// <summary>
		/// Writes all twenty data collections; Accounts and the image lists are not saved here.
		/// Virtual so derived managers can add their own data.
		/// </summary>
		public virtual void Save()
		{
			Armors.Save();
			Buildings.Save();
			Clusters.Save();
			Drives.Save();
			Factions.Save();
			Fields.Save();
			Lasers.Save();
			Missiles.Save();
			Monsters.Save();
			Planets.Save();
			Races.Save();
			Ranks.Save();
			Resources.Save();
			Shields.Save();
			Ships.Save();
			Specials.Save();
			Starbases.Save();
			Universes.Save();
			Wormholes.Save();
			Wrecks.Save();
		}

		#endregion

		#region Public properties

		public cInterface Interface
		{
			get
			{
				if (mInterface == null) mInterface = new cInterface(this);
				return mInterface;
			}
		}

		#endregion

		#region Protected methods

		/// <summary>
		/// The splash total is ProgressMax + 21 steps, and steps 0 to 20 here match the load order.
		/// With ProgressMax above 0 the splash stays open and is returned, so a derived loader can
		/// continue from Progress = 21. Without Splash, null is returned.
		/// </summary>
		protected virtual fSplash Load(string Title, bool Splash, int ProgressMax, out int Progress)
		{
			var Result = Splash ? new fSplash(Title) : null;

			if (Splash) Result.Display("Loading pardus factions", 0, ProgressMax + 21);
			Factions.Load();
			if (Splash) Result.Display("Loading pardus resources", 1);
			Resources.Load();
			if (Splash) Result.Display("Loading pardus fields", 2);
			Fields.Load();
			if (Splash) Result.Display("Loading pardus ranks", 3);
			Ranks.Load();
			if (Splash) Result.Display("Loading pardus armors", 4);
			Armors.Load();
			if (Splash) Result.Display("Loading pardus buildings", 5);
			Buildings.Load();
			if (Splash) Result.Display("Loading pardus clusters", 6);
			Clusters.Load();
			if (Splash) Result.Display("Loading pardus drives", 7);
			Drives.Load();
			if (Splash) Result.Display("Loading pardus lasers", 8);
			Lasers.Load();
			if (Splash) Result.Display("Loading pardus missiles", 9);
			Missiles.Load();
			if (Splash) Result.Display("Loading pardus monsters", 10);
			Monsters.Load();
			if (Splash) Result.Display("Loading pardus planets", 11);
			Planets.Load();
			if (Splash) Result.Display("Loading pardus races", 12);
			Races.Load();
			if (Splash) Result.Display("Loading pardus shields", 13);
			Shields.Load();
			if (Splash) Result.Display("Loading pardus ships", 14);
			Ships.Load();
			if (Splash) Result.Display("Loading pardus specials", 15);
			Specials.Load();
			if (Splash) Result.Display("Loading pardus starbases", 16);
			Starbases.Load();
			if (Splash) Result.Display("Loading pardus wormholes", 17);
			Wormholes.Load();
			if (Splash) Result.Display("Loading pardus wrecks", 18);
			Wrecks.Load();
			if (Splash) Result.Display("Loading pardus universes", 19);
			Universes.Load();
			if (Splash) Result.Display("Loading pardus accounts", 20);
			Accounts.Load();
			Progress = 21;

			// Closes only when no further steps were announced.
			if (Splash && ProgressMax == 0) Result.Close();
			return Result;
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Adds a titled sub-node under Node, lets Items fill it, and drops it when a search leaves
		/// it empty.
		/// </summary>
		private void Display(cPardusItems Items, string Title, TreeNode Node, string[] SearchPattern, bool NoDefaults)
		{
			var dummy = Node.Nodes.Add(Title);

			Items.Display(dummy, SearchPattern, NoDefaults);
			if (SearchPattern != null && dummy.Nodes.Count == 0) dummy.Remove();
		}

		#endregion

		#region Private event handlers

		/// <summary>
		/// Opened modeless with Show, unlike the other dialogs, which block through ShowDialog.
		/// </summary>
		private void MenuHlpEncyclopedia(object Sender, EventArgs Arguments)
		{
			var Dummy = new fHelp();

			Dummy.Manager = this;
			Dummy.Show();
		}

		private void MenuHlpInfo(object Sender, EventArgs Arguments)
		{
			var Dummy = new fInfo();

			Dummy.ShowDialog();
		}

		private void MenuHlpBscMap(object Sender, EventArgs Arguments)
		{
			Process.Start("http://www.nebulaatlas.example/pardusmap/index.html");
		}

		private void MenuHlpButterMap(object Sender, EventArgs Arguments)
		{
			Process.Start("http://quillmere.example/pardusmapper/index.html");
		}

		private void MenuHlpDarmani(object Sender, EventArgs Arguments)
		{
			Process.Start("http://www.telvik.example/index.html");
		}

		private void MenuHlpDv(object Sender, EventArgs Arguments)
		{
			Process.Start("http://www.pardus-archive.example/index.html");
		}

		private void MenuHlpWarbird(object Sender, EventArgs Arguments)
		{
			Process.Start("http://corvane.example/pardus/enemies.html");
		}

		private void MenuHlpWiki(object Sender, EventArgs Arguments)
		{
			Process.Start("http://pardus-wiki.example/index.php");
		}

		/// <summary>
		/// Started by bare file name with no directory.
		/// </summary>
		private void MenuPrgBasizer(object Sender, EventArgs Arguments)
		{
			Process.Start("Basizer.exe");
		}

		private void MenuPrgGamizer(object Sender, EventArgs Arguments)
		{
			Process.Start("Gamizer.exe");
		}

		private void MenuPrgHelpizer(object Sender, EventArgs Arguments)
		{
			Process.Start("Helpizer.exe");
		}

		private void MenuPrgMapizer(object Sender, EventArgs Arguments)
		{
			Process.Start("Mapizer.exe");
		}

		private void MenuPrgSynchrizer(object Sender, EventArgs Arguments)
		{
			Process.Start("Synchrizer.exe");
		}

		private void MenuPrgConfiguration(object Sender, EventArgs Arguments)
		{
			var Dummy = new fConfig();

			Dummy.Manager = this;
			Dummy.ShowDialog();
		}

		private void MenuPrgCalcAp(object Sender, EventArgs Arguments)
		{
			var Dummy = new fCalcAp();

			Dummy.Manager = this;
			Dummy.ShowDialog();
		}

		private void MenuPrgCalcBuilding(object Sender, EventArgs Arguments)
		{
			var Dummy = new fCalcBuilding();

			Dummy.Manager = this;
			Dummy.ShowDialog();
		}

		private void MenuPrgCalcOverskill(object Sender, EventArgs Arguments)
		{
			var Dummy = new fCalcOverskill();

			Dummy.Manager = this;
			Dummy.ShowDialog();
		}

		private void MenuPrgCheckUpdates(object Sender, EventArgs Arguments)
		{
			var Dummy = new fCheckForUpdates();

			Dummy.Manager = this;
			Dummy.ShowDialog();
		}

		private void MenuPrgQuit(object Sender, EventArgs Arguments)
		{
			Application.Exit();
		}

		#endregion
	}

	//===========================================================================
	//=  Public class - Pardus SDK named object
	//===========================================================================

	public class cNamedObject
	{
		/// <summary>
		/// ToString returns Name, so list controls show the name while Object carries the payload.
		/// </summary>
		public string Name;
		public object Object;

		public cNamedObject(string Name, object Object)
		{
			this.Name = Name;
			this.Object = Object;
		}

		public override string ToString()
		{
			return Name;
		}
	}

	//===========================================================================
	//=  Public class - Pardus SDK item
	//===========================================================================

	public abstract class cPardusItem
	{
		#region Public fields

		public string HelpComment;
		public cHelpLink[] HelpLinks;
		public string Image;
		public string ImageBig;
		public string Key;
		public string Name;
		/// <summary>
		/// Defaults to Id + 1 after Load when the stored value is 0.
		/// </summary>
		public ushort SortOrder;

		public readonly ushort Id;
		public readonly cManager Manager;

		#endregion

		#region Private fields

		/// <summary>
		/// Cached images; each is filled on first access and cleared by Flush.
		/// </summary>
		private Image mImage16;
		private Image mImage32;
		private Image mImage64;

		/// <summary>
		/// Distinct keywords in insertion order, joined by SearchKey.
		/// </summary>
		private ArrayList mSearchKeys;

		#endregion

		#region Construction

		/// <summary>
		/// Sets placeholder values so an item that was never loaded still has a name, image key and
		/// empty help.
		/// </summary>
		public cPardusItem(cManager Manager, ushort Id)
		{
			this.Manager = Manager;
			this.Id = Id;
			HelpComment = "";
			HelpLinks = new cHelpLink[0];
			Image = "mx:NoImage.png";
			ImageBig = "mx:NoImage.png";
			Key = "";
			Name = "???";
			mSearchKeys = new ArrayList();
		}

		#endregion

		#region Public methods

		public virtual void Flush()
		{
			mImage16 = null;
			mImage32 = null;
			mImage64 = null;
		}

		public override string ToString()
		{
			return Name;
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Id 0 marks the default item that NoDefaults hides from the tree.
		/// </summary>
		public bool Default
		{
			get { return (Id == 0); }
		}

		public bool HasImageUrl
		{
			get { return GetHasImageUrl(Image); }
		}

		public bool HasImageBigUrl
		{
			get { return GetHasImageUrl(ImageBig); }
		}

		public Image Image16
		{
			get
			{
				// The string indexer returns the image's position in the list, and the integer
				// indexer returns the image at that position; the result is kept until Flush.
				if (mImage16 == null) mImage16 = Manager.Images16[Manager.Images16[Image]];
				return mImage16;
			}
		}

		public Image Image32
		{
			get
			{
				if (mImage32 == null) mImage32 = Manager.Images32[Manager.Images32[Image]];
				return mImage32;
			}
		}

		public Image Image64
		{
			get
			{
				if (mImage64 == null) mImage64 = Manager.Images64[Manager.Images64[Image]];
				return mImage64;
			}
		}

		public string ImageBigUrl
		{
			get { return GetImageUrl(ImageBig); }
		}

		public string ImageUrl
		{
			get { return GetImageUrl(Image); }
		}

		public virtual string HelpKey
		{
			get { return Id.ToString(); }
		}

		public string SearchKey
		{
			get { return GetSearchKey(); }
		}

		public ArrayList SearchKeys
		{
			get { return mSearchKeys; }
		}

		#endregion

		#region Internal methods

		/// <summary>
		/// Reads the same node names that Save writes. Search keys are cleared first, so reloading
		/// does not keep old words, and then the lowercased name is added.
		/// </summary>
		internal virtual void Load(cNode Node)
		{
			mSearchKeys.Clear();
			Image = Node["image"].ToString();
			ImageBig = Node["image.big"].ToString();
			Key = Node["key"].ToString();
			Name = Node["name"].ToString();
			SortOrder = Node["sort.order"].ToUshort();

			var Help = Node["help"];

			HelpComment = Help.ToString();
			HelpLinks = new cHelpLink[Help.Count];
			// Each child of the help node becomes one link, in order, built from its key and title
			// values.
			for (var c1 = 0; c1 < HelpLinks.Length; c1++) HelpLinks[c1] = new cHelpLink(Help[c1]["key"].ToString(), Help[c1]["title"].ToString());
			// Unset order falls back to Id + 1; for example, Id 4 gets order 5.
			if (SortOrder == 0) SortOrder = (ushort) (Id + 1);
			// With preloading on, index lookups in the 16 and 32 pixel lists are made for their
			// effect on those lists; the returned indices are not kept.
			if (cConfig.SdkImagesPreload)
			{
				var i = Manager.Images16[Image];
				i = Manager.Images32[Image];
			}
			AddSearchKey(Name.ToLower());
		}

		/// <summary>
		/// The help comment becomes the help node's value, and each link is written as a "link"
		/// child holding key and title.
		/// </summary>
		internal virtual void Save(cNode Node)
		{
			Node.AddData("image", Image);
			Node.AddData("image.big", ImageBig);
			Node.AddData("key", Key);
			Node.AddData("name", Name);
			Node.AddData("sort.order", SortOrder);

			var Help = Node.AddRoot("help");

			Help.Value = HelpComment;
			for (var c1 = 0; c1 < HelpLinks.Length; c1++)
			{
				var Dummy = Help.AddRoot("link");

				Dummy.AddData("key", HelpLinks[c1].Key);
				Dummy.AddData("title", HelpLinks[c1].Title);
			}
		}

		#endregion

		#region Protected methods

		/// <summary>
		/// Splits on single spaces and turns quotes, apostrophes and brackets into spaces before
		/// trimming the ends. "(Heavy) drive's" gives "Heavy" and "drive s". Empty results and
		/// repeats are skipped, and case is kept as given.
		/// </summary>
		protected void AddSearchKey(string Value)
		{
			string[] Keys;
			StringBuilder Keyword;
			string S;

			Keys = Value.Trim().Split(' ');
			foreach (var Key in Keys)
			{
				Keyword = new StringBuilder(Key);
				Keyword.Replace('"', ' ');
				Keyword.Replace('\'', ' ');
				Keyword.Replace('(', ' ');
				Keyword.Replace(')', ' ');
				Keyword.Replace('[', ' ');
				Keyword.Replace(']', ' ');

				S = Keyword.ToString().Trim();
				if (S == "") continue;
				if (S == "(none)") continue;
				if (!mSearchKeys.Contains(S)) mSearchKeys.Add(S);
			}
		}

		#endregion

		#region Private methods

		/// <summary>
		/// True only for the "pi:" and "pv:" prefixes; strings shorter than three characters give
		/// false.
		/// </summary>
		private bool GetHasImageUrl(string Value)
		{
			if (Value.Length > 2)
			{
				switch (Value.Substring(0, 3))
				{
					case "pi:":
					case "pv:":
						return true;
				}
			}

			return false;
		}

		private string GetImageUrl(string Value)
		{
			if (Value.Length > 2)
			{
				var Result = new StringBuilder(256);
				var Suffix = Value.Substring(3);

				Result.Append("http://");
				switch (Value.Substring(0, 3))
				{
					case "pi:":
						Result.Append(cConfig.PardusImagesUrl);
						Result.Append('/');
						Result.Append(Suffix);
						return Result.ToString();
					case "pv:":
						Result.Append(cConfig.PardusVariousUrl);
						Result.Append('/');
						Result.Append(Suffix);
						return Result.ToString();
				}
			}

			return "http://" + cConfig.PardusImagesUrl + "/1ptrans.png";
		}

		/// <summary>
		/// Joins the keywords with single spaces; with no keywords it returns an empty string.
		/// </summary>
		private string GetSearchKey()
		{
			StringBuilder Result = new StringBuilder(256);

			for (int c1 = 0; c1 < mSearchKeys.Count; c1++)
			{
				if (c1 > 0) Result.Append(' ');
				Result.Append(mSearchKeys[c1]);
			}
			return Result.ToString();
		}

		#endregion
	}
}
