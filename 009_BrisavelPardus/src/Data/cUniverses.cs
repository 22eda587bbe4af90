using System.Windows.Forms;
using Brisavel.MX.Data;

namespace Brisavel.Pardus.Data {
	/// <summary>
	/// Pardus universe
	/// </summary>
	public class cUniverse : cPardusItem {
		/// <summary>
		/// Read from the "premium" entry and always written back by Save.
		/// </summary>
		public bool Premium;
		public cUniverse(cManager Manager, ushort Id) : base(Manager, Id) {}
		/**************
		*	Indexer	*
		***************/
		/// <summary>
		/// Searchable help key
		/// </summary>
		public override string HelpKey {
			// Example: universe 2 gives the key "universe2".
			get { return "universe" + Id.ToString(); }
		}
		/// <summary>
		/// Load an item from the given node
		/// </summary>
		/// <param name="Node">Serialization node</param>
		internal override void Load(cNode Node) {
			base.Load(Node);
			Premium = Node["premium"].ToBool();
		}
		/// <summary>
		/// Save an item to the given node
		/// </summary>
		/// <param name="Node">Serialization node</param>
		internal override void Save(cNode Node) {
			base.Save(Node);
			Node.AddData("premium", Premium);
		}
	}
	/// <summary>
	/// Universes items
	/// </summary>
	public class cUniverses : cPardusItems {
		/******************
		*	Constructor	*
		*******************/
		public cUniverses(cManager Manager) : base(Manager) {}
		/***********
		*	Misc.	*
		************/
		/// <summary>
		/// Load universes data
		/// </summary>
		public override void Load() {
			// Must use the same path and root key as Save.
			Load(cConfig.SdkDataPath + @"/Universes.mxf", "brisavel.pardus.sdk.universes");
		}
		/// <summary>
		/// Save universes data
		/// </summary>
		public override void Save() {
			Save(cConfig.SdkDataPath + @"/Universes.mxf", "brisavel.pardus.sdk.universes");
		}
		/// <summary>
		/// Return the universe having the given Id
		/// Return the default universe if none found
		/// </summary>
		public cUniverse this[ushort Id] {
			get { return (cUniverse) Get(Id); }
		}
		/// <summary>
		/// Return the default universe
		/// </summary>
		public cUniverse Default {
			// Id 0 is the default universe, the same fallback the indexer uses.
			get { return (cUniverse) Get((ushort) 0); }
		}
		/// <summary>
		/// Return the "Artemis" universe
		/// </summary>
		public cUniverse Artemis {
			// Looked up by search key, so it depends on the loaded data having an item with the
			// key "artemis".
			get { return (cUniverse) GetByKey("artemis"); }
		}
		/// <summary>
		/// Return the "Orion" universe
		/// </summary>
		public cUniverse Orion {
			// Depends on an item with the key "orion" in the loaded data.
			get { return (cUniverse) GetByKey("orion"); }
		}
		/// <summary>
		/// Return the "Pegasus" universe
		/// </summary>
		public cUniverse Pegasus {
			// Depends on an item with the key "pegasus" in the loaded data.
			get { return (cUniverse) GetByKey("pegasus"); }
		}
		/// <summary>
		/// Add a new universe from the collection
		/// </summary>
		/// <param name="Id">Universe id</param>
		/// <returns>
		/// Return the new universe
		/// </returns>
		protected override cPardusItem Add(ushort Id) {
			// Factory used on load, so every item here is a cUniverse.
			return new cUniverse(Manager, Id);
		}
	}
}
