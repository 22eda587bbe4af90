/*
 * Base class for equipment items. It adds buildability, construction data, owning faction, mass,
 * buy and sell prices, and crystal, rank and experience requirements to cPardusItem. These are
 * saved as named children of the item's node, and subclasses call the base Load and Save before
 * handling their own fields. The item's runtime class decides its Type code and its type name; the
 * name is used by ToString and as the first search key.
 */
using System;
using System.Text;
using Brisavel.MX.Data;
namespace Brisavel.Pardus.Data
{
	[CLSCompliant( true )]
	public class cEquipment : cPardusItem
	{
		/// <summary>
		/// Codes returned by Type. TYPE_NONE means the object is none of the listed subclasses.
		/// </summary>
		public const  byte TYPE_NONE      =0;
		public const  byte TYPE_SHIP      =1;
		public const  byte TYPE_ARMOR     =2;
		public const  byte TYPE_DRIVE     =3;
		public const  byte TYPE_LASER     =4;
		public const  byte TYPE_MISSILE   =5;
		public const  byte TYPE_SHIELD    =6;
		public const  byte TYPE_SPECIAL   =7;
		//
		public     bool           Buildable;
		public     cConstruction  Construction;
		public     cFaction      Faction;
		public     byte           Mass;
		public     uint           PriceBuy,PriceSell;
		public     ushort        RequiredCrystals;
		public     cRank         RequiredRank;
		public     uint           RequiredXp;
		//
		public cEquipment( cManager Manager,ushort Id ) : base( Manager,Id )
		{
			// Defaults come from Manager.Factions and Manager.Ranks, so both must exist before any
			// equipment is created.
			this.Construction=new cConstruction( Manager );
			this.Faction     =this.Manager.Factions.Default;
			this.RequiredRank=this.Manager.Ranks.Default;
		}
		//
		//
		//
		public override string  ToString()
		{
			// Produces the type name, a colon and the item's Name, such as "Armor: " followed by
			// the name for a cArmor.
			StringBuilder  vValue=new StringBuilder( 64 );
			//
			vValue.Append( this.GetTypeName()+": "+this.Name );
			//
			return vValue.ToString();
		}
		//
		//
		public byte    Type { get { return this.GetTypeId(); } }
		public string  TypeName { get { return this.GetTypeName(); } }
		//
		internal override void  Load( cNode Node )
		{
			base.Load (Node);
			//
			this.Buildable          =Node["buildable"].ToBool();
			this.Construction.Load( Node["construction"] );
			// Faction and rank are stored as ids and resolved through the Manager collections, so
			// those collections must be loaded first.
			this.Faction            =this.Manager.Factions[Node["faction"].ToUshort()];
			this.Mass               =Node["mass"].ToByte();
			this.PriceBuy           =Node["price.buy"].ToUint();
			this.PriceSell          =Node["price.sell"].ToUint();
			this.RequiredCrystals   =Node["required.crystals"].ToUshort();
			this.RequiredRank       =this.Manager.Ranks[Node["required.rank"].ToUshort()];
			this.RequiredXp         =Node["required.xp"].ToUint();
			//
			this.AddSearchKey( this.GetTypeName().ToLower() );
			this.AddSearchKey( this.Faction.Name.ToLower() );
			this.AddSearchKey( this.RequiredRank.Name.ToLower() );
		}
		//
		internal override void  Save( cNode  Node )
		{
			base.Save( Node );
			//
			Node.AddData(            "buildable",Buildable );
			this.Construction.Save( Node.AddRoot( "construction" ) );
			Node.AddData(            "faction",Faction.Id );
			Node.AddData(            "mass",Mass );
			Node.AddData(            "price.buy",PriceBuy );
			Node.AddData(            "price.sell",PriceSell );
			Node.AddData(            "required.crystals",RequiredCrystals );
			Node.AddData(            "required.rank",RequiredRank.Id );
			Node.AddData(            "required.xp",RequiredXp );
		}
		//
		//
		private byte  GetTypeId()
		{
			// Checks run in this order, so a class derived from one of the listed classes reports
			// the first one it matches.
			if ( this is cShip    ) return TYPE_SHIP;
			if ( this is cArmor   ) return TYPE_ARMOR;
			if ( this is cDrive   ) return TYPE_DRIVE;
			if ( this is cLaser   ) return TYPE_LASER;
			if ( this is cMissile ) return TYPE_MISSILE;
			if ( this is cShield  ) return TYPE_SHIELD;
			if ( this is cSpecial ) return TYPE_SPECIAL;
			//
			return  TYPE_NONE;
		}
		//
		//
		private string GetTypeName()
		{
			// Uses the same order and cases as GetTypeId, so the names line up with the Type
			// codes.
			if ( this is cShip    ) return "Ship";
			if ( this is cArmor   ) return "Armor";
			if ( this is cDrive   ) return "Drive";
			if ( this is cLaser   ) return "Laser";
			if ( this is cMissile ) return "Missile";
			if ( this is cShield  ) return "Shield";
			if ( this is cSpecial ) return "Special";
			//
			return "(none)";
		}
	}
}
