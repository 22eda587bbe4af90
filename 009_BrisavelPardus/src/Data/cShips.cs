using System.Windows.Forms;

using Brisavel;
using Brisavel.MX;
using Brisavel.MX.Data;

namespace Brisavel.Pardus.Data {
	/// <summary>
	/// Ships stock clas
	/// </summary>
	public class cShips : cPardusItems {
		/******************
		*	Constructor	*
		*******************/
		public cShips(cManager Manager) : base(Manager) {}
		/***********
		*	Misc.	*
		************/
		/// <summary>
		/// Display items in a combo box
		/// </summary>
		/// <param name="Box">Destination box</param>
		/// <param name="Equipment">Selected ship</param>
		/// <param name="Faction">If given, filter ships from given faction only (or neutrals)</param>
		/// <param name="Category">If given (greater than zero), filter ships by given category</param>
		public void Display(ComboBox Box, cEquipment Equipment, cFaction Faction, byte Category) {
			// BeginUpdate defers repainting while items are added; the finally block always calls
			// EndUpdate so an exception mid-fill cannot leave the box frozen.
			Box.BeginUpdate();
			try {
				cEquipment i;
				int x;
				// IdsSorted gives the display order, so the box lists ships by that order rather
				// than by hash order. The box is not cleared first, so callers clear it before
				// calling if it already holds items.
				foreach (ushort cId in IdsSorted) {
					// Every item is cast to cEquipment, so the collection must hold only
					// equipment; the category test below still checks for cShip before casting.
					i = (cEquipment) mItems[cId];
				
					// Faction filter ?
					if (Faction != null && i.Faction != Faction && i.Faction != Manager.Factions.Neutral)
						continue;
				
					// Category filter ?
					if (Category > 0 && i is cShip && ((cShip) i).Category != Category)
						continue;
				
					// Add ..
					x = Box.Items.Add(new cNamedObject(i.ToString(), i));
					// Selected ?
					if (i == Equipment)
						Box.SelectedIndex = x;
				}
			}
			finally {
				Box.EndUpdate();
			}
		}
		/// <summary>
		/// Load ships data
		/// </summary>
		public override void Load() {
			// The file name and the root key must match the ones used by Save, or a saved file
			// cannot be read back.
			Load(cConfig.SdkDataPath + @"/Ships.mxf", "brisavel.pardus.sdk.ships");
		}
		/// <summary>
		/// Save ships data
		/// </summary>
		public override void Save() {
			Save(cConfig.SdkDataPath + @"/Ships.mxf", "brisavel.pardus.sdk.ships");
		}
		/**************
		*	Indexer	*
		***************/
		/// <summary>
		/// Return the ship having the given Id
		/// Return the default ship if none found
		/// </summary>
		public cShip this[ushort Id] {
			get { return (cShip) Get(Id); }
		}
		/// <summary>
		/// Return the default ship
		/// </summary>
		public cShip Default {
			// Id 0 is the default ship, the same item the indexer falls back to.
			get { return (cShip) Get((ushort) 0); }
		}
		/// <summary>
		/// Add a new ship from the collection
		/// </summary>
		/// <param name="Id">Ship id</param>
		/// <returns>
		/// Return the new ship
		/// </returns>
		protected override cPardusItem Add(ushort Id) {
			// Factory used by the base collection when loading, so every item in this collection
			// is a cShip.
			return new cShip(Manager, Id);
		}
	}
}
