using System.Windows.Forms;
using Brisavel.MX.Data;

namespace Brisavel.Pardus.Data {
	/// <summary>
	/// Special Equipment
	/// </summary>
	public class cSpecial : cEquipment {
		/**************
		*	Fields	*
		***************/
		public cFaction[] Outlawed;
		/// <summary>
		/// True when the file's "sensitive" entry is set; it is always written back by Save.
		/// </summary>
		public bool Sensitive;
		/********************
		*	Constructor	*
		*********************/
		public cSpecial(cManager Manager, ushort Id) : base(Manager, Id) {
			// Starts empty rather than null so Save and callers can loop over it without a null
			// check.
			Outlawed = new cFaction[0];
		}
		/**************
		*	Indexer	*
		***************/
		/// <summary>
		/// Searchable help key
		/// </summary>
		public override string HelpKey {
			// Example: special 12 gives the key "special12".
			get { return "special" + Id.ToString(); }
		}
		/// <summary>
		/// Load an item from the given node
		/// </summary>
		/// <param name="Node">Serialization node</param>
		internal override void Load(cNode Node) {
			base.Load(Node);
			
			// Sensitive ?
			Sensitive = Node.GetBool("sensitive");
			
			// Outlawed ..
			if (Node.Exists("outlawed")) {
				// Each child of "outlawed" holds one faction id; the array is sized to the child
				// count, so an empty node gives an empty array.
				cNode root_node = Node["outlawed"];
				Outlawed = new cFaction[root_node.Count];
				// Outlawed is only replaced when the node exists, so an item loaded without it
				// keeps its previous list.
				for (int i = 0; i < Outlawed.Length; i++)
					Outlawed[i] = Manager.Factions[root_node[i].ToUshort()];
			}
		}
		/// <summary>
		/// Save an item to the given node
		/// </summary>
		/// <param name="Node">Serialization node</param>
		internal override void Save(cNode Node) {
			// Base data is written first, then the fields of this class, in the same order Load
			// reads them.
			base.Save(Node);
			
			// Sensitive ..
			Node.AddData("sensitive", Sensitive);
			// Outlawed ..
			cNode root_node = Node.AddRoot("outlawed");
			// The root is always written, even when empty, so Load finds "outlawed" and rebuilds a
			// zero-length array.
			for (int i = 0; i < Outlawed.Length; i ++)
				root_node.AddData("item", Outlawed[i].Id);
		}
	}
	/// <summary>
	/// List of specials
	/// </summary>
	public class cSpecials : cPardusItems {
		/******************
		*	Constructor	*
		*******************/
		public cSpecials(cManager Manager) : base(Manager) {}
		/***********
		*	Misc.	*
		************/
		/// <summary>
		/// Display items in a combo box.
		/// </summary>
		/// <param name="Box">Destination box</param>
		/// <param name="Equipment">Selected special</param>
		/// <param name="Faction">If given, filter specials specific to given faction (or neutrals)</param>
		public void Display(ComboBox Box, cEquipment Equipment, cFaction Faction) {
			// Same as the four-argument overload with no "none" entry.
			Display(Box, Equipment, Faction, false);
		}
		/// <summary>
		/// Display items in a combo box.
		/// </summary>
		/// <param name="Box">Destination box</param>
		/// <param name="Equipment">Selected special</param>
		/// <param name="Faction">If given, filter specials specific to given faction (or neutrals)</param>
		/// <param name="DisplayNone">Set to true to force display a "none" special item</param>
		
		public void Display(ComboBox Box, cEquipment Equipment, cFaction Faction, bool DisplayNone) {
			Box.BeginUpdate();
			try {
				cEquipment o;
				int x;
				
				// Add the empty special ..
				if (DisplayNone) {
					// The "none" entry is the default special with id 0, added ahead of the sorted
					// items.
					o = Manager.Specials.Default;
					x = Box.Items.Add(new cNamedObject(o.ToString(), o));
					// Equipment must not be null when DisplayNone is true, since its Id is read
					// here.
					if (Equipment.Id == 0)
						Box.SelectedIndex = x;
				}
				
				// Add others specials ..
				foreach (ushort cId in IdsSorted) {
					// The sorted list may also contain id 0, so with DisplayNone the default item
					// can appear twice.
					o = (cEquipment) mItems[cId];
				
					// Faction filter ?
					if (Faction != null && o.Faction != Faction && o.Faction != Manager.Factions.Neutral)
						continue;
				
					// Add ..
					x = Box.Items.Add(new cNamedObject(o.ToString(), o));
					// Selected ?
					if (o == Equipment)
						Box.SelectedIndex = x;
				}
			}
			finally {
				Box.EndUpdate();
			}
		}
		/// <summary>
		/// Load specials data
		/// </summary>
		public override void Load() {
			// Must use the same path and root key as Save.
			Load(cConfig.SdkDataPath + @"/Specials.mxf", "brisavel.pardus.sdk.specials");
		}
		/// <summary>
		/// Save specials data
		/// </summary>
		public override void Save() {
			Save(cConfig.SdkDataPath + @"/Specials.mxf", "brisavel.pardus.sdk.specials");
		}
		/**************
		*	Indexer	*
		***************/
		/// <summary>
		/// Return the special having the given Id
		/// Return the default special if none found
		/// </summary>
		public cSpecial this[ushort Id] {
			get { return (cSpecial) Get(Id); }
		}
		/// <summary>
		/// Return the default special
		/// </summary>
		public cSpecial Default {
			// Id 0 is the default special, also the fallback of the indexer.
			get { return (cSpecial) Get(0); }
		}
		/// <summary>
		/// Add a new special from the collection
		/// </summary>
		/// <param name="Id">Special id</param>
		/// <returns>
		/// Return the new special
		/// </returns>
		protected override cPardusItem Add(ushort Id) {
			// Factory used on load, so every item here is a cSpecial.
			return new cSpecial(Manager, Id);
		}
	}
}
