using System.Windows.Forms;
using Brisavel.MX.Data;

namespace Brisavel.Pardus.Data {
	/// <summary>
	/// Wreck item
	/// </summary>
	public class cWreck : cPardusItem {
		/// <summary>
		/// A wreck only adds a search key and a help key to the base item.
		/// </summary>
		public cWreck(cManager Manager, ushort Id) : base(Manager, Id) {}
		/// <summary>
		/// Load an item from the given node
		/// </summary>
		/// <param name="Node">Serialization node</param>
		internal override void Load(cNode Node) {
			// The "wreck" key is added after base.Load so the base data is read first.
			base.Load(Node);

			// Search keys ..
			AddSearchKey(@"wreck");
		}
		/// <summary>
		/// Searchable help key
		/// </summary>
		public override string HelpKey {
			// Example: wreck 4 gives the key "wreck4".
			get { return "wreck" + Id.ToString(); }
		}
	}
	/// <summary>
	/// List of wrecks
	/// </summary>
	public class cWrecks : cPardusItems {
		/******************
		*	Constructor	*
		*******************/
		public cWrecks(cManager Manager) : base(Manager) {}
		/***********
		*	Misc.	*
		************/
		/// <summary>
		/// Load wrecks data
		/// </summary>
		public override void Load() {
			// Must use the same path and root key as Save.
			Load(cConfig.SdkDataPath + @"/Wrecks.mxf", "brisavel.pardus.sdk.wrecks");
		}
		/// <summary>
		/// Save wrecks data
		/// </summary>
		public override void Save() {
			Save(cConfig.SdkDataPath + @"/Wrecks.mxf", "brisavel.pardus.sdk.wrecks");
		}
		/**************
		*	Indexer	*
		***************/
		/// <summary>
		/// Return the wreck having the given Id
		/// Return the default wreck if none found
		/// </summary>
		public cWreck this[ushort Id] {
			get { return (cWreck) Get(Id); }
		}
		/// <summary>
		/// Return the default wreck
		/// </summary>
		public cWreck Default {
			// Id 0 is the default wreck, the same fallback the indexer uses.
			get { return (cWreck) Get((ushort) 0); }
		}
		/// <summary>
		/// Add a new wreck from the collection
		/// </summary>
		/// <param name="Id">Wreck id</param>
		/// <returns>
		/// Return the new wreck
		/// </returns>
		protected override cPardusItem Add(ushort Id) {
			// Factory used on load, so every item here is a cWreck.
			return new cWreck(Manager, Id);
		}
	}
}
