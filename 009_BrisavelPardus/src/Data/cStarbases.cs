using System;
using System.Collections;
using System.Windows.Forms;

using Brisavel;
using Brisavel.MX;
using Brisavel.MX.Data;

namespace Brisavel.Pardus.Data {
	/// <summary>
	/// Starbase item
	/// </summary>
	public class cStarbase : cPardusItem {
		/************
		*	Fields	*
		*************/
		public cBuildFields BuildFields;
		/// <summary>
		/// Set to the default faction in the constructor so an unloaded starbase never holds a null
		/// faction.
		/// </summary>
		public cFaction Faction;
		public bool PlayerOwned;
		public byte Stage;
		public cProduction Production;
		public cUpkeep Upkeep;
		/********************
		*	Constructor		*
		*********************/
		public cStarbase(cManager Manager, ushort Id) : base(Manager, Id) {
			// All sub-objects are created up front so Load can fill them and Save can write them
			// without null checks.
			BuildFields = new cBuildFields(Manager);
			Faction = Manager.Factions.Default;
			Production = new cProduction(Manager);
			Upkeep = new cUpkeep(Manager);
		}
		/**************
		*	Indexer	*
		***************/
		/// <summary>
		/// Searchable help key
		/// </summary>
		public override string HelpKey {
			get { return "starbase" + Id.ToString(); }
		}
		/// <summary>
		/// Load an item from the given node
		/// </summary>
		/// <param name="Node">Serialization node</param>
		internal override void Load(cNode Node) {
			base.Load(Node);

			// Load reads the nodes in the same order and with the same keys Save writes them.
			BuildFields.Load(Node["build.fields"]);
			Faction = Manager.Factions[Node["faction"].ToUshort()];
			PlayerOwned = Node["player.owned"].ToBool();
			Stage = Node["stage"].ToByte();
			
			Production.Load(Node["production"]);
			Upkeep.Load(Node["upkeep"]);
			
			// Search keys ..
			AddSearchKey("starbase ");
			if (PlayerOwned)
				AddSearchKey("player");
			// The faction name is lower-cased so searches match whatever the name's casing.
			AddSearchKey(Faction.Name.ToLower());
		}
		/// <summary>
		/// Save an item to the given node
		/// </summary>
		/// <param name="Node">Serialization node</param>
		internal override void Save(cNode Node) {
			base.Save(Node);

			BuildFields.Save(Node.AddRoot("build.fields"));
			Node.AddData("faction", Faction.Id);
			Node.AddData("player.owned", PlayerOwned);
			Node.AddData("stage", Stage);
			
			Production.Save(Node.AddRoot("production"));
			Upkeep.Save(Node.AddRoot("upkeep"));
		}
	}
	/// <summary>
	/// Starbases list
	/// </summary>
	public class cStarbases : cPardusItems {
		/******************
		*	Constructor	*
		*******************/
		public cStarbases(cManager Manager) : base(Manager) {}
		/***********
		*	Misc.	*
		************/
		public void Display(ComboBox Box, cStarbase Selected, bool NoDefault, bool PlayerOwned) {
			// Lock box ..
			Box.BeginUpdate();
			// Unlike the ship and special lists, this box is cleared before it is filled.
			try {
				cStarbase s;
				cNamedObject o;
				ushort[] xs = IdsSorted;
			
				// Fill ..
				Box.Items.Clear();
				for (int i = 0; i < xs.Length; i++) {
					s = (cStarbase) mItems[xs[i]];
					// Skip default ?
					if (NoDefault && s.Default)
						continue;
					// Match player owned ?
					if (s.PlayerOwned == PlayerOwned) {
						// Only starbases whose PlayerOwned flag equals the argument are listed;
						// the default item is dropped only when NoDefault is set.
						o = new cNamedObject(s.ToString(), s);
						Box.Items.Add(o);
						if (s == Selected)
							Box.SelectedItem = o;
					}
				}
			}
			finally {
				Box.EndUpdate();
			}
		}
		/// <summary>
		/// Load starbases data
		/// </summary>
		public override void Load() {
			// Must use the same path and root key as Save.
			Load(cConfig.SdkDataPath + @"/Starbases.mxf", "brisavel.pardus.sdk.starbases");
		}
		/// <summary>
		/// Save starbases data
		/// </summary>
		public override void Save() {
			Save(cConfig.SdkDataPath + @"/Starbases.mxf", "brisavel.pardus.sdk.starbases");
		}
		/**************
		*	Indexer	*
		***************/
		/// <summary>
		/// Return the starbase having the given Id
		/// Return the default starbase if none found
		/// </summary>
		public cStarbase this[ushort Id] {
			get { return (cStarbase) Get(Id); }
		}
		/// <summary>
		/// Return the starbase matching the given settings
		/// Raise an exception if none found
		/// </summary>
		public cStarbase this[cFaction Faction, byte Stage, bool PlayerOwned] {
			// Throws when no starbase matches, unlike the Id indexer, which falls back to the
			// default.
			get { return Get(Faction, Stage, PlayerOwned); }
		}
		/// <summary>
		/// Return the default starbase
		/// </summary>
		public cStarbase Default {
			// Id 0 is the default starbase.
			get { return (cStarbase) Get((ushort) 0); }
		}
		/// <summary>
		/// Add a new starbase from the collection
		/// </summary>
		/// <param name="Id">Starbase id</param>
		/// <returns>
		/// Return the new starbase
		/// </returns>
		protected override cPardusItem Add(ushort Id) {
			return new cStarbase(Manager, Id);
		}
		/***************
		*	Internal	*
		****************/
		private cStarbase Get(cFaction Faction, byte Stage, bool PlayerOwned) {
			// The search runs in hash order, so if two starbases share faction, stage and
			// ownership, which one is returned is not fixed.
			IDictionaryEnumerator xEnum = mItems.GetEnumerator();
			cStarbase s;

			while (xEnum.MoveNext()) {
				s = (cStarbase) xEnum.Value;
				if (s.Faction == Faction && s.Stage == Stage && s.PlayerOwned == PlayerOwned)
					return s;
			}
		
			// Faction must not be null here, since its name goes into the message.
			throw new Exception("Invalid settings (Faction='" + Faction.Name + "', Stage=" + Stage.ToString() + ", PlayerOwned=" + (PlayerOwned ? "true" : "false") + ") !");
		}
	}
}
