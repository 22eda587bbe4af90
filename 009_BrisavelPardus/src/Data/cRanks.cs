/*
 * Collection of ranks bound to Ranks.mxf under the root name "brisavel.pardus.sdk.ranks". It adds
 * a search for ranks with a given mission count. The indexer and Default cast base lookups to
 * cRank, and Add creates cRank entries for the base.
 */
namespace Brisavel.Pardus.Data
{
    using System;
    using System.Collections;
    using System.Windows.Forms;

    using Brisavel;
    using Brisavel.MX;
    using Brisavel.MX.Data;

    
    public class cRanks : cPardusItems
    {
        public cRanks(cManager Manager) : base(Manager)
        {
        }

        public override void Load()
        {
            Load(cConfig.SdkDataPath + "/Ranks.mxf", "brisavel.pardus.sdk.ranks");
        }

    /// <summary>
    /// Returns non-default ranks that need exactly Value missions, other than Exclude, in IdsSorted
    /// order; passing null for Exclude excludes none.
    /// </summary>
    public cRank[] GetRanksByRequiredMissions(ushort Value,cRank Exclude)
    {
        cRank Rank; cRank[] Output; ushort[] Ids; int Index; 
        ArrayList Result = new ArrayList();
        Ids = IdsSorted; Index = 0;
        for (; Index < Ids.Length; Index++)
        {
            Rank = (cRank)mItems[Ids[Index]];
            if (Rank.Default) continue;
            if (Rank.RequiredMissions == Value && Rank != Exclude) Result.Add(Rank);
        }

        Output = new cRank[Result.Count]; Index = 0;
        // The ArrayList is copied into a typed array so callers get cRank[].
        for (; Index < Result.Count; Index++) Output[Index] = (cRank)Result[Index];
        return Output;
    }

        public override void Save()
        {
            Save(cConfig.SdkDataPath + "/Ranks.mxf", "brisavel.pardus.sdk.ranks");
        }

        public cRank this[ushort Id]
        {
            get
            {
                cRank Result = (cRank)Get(Id);
                return Result;
            }
        }

        public cRank Default
        {
            get
            {
                cRank Result = (cRank)Get(0);
                return Result;
            }
        }

        protected override cPardusItem Add(ushort Id)
        {
            cPardusItem Result = new cRank(Manager, Id);
            return Result;
        }
    }
}
