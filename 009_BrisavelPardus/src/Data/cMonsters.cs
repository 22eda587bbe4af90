/*
 * Collection of monsters bound to Monsters.mxf in the SDK data folder under the root name
 * "brisavel.pardus.sdk.monsters". Its indexer and Default property cast base lookups to cMonster,
 * with Default being id 0. The Add override makes the entries the base creates into cMonster
 * objects.
 */
namespace Brisavel.Pardus.Data
{
    using System.Windows.Forms;

    using Brisavel;
    using Brisavel.MX;
    using Brisavel.MX.Data;

    
    public class cMonsters : cPardusItems
    {
        public cMonsters(cManager Manager)
            : base(Manager)
        {
        }

        public override void Load()
        {
            Load(cConfig.SdkDataPath + "/Monsters.mxf", "brisavel.pardus.sdk.monsters");
        }

        public override void Save()
        {
            Save(cConfig.SdkDataPath + "/Monsters.mxf", "brisavel.pardus.sdk.monsters");
        }

        public cMonster this[ushort Id]
        {
            get
            {
                cMonster Result = (cMonster)Get(Id);
                return Result;
            }
        }

        public cMonster Default
        {
            get
            {
                cMonster Result = (cMonster)Get(0);
                return Result;
            }
        }

        protected override cPardusItem Add(ushort Id)
        {
            cPardusItem Result = new cMonster(Manager, Id);
            return Result;
        }
    }
}
