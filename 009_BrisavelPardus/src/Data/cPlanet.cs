/*
 * A planet holds a production table and an upkeep table, each built with the manager in the
 * constructor. Both are loaded from and saved to "production" and "upkeep" subnodes after the base
 * fields. Load also adds "planet" as a search key.
 */
namespace Brisavel.Pardus.Data
{
    using System.Windows.Forms;

    using Brisavel;
    using Brisavel.MX;
    using Brisavel.MX.Data;
    
    
    public class cPlanet : cPardusItem
    {
    public cProduction Production;
    public cUpkeep Upkeep;

    public cPlanet(cManager Manager, ushort Id) : base(Manager, Id)
        {
        Production = new cProduction(Manager);
        Upkeep = new cUpkeep(Manager);
        }

    public override string HelpKey
    {
        get
        {
            string Result = "planet" + Id.ToString();
            return Result;
        }
    }

    internal override void Load(cNode Node)
    {
        base.Load(Node);
        Production.Load(Node["production"]);
        Upkeep.Load(Node["upkeep"]);
        AddSearchKey("planet");
    }

    internal override void Save(cNode Node)
    {
        base.Save(Node);
        Production.Save(Node.AddRoot("production"));
        Upkeep.Save(Node.AddRoot("upkeep"));
    }
    }
}
