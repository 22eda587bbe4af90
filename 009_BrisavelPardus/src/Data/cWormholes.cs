using System;
using System.Collections;
using System.Windows.Forms;
using Brisavel.MX;
using Brisavel.MX.Data;

namespace Brisavel.Pardus.Data {
	/// <summary>
	/// Wormhole item
	/// </summary>
	public class cWormhole : cPardusItem {
		/*****************
		*	Categories	*
		******************/
		public const byte CATEGORY_NONE = 0;
		/// <summary>
		/// These values are stored in the data files, so changing them changes the meaning of saved
		/// wormholes.
		/// </summary>
		public const byte CATEGORY_STANDARD = 1;
		public const byte CATEGORY_X = 2;
		public const byte CATEGORY_Y = 3;
		public const byte CATEGORY_LUCIDIOPEN = 4;
		public const byte CATEGORY_LUCIDICLOSE = 5;
		/************
		*	Fields	*
		*************/
		public byte Category;
		public bool NoLane;
		/********************
		*	Constructor	*
		*********************/
		public cWormhole(cManager Manager, ushort Id) : base(Manager, Id) {}
		/***********
		*	Misc.	*
		************/
		/// <summary>
		/// Display wormhole categories in a combo box
		/// </summary>
		/// <param name="Box">Destination combo box</param>
		/// <param name="Category">Wormhole category to select</param>
		public static void DisplayCategories(ComboBox Box, byte Category) {
			Box.BeginUpdate();
			try {
				Box.Items.Clear();
				Box.Items.Add(new cNamedObject("Standard",				CATEGORY_STANDARD));
				Box.Items.Add(new cNamedObject("X",						CATEGORY_X));
				Box.Items.Add(new cNamedObject("Y",						CATEGORY_Y));
				Box.Items.Add(new cNamedObject("Lucidi Seal (Open)",	CATEGORY_LUCIDIOPEN));
				Box.Items.Add(new cNamedObject("Lucidi Seal (Close)",	CATEGORY_LUCIDICLOSE));
				// "(none)" is listed last even though its value is 0.
				Box.Items.Add(new cNamedObject("(none)",				CATEGORY_NONE));
				// Select ..
				for (int i = 0; i < Box.Items.Count; i++)
					if ((byte) ((cNamedObject) Box.Items[i]).Object == Category)
						Box.SelectedIndex = i;
			}
			finally {
				Box.EndUpdate();
			}
		}
		/**************
		*	Indexer	*
		***************/
		/// <summary>
		/// Return the name of the category of the wormhole
		/// </summary>
		public string CategoryName {
			get { return GetCategoryName(); }
		}
		/// <summary>
		/// Searchable help key
		/// </summary>
		public override string HelpKey {
			get { return "wormhole" + Id.ToString(); }
		}
		/// <summary>
		/// Load an item from the given node
		/// </summary>
		/// <param name="Node">Serialization node</param>
		internal override void Load(cNode Node) {
			base.Load(Node);

			Category = Node["category"].ToByte();
			NoLane = Node["nolane"].ToBool();

			// Search keys ..
			AddSearchKey(@"wormhole");
			// The category name is lower-cased so searches match regardless of casing.
			AddSearchKey(GetCategoryName().ToLower());
		}
		/// <summary>
		/// Save an item to the given node
		/// </summary>
		/// <param name="Node">Serialization node</param>
		internal override void Save(cNode Node) {
			base.Save(Node);
			
			Node.AddData("category", Category);
			Node.AddData("nolane", NoLane);
		}
		/*******************
		*	Privates		*
		********************/
		private string GetCategoryName() {
			switch (Category) {
				case CATEGORY_STANDARD:
					return "Standard";
				case CATEGORY_X:
					return "X";
				case CATEGORY_Y:
					return "Y";
				case CATEGORY_LUCIDIOPEN:
					return "Lucidi Seal (Open)";
				case CATEGORY_LUCIDICLOSE:
					return "Lucidi Seal (Close)";
			}
			
			// Any value without a case, including CATEGORY_NONE, shows as "(none)".
			return "(none)";
		}
	}
	/// <summary>
	/// List of wormholes
	/// </summary>
	public class cWormholes : cPardusItems {
		private cWormhole mXhole;
		/******************
		*	Constructor	*
		*******************/
		public cWormholes(cManager Manager) : base(Manager) {}
		/***********
		*	Misc.	*
		************/
		public override void Flush() {
			base.Flush();
			// The cached X wormhole is dropped so it is looked up again after a reload.
			mXhole = null;
		}

		/// <summary>
		/// Return the wormhole from a given category
		/// Raise an exception if category not found
		/// </summary>
		public cWormhole GetByCategory(byte Value) {
			IDictionaryEnumerator xEnum;
			xEnum = mItems.GetEnumerator();
			// Returns the first match in hash order; with several wormholes in one category, which
			// one is returned is not fixed.
			while (xEnum.MoveNext())
				if (((cWormhole) xEnum.Value).Category == Value)
					return (cWormhole) xEnum.Value;
			
			// Exception
			throw new Exception("Invalid category (Value='" + Value.ToString() + "') !");
		}
		/// <summary>
		/// Load wormholes data
		/// </summary>
		public override void Load() {
			Load(cConfig.SdkDataPath + @"/Wormholes.mxf", "brisavel.pardus.sdk.wormholes");
		}
		/// <summary>
		/// Save wormholes data
		/// </summary>
		public override void Save() {
			Save(cConfig.SdkDataPath + @"/Wormholes.mxf", "brisavel.pardus.sdk.wormholes");
		}
		/**************
		*	Indexer	*
		***************/
		/// <summary>
		/// Return the wormhole having the given Id
		/// Return the default wormhole if none found
		/// </summary>
		public cWormhole this[ushort Id] {
			get { return (cWormhole) Get(Id); }
		}
		/// <summary>
		/// Return the default wormhole
		/// </summary>
		public cWormhole Default {
			get { return (cWormhole) Get((ushort) 0); }
		}
		/// <summary>
		/// Return "X" wormhole for from factions
		/// </summary>
		public cWormhole Xhole {
			get {
				// Cached on first use; throws if no X wormhole exists.
				if (mXhole == null)
					mXhole = GetByCategory(cWormhole.CATEGORY_X);
				
				return mXhole;
			}
		}
		/// <summary>
		/// Add a new wormholes from the collection
		/// </summary>
		/// <param name="Id">Wormhole id</param>
		/// <returns>
		/// Return the new wormhole
		/// </returns>
		protected override cPardusItem Add(ushort Id) {
			return new cWormhole(Manager, Id);
		}
	}
}
