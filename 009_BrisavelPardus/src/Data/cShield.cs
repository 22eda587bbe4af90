/*
 * Shield equipment that adds points and a recharge value to the base equipment fields, stored
 * under "points" and "recharge". Load and Save call the base first.
 */
namespace Brisavel.Pardus.Data
{
    using System.Windows.Forms;

    using Brisavel;
    using Brisavel.MX;
    using Brisavel.MX.Data;
    
    
    public class cShield : cEquipment
    {
    public short Points;
    public byte Recharge;

    public cShield(cManager Manager, ushort Id) : base(Manager, Id)
        {
        }

    public override string HelpKey
    {
        get
        {
            string Result = "shield" + Id.ToString();
            return Result;
        }
    }

    internal override void Load(cNode Node)
    {
        base.Load(Node);
        Points = Node["points"].ToShort();
        Recharge = Node["recharge"].ToByte();
    }

        internal override void Save(cNode Node)
		{
            base.Save(Node);
            Node.AddData("points",Points);
            Node.AddData("recharge",Recharge);
		}
    }
}
