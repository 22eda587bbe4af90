using System;
using System.Collections;
using System.Windows.Forms;

using Brisavel;
using Brisavel.MX;
using Brisavel.MX.Data;

namespace Brisavel.Pardus.Data {
	/// <summary>
	/// Starbases upkeep class
	/// </summary>
	public class cUpkeep {
		/********
		*	Ref	*
		*********/
		public readonly cManager Manager;
		/************
		*	Fields	*
		*************/
		private Hashtable mItems;
		/********************
		*	Constructor		*
		*********************/
		public cUpkeep(cManager Manager) {
			this.Manager = Manager;
			// Maps each cResource to its base ushort amount; each resource appears at most once.
			mItems = new Hashtable();
		}
		/***********
		*	Misc.	*
		************/
		/// <summary>
		/// Clear Items
		/// </summary>
		public void Clear() {
			mItems.Clear();
		}
		/// <summary>
		/// Display upkeep content on a ListView
		/// </summary>
		/// <param name="List">Destination box</param>
		/// <param name="Level">Field level to use for calculation</param>
		/// <param name="Ticks">Lenght of production in ticks to use for calculation</param>
		/// <returns>
		/// Return the total value of resources used
		/// </returns>
		public int Display(ListView List, byte Level, byte Ticks) {
			List.BeginUpdate();
			try {
				// The list must share the manager's 16-pixel image list for the item image indexes
				// below to resolve.
				List.SmallImageList = Manager.Images16.Images;
				List.Items.Clear();

				IDictionaryEnumerator xEnum;
				ListViewItem xItem;
				cResource r;
				int u;
				int t = 0;
				xEnum = mItems.GetEnumerator();
				while (xEnum.MoveNext()) {
					r = (cResource) xEnum.Key;
					// Each row shows the amount scaled to Level, and the last column shows that
					// amount over Ticks.
					u = this[r, Level];
					t += u;
					xItem = new ListViewItem(r.Name, Manager.Images16[r.Image]);
					xItem.Tag = r;
					xItem.SubItems.Add(u.ToString());
					xItem.SubItems.Add("9999");
					xItem.SubItems.Add((u * Ticks).ToString());
					List.Items.Add(xItem);
				}
				
				// Example: amounts 10 and 20 at level 1 over 6 ticks give (10 + 20) * 6 = 180.
				return t * Ticks;
			}
			finally{
				List.EndUpdate();
			}
		}
		/// <summary>
		/// Display upkeep content on a ListView and feed controls
		/// </summary>
		/// <param name="List">Destination box</param>
		/// <param name="Resources">Resources box linked to the given list</param>
		/// <param name="Amount">Amount box lined to the given list</param>
		public void Display(ListView List, ComboBox Resources, TextBox Amount) {
			List.BeginUpdate();
			try {
				List.SmallImageList = Manager.Images16.Images;
				List.Items.Clear();
				
				IDictionaryEnumerator xEnum;
				ListViewItem xItem;
				xEnum = mItems.GetEnumerator();
				while (xEnum.MoveNext()) {
					xItem = new ListViewItem(((cResource) xEnum.Key).Name, Manager.Images16[((cResource) xEnum.Key).Image]);
					xItem.Tag = xEnum.Key;
					xItem.SubItems.Add(xEnum.Value.ToString());
					List.Items.Add(xItem);
				}
			}
			finally{
				List.EndUpdate();
			}
			
			// Resources initial state
			Manager.Resources.Display(Resources, Manager.Resources.Default, false);
			// Resets the editor so the next change starts from the default resource and an amount
			// of zero.
			Amount.Text = "0";
		}
		/// <summary>
		/// Change the list according to box content
		/// </summary>
		/// <param name="Manager">SDK manager</param>
		/// <param name="List">Destination box</param>
		/// <param name="Resources">Resources box linked to the given list</param>
		/// <param name="Amount">Amount box lined to the given list</param>
		public static void DisplayChange(cManager Manager, ListView List, ComboBox Resources, TextBox Amount) {
			// Nothing is done when no resource is selected, or when the default resource is
			// selected.
			if (Resources.SelectedIndex < 0)
				return;

			cResource r = (cResource) ((cNamedObject) Resources.SelectedItem).Object;
			if (r.Default)
				return;
			
			ushort a;
			try {
				// Text that is not a valid ushort, including negative or too-large values, counts
				// as 0 and so removes the row.
				a = Convert.ToUInt16(Amount.Text);
			}
			catch {
				a = 0;
			}
			ListViewItem item;
			if (a > 0) {
				// Search ..
				for (int i = 0; i < List.Items.Count; i++) {
					item = List.Items[i];
					// The Tag holds the cResource itself, so rows are matched by reference.
					if (item.Tag == r) {
						item.SubItems[1].Text = a.ToString();
						return;
					}
				}
				// Insert ..
				item = new ListViewItem(r.Name, Manager.Images16[r.Image]);
				item.Tag = r;
				item.SubItems.Add(a.ToString());
				List.Items.Add(item);
			}
			else {
				// Search & remove ..
				for (int i = 0; i < List.Items.Count; i++) {
					item = List.Items[i];
					// The loop keeps going after a removal, so removing shifts the next row into
					// index i and skips it.
					if (item.Tag == r)
						item.Remove();
				}
			}
		}
		/// <summary>
		/// Update the collection according to list content
		/// </summary>
		/// <param name="List">Source box</param>
		public void DisplayUpdate(ListView List) {
			// Rebuilds the collection from the list; a row's Tag must be a cResource and column 1
			// must hold a valid ushort.
			mItems.Clear();
			for (int i = 0; i < List.Items.Count; i ++)
				mItems.Add(List.Items[i].Tag, Convert.ToUInt16(List.Items[i].SubItems[1].Text));
		}
		/// <summary>
		/// Calculate the total production according to content
		/// </summary>
		/// <param name="Level">Field level to use for calculation</param>
		/// <param name="Ticks">Lenght of production in ticks to use for calculation</param>
		/// <returns>
		/// Return calculated total production
		/// </returns>
		public int GetCapacity(byte Level, byte Ticks) {
			IDictionaryEnumerator xEnum;
			cResource r;
			int u;
			int t = 0;
			xEnum = mItems.GetEnumerator();
			while (xEnum.MoveNext()) {
				r = (cResource) xEnum.Key;
				u = this[r, Level];
				t += u;
			}
			
			// Same total as the level-based Display, without filling a list.
			return t * Ticks;
		}
		/**************
		*	Indexer	*
		***************/
		/// <summary>
		/// Return the upkeep according to given resource
		/// </summary>
		public ushort this[cResource Resource] {
			get {
				// Returns 0 for a resource with no entry, so callers need not check for it first.
				if (mItems.ContainsKey(Resource))
					return (ushort) mItems[Resource];
				else
					return 0;
			}
			set { Set(Resource, value); }
		}
		/// <summary>
		/// Calculate the upkeep according to given level
		/// </summary>
		public ushort this[cResource Resource, byte Level] {
			get {
				// Each level above 1 adds 40%, rounded to nearest. Example: 10 at level 3 gives 10
				// * 1.8 + 0.5 = 18.5, so 18.
				if (mItems.ContainsKey(Resource))
					return (ushort) (((ushort) mItems[Resource]) * (1 + (0.4 * (Level - 1))) + 0.5);
				else
					return 0;
			}
		}
		/// <summary>
		/// Calculate resources for given workers number
		/// </summary>
		public ushort this[cResource Resource, uint Workers, cField Field] {
			get { return Get(Resource, Workers, Field); }
		}
		/// <summary>
		/// Return resources owned by this stock
		/// </summary>
		public cResource[] Resources {
			get { return GetResources(); }
		}
		/***************
		*	Internal	*
		****************/
		internal void Load(cNode Node) {
			mItems.Clear();
			cNode n;
			for (int i = 0; i < Node.Count; i++) {
				n = Node[i];
				// A resource id appearing twice in the file makes Hashtable.Add throw.
				mItems.Add(Manager.Resources[n["id"].ToUshort()], n["amount"].ToUshort());
			}
		}
		internal void Save(cNode Node) {
			IDictionaryEnumerator xEnum = mItems.GetEnumerator();
			cNode n;
			while (xEnum.MoveNext()) {
				n = Node.AddRoot("item");
				n.AddData("id", ((cResource) xEnum.Key).Id);
				n.AddData("amount", (ushort) xEnum.Value);
			}
		}
		private ushort Get(cResource Resource, uint Workers, cField Field) {
			int u;
			// Throws when the resource has no entry, because unboxing null to ushort fails.
			u = (ushort) mItems[Resource];
			u *= (int) Workers;
			// Rounds amount * Workers / 200000 to nearest, then doubles it. Example: 100 * 3000 =
			// 300000, plus 500 gives 300500, divided by 100000 gives 3, so 6. The int product can
			// overflow once it exceeds int range.
			u += 500; // 0.5% more (because we divide by "100000" instead "200000")
			u /= 100000;
			
			return (ushort) (u * 2);
		}
		private cResource[] GetResources() {
			cResource[] xItems = new cResource[mItems.Count];
			IDictionaryEnumerator xEnum;
			int i = 0;
			xEnum = mItems.GetEnumerator();
			// The array order follows hash order, not load order.
			while (xEnum.MoveNext())
				xItems[i ++] = (cResource) xEnum.Key;
			
			return xItems;
		}
		private void Set(cResource Resource, ushort Amount) {
			if (mItems.ContainsKey(Resource))
				mItems[Resource] = Amount;
			else
				mItems.Add(Resource, Amount);
		}
	}
}
