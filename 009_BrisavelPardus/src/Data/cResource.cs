/*
 * A tradeable resource with regular and black-market buy and sell prices, a legality flag and
 * three availability flags. Load reads the prices from a "price" subnode and the availability from
 * an "avail" subnode, then adds search keys. Save writes both subnodes under the same names.
 * Regular and black-market availability each add "planet" and "starbase"; trade outpost
 * availability adds only "tradeoutpost".
 */
namespace Brisavel.Pardus.Data
{
    using System.Windows.Forms;

    using Brisavel;
    using Brisavel.MX;
    using Brisavel.MX.Data;
    
    
    public class cResource : cPardusItem
    {
    public bool AvailRegular;
    public bool AvailBlackMarket;
    public bool AvailTradeOutpost;
    public bool Illegal;
    public uint PriceBuy;
    public uint PriceBuyBm;
    public uint PriceSell;
    public uint PriceSellBm;

    public cResource(cManager Manager, ushort Id) : base(Manager, Id)
        {
        }

    public override string HelpKey
    {
        get
        {
            string Result = "resource" + Id.ToString();
            return Result;
        }
    }

    internal override void Load(cNode Node)
    {
        base.Load(Node);
        Illegal = Node["illegal"].ToBool();
        // One cNode variable is reused, first for the price subnode and then for the availability
        // subnode.
        cNode Cash = Node["price"];
        PriceBuyBm = Cash["blackmarket.buy"].ToUint();
        PriceSellBm = Cash["blackmarket.sell"].ToUint();
        PriceBuy = Cash["regular.buy"].ToUint();
        PriceSell = Cash["regular.sell"].ToUint();
        Cash = Node["avail"];
        AvailRegular = Cash["regular"].ToBool();
        AvailBlackMarket = Cash["blackmarket"].ToBool();
        AvailTradeOutpost = Cash["tradeoutpost"].ToBool();
        // Every resource gets "commodity" and "resource" as keys; the rest depend on the flags
        // just read.
        AddSearchKey("commodity");
        AddSearchKey("resource");
        if (Illegal) AddSearchKey("illegal");
        if (AvailRegular)
        {
            AddSearchKey("planet");
            AddSearchKey("starbase");
            AddSearchKey("regular");
        }

        if (AvailBlackMarket)
        {
            AddSearchKey("planet");
            AddSearchKey("starbase");
            AddSearchKey("blackmarket");
        }

        if (AvailTradeOutpost) AddSearchKey("tradeoutpost");
    }

    internal override void Save(cNode Node)
    {
        base.Save(Node);
        Node.AddData("illegal", Illegal);
        cNode Cash = Node.AddRoot("price");
        Cash.AddData("blackmarket.buy", PriceBuyBm);
        Cash.AddData("blackmarket.sell", PriceSellBm);
        Cash.AddData("regular.buy", PriceBuy);
        Cash.AddData("regular.sell", PriceSell);
        Cash = Node.AddRoot("avail");
        Cash.AddData("regular", AvailRegular);
        Cash.AddData("blackmarket", AvailBlackMarket);
        Cash.AddData("tradeoutpost", AvailTradeOutpost);
    }
    }
}
