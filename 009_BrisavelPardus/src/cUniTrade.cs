/*
 * Holds a trade setting made of three flags and turns it into a text label or an image path. Both
 * helpers check Confuse first, and then check Production before Upkeep.
 */
using Brisavel.MX.Data;

namespace Brisavel.Pardus {
      public class cUniTrade {
			public bool Confuse;
			public bool Production;
			public bool Upkeep;

			/// <summary>
			/// The defaults are buy and sell both on with Confuse off, which is exactly the state
			/// that Empty reports as true.
			/// </summary>
			public cUniTrade() {
				  Upkeep = true;
				  Production = true;
			}


			public override string ToString() {
				  if ( Confuse ) return "Confuse settings";
				  else if ( Upkeep && Production ) return "Full trade";
				  else if ( Production ) return "Sells production";
				  else if ( Upkeep ) return "Buys upkeep";
				  else return "No trade";
			}

			#region " SET "

			public bool Empty {
				  get { return ( Upkeep && Production && !Confuse ); }
			}
			public string Image {
				  get { return GetImage(); }
			}
			public bool Off {
				  get { return !( Production || Upkeep ); }
				  // Setting Off turns both flags off, and clearing it turns both back on; Confuse
				  // is left unchanged.
				  set { Production = !value; Upkeep = !value; }
			}

			#endregion

			#region " INTERNAL "

			internal void Load( cNode Node ) {
				  Confuse = Node[ "confuse" ].ToBool();
				  // Upkeep is stored under "buy" and Production under "sell".
				  Upkeep = Node[ "buy" ].ToBool();
				  Production = Node[ "sell" ].ToBool();
			}
			internal void Save( cNode Node ) {
				  Node.AddData( "confuse", Confuse );
				  Node.AddData( "buy", Upkeep );
				  Node.AddData( "sell", Production );
			}

			#endregion

			private string GetImage() {
				  if ( Confuse ) return "mx:Trade/Confuse.png";
				  else if ( Production ) return "mx:Trade/Production.png";
				  else if ( Upkeep ) return "mx:Trade/Upkeep.png";
				  else return "mx:Trade/None.png";
			}
      }
}
