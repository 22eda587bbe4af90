/*
 * Collection of races bound to Races.mxf under the root name "brisavel.pardus.sdk.races". The
 * indexer casts lookups by id to cRace, and Default is id 0. Add supplies the cRace objects the
 * base collection creates.
 */
namespace Brisavel.Pardus.Data
{
    using System.Windows.Forms;

    using Brisavel;
    using Brisavel.MX;
    using Brisavel.MX.Data;

    
    public class cRaces : cPardusItems
    {
        public cRaces(cManager Manager) : base(Manager)
        {
        }

        public override void Load()
        {
            Load(cConfig.SdkDataPath + "/Races.mxf", "brisavel.pardus.sdk.races");
        }

        public override void Save()
        {
            Save(cConfig.SdkDataPath + "/Races.mxf", "brisavel.pardus.sdk.races");
        }

        public cRace this[ushort Id]
        {
            get
            {
                cRace Result = (cRace)Get(Id);
                return Result;
            }
        }

        public cRace Default
        {
            get
            {
                cRace Result = (cRace)Get(0);
                return Result;
            }
        }

        protected override cPardusItem Add(ushort Id)
        {
            cPardusItem Result = new cRace(Manager, Id);
            return Result;
        }
    }
}
