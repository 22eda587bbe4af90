/*
 * Collection of planets bound to Planets.mxf under the root name "brisavel.pardus.sdk.planets".
 * Lookups by id are cast to cPlanet, and id 0 is the default entry. Add supplies the cPlanet
 * objects the base collection creates.
 */
namespace Brisavel.Pardus.Data
{
    using System.Windows.Forms;

    using Brisavel;
    using Brisavel.MX;
    using Brisavel.MX.Data;

    
    public class cPlanets : cPardusItems
    {
        public cPlanets(cManager Manager) : base(Manager)
        {
        }

        public override void Load()
        {
            Load(cConfig.SdkDataPath + "/Planets.mxf", "brisavel.pardus.sdk.planets");
        }

        public override void Save()
        {
            Save(cConfig.SdkDataPath + "/Planets.mxf", "brisavel.pardus.sdk.planets");
        }

        public cPlanet this[ushort Id]
        {
            get
            {
                cPlanet Result = (cPlanet)Get(Id);
                return Result;
            }
        }

        public cPlanet Default
        {
            get
            {
                cPlanet Result = (cPlanet)Get(0);
                return Result;
            }
        }

        protected override cPardusItem Add(ushort Id)
        {
            cPardusItem Result = new cPlanet(Manager, Id);
            return Result;
        }
    }
}
