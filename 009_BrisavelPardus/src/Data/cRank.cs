/*
 * A rank in a faction's ladder, storing the missions needed to reach it from the previous rank and
 * the ids of its next and previous ranks. Links are kept as ids and resolved through Manager.Ranks
 * on every read, so a link returns whatever entry the collection holds for that id now. Id 0
 * resolves to the default rank, which ends a chain. RequiredMissionsTotal walks the Previous links
 * and sums the missions.
 */
namespace Brisavel.Pardus.Data
{
    using System;
    using System.Windows.Forms;

    using Brisavel;
    using Brisavel.MX;
    using Brisavel.MX.Data;
    
    
    public class cRank : cPardusItem
    {
    public cFaction Faction;
    public ushort RequiredMissions;
    ushort mNextId;
    ushort mPreviousId;

    public cRank(cManager Manager, ushort Id) : base(Manager, Id)
        {
        Faction = Manager.Factions.Default;
        mNextId = 0;
        mPreviousId = 0;
        }

    public override string HelpKey
    {
        get
        {
            string Result = "rank" + Id.ToString();
            return Result;
        }
    }

    public cRank Next
    {
        get
        {
            cRank Result = Manager.Ranks[mNextId];
            return Result;
        }
    	// Only value.Id is kept; the object itself is looked up again on each get.
    	set
        {
            mNextId = value.Id;
    	}
    }

    public cRank Previous
    {
        get
        {
            cRank Result = Manager.Ranks[mPreviousId];
            return Result;
        }
    	set
        {
            mPreviousId = value.Id;
    	}
    }

    public ushort RequiredMissionsTotal
    {
        get
        {
            ushort Result = GetRequiredMissionsTotal(0);
            return Result;
        }
    }

    internal override void Load(cNode Node)
    {
        base.Load(Node);
        Faction = Manager.Factions[Node["faction"].ToUshort()];
        mNextId = Node["next"].ToUshort();
        mPreviousId = Node["previous"].ToUshort();
        RequiredMissions = Node["required.missions"].ToUshort();
        AddSearchKey("rank");
        AddSearchKey(Faction.Name.ToLower());
    }

    internal override void Save(cNode Node)
    {
        base.Save(Node);
        Node.AddData("faction", Faction.Id);
        Node.AddData("next", mNextId);
        Node.AddData("previous", mPreviousId);
        Node.AddData("required.missions", RequiredMissions);
    }

        /// <summary>
        /// Recurses back through Previous until it reaches a default rank, adding RequiredMissions
        /// at each step. A(5) ← B(10) ← C(20) gives 35 for C. Level counts depth, and the throw
        /// once it passes 32 stops a cyclic chain. Sums are cast to ushort.
        /// </summary>
        ushort GetRequiredMissionsTotal(byte Level)
		{
            if (Level > 32)
{
 throw new Exception("Endless loop detected (Value='" + this.ToString( ) + "', Level=" + Level + ") !");
}
 if (Previous.Default) return RequiredMissions;

            else return (ushort)(Previous.GetRequiredMissionsTotal(++Level) + RequiredMissions);
        }
    }
}
