/*
 * Records one order for a piece of equipment: the pilot and ally flag, price, profit, status, and
 * the dates it was ordered, finished and sold. Display writes the order into a list view row and,
 * for ally pilots, compares the price with the equipment's open price from cSbEquipments.
 * DisplayStati offers the status values in a combo box. Load and Save move every field through a
 * cNode under fixed keys, and Clone copies an order and registers the copy with SbOrders.
 */
using System;
using Brisavel.MX.Data;
using System.Windows.Forms;
using System.Drawing;

namespace Brisavel.Pardus.Data
{
    public class cSbOrder : cSbItem
    {
        /// <summary>
        /// A new order is an info entry ordered now, with no finished or sold date.
        /// </summary>
        public cSbOrder(cSbManager Manager)
            : base(Manager)
        {
            Comment = "";
            Equipment = Manager.Equipments.Default;
            Finished = DATE_NONE;
            Ordered = DateTime.Now;
            PilotName = "";
            Sold = DATE_NONE;
            Status = STATUS_INFO;
        }

        public const byte STATUS_INFO = 0;
        public const byte STATUS_QUEUED = 1;
        public const byte STATUS_BUILDING = 2;
        public const byte STATUS_FINISHED = 3;
        public const byte STATUS_SOLD = 4;
        /// <summary>
        /// Marks a date as not set. It equals DateTime.MinValue, and Display shows such dates as
        /// n/a.
        /// </summary>
        public static readonly DateTime DATE_NONE = new DateTime(1, 1, 1);
        public string Comment;
        public bool Dividend;
        public bool DiscountPaid;
        public cEquipment Equipment;
        public DateTime Finished;
        public DateTime Ordered;
        public bool PilotAlly;
        public string PilotName;
        public uint Price;
        public uint Profit;
        public DateTime Sold;
        public byte Status;

        /// <summary>
        /// Copies every field except Comment, which stays empty, and adds the copy to
        /// Manager.SbOrders itself, so callers must not add it again.
        /// </summary>
        public cSbOrder Clone()
        {
            cSbOrder clone;
            clone = new cSbOrder(Manager);
            clone.DiscountPaid = DiscountPaid;
            clone.Dividend = Dividend;
            clone.Equipment = Equipment;
            clone.Finished = Finished;
            clone.Ordered = Ordered;
            clone.PilotAlly = PilotAlly;
            clone.PilotName = PilotName;
            clone.Price = Price;
            clone.Profit = Profit;
            clone.Sold = Sold;
            clone.Status = Status;
            Manager.SbOrders.Add(clone);
            return clone;
        }

        /// <summary>
        /// Fills Item as one order row: name and icon, ordered, finished and sold dates, pilot,
        /// status, price, discount and comment, with the order itself stored in Tag.
        /// </summary>
        public void Display(ListViewItem Item)
        {
            Item.SubItems.Clear();

            Item.Text = Equipment.ToString();
            Item.Tag = this;
            Item.ImageIndex = Manager.Images16[Equipment.Image];

            Item.SubItems.Add(Ordered.ToString("yyyy-MM-dd"));
            Item.SubItems.Add(Finished == DATE_NONE ? "n/a" : Finished.ToString("yyyy-MM-dd"));
            Item.SubItems.Add(Sold == DATE_NONE ? "n/a" : Sold.ToString("yyyy-MM-dd"));
            // A leading asterisk marks an ally pilot.
            Item.SubItems.Add(PilotAlly == true ? '*' + PilotName : PilotName);

            // A status outside the five constants adds no cell here, which shifts the price and
            // all later cells one column to the left.
            switch (Status)
            {
                case STATUS_INFO:
                    Item.SubItems.Add("info");
                    Item.ForeColor = Color.Gray;
                    break;
                case STATUS_FINISHED:
                    Item.SubItems.Add("finished");
                    Item.ForeColor = Color.Green;
                    break;
                case STATUS_QUEUED:
                    Item.SubItems.Add("queued");
                    Item.ForeColor = Color.Red;
                    break;
                case STATUS_BUILDING:
                    Item.SubItems.Add("building");
                    Item.ForeColor = Color.Blue;
                    break;
                case STATUS_SOLD:
                    Item.SubItems.Add("sold");
                    // A sold row for an ally pilot is black until DiscountPaid is set, then dark
                    // magenta, the same as sold rows for other pilots.
                    if (PilotAlly) Item.ForeColor = (DiscountPaid) ? Color.DarkMagenta : Color.Black;
                    else Item.ForeColor = Color.DarkMagenta;
                    break;
            }

            Item.SubItems.Add(cManager.ConvertToPrice(Price));

            // For ally pilots the cell shows open price minus paid price, always subtracting the
            // smaller value from the larger so the unsigned values never wrap. Open price 100,000
            // and price 90,000 give 10,000; price 110,000 gives -10,000. Other pilots get 0.
            if (PilotAlly)
                if (Manager.SbEquipments[Equipment].PriceOpen >= Price)
                    Item.SubItems.Add(cManager.ConvertToPrice(Manager.SbEquipments[Equipment].PriceOpen - Price));
                else Item.SubItems.Add('-' + cManager.ConvertToPrice(Price - Manager.SbEquipments[Equipment].PriceOpen));
            else Item.SubItems.Add("0");

            // Windows line breaks in the comment become spaces so the comment fits in one cell.
            Item.SubItems.Add(Comment.Replace("\r\n", " "));
        }

        /// <summary>
        /// Lists the statuses with info last and selects the one equal to Status; the constants are
        /// bytes, so the unboxing cast succeeds.
        /// </summary>
        public static void DisplayStati(ComboBox Box, byte Status)
        {
            Box.BeginUpdate();
            try
            {
                Box.Items.Clear();
                Box.Items.Add(new cNamedObject("queued", STATUS_QUEUED));
                Box.Items.Add(new cNamedObject("building", STATUS_BUILDING));
                Box.Items.Add(new cNamedObject("finished", STATUS_FINISHED));
                Box.Items.Add(new cNamedObject("sold", STATUS_SOLD));
                Box.Items.Add(new cNamedObject("info", STATUS_INFO));

                for (int i = 0; i < Box.Items.Count; i++)
                    if ((byte)((cNamedObject)Box.Items[i]).Object == Status)
                        Box.SelectedIndex = i;
            }
            finally
            {
                Box.EndUpdate();
            }
        }

        /// <summary>
        /// True when Status equals any of the arguments; with no arguments it returns false.
        /// </summary>
        public bool InStatus(params byte[] Values)
        {
            for (int _i = 0; _i < Values.Length; _i++)
                if (Values[_i] == Status) return true;
            return false;
        }

        /// <summary>
        /// Reads back each key that Save writes, so the two lists of keys must change together.
        /// </summary>
        public void Load(cNode Node)
        {
            Comment = Node["comment"].ToString();
            DiscountPaid = Node["discount.paid"].ToBool();
            Dividend = Node["dividend"].ToBool();
            // The equipment is found again by its type and id through Manager.Equipments.
            Equipment = Manager.Equipments[Node["equipment.type"].ToByte(), Node["equipment.id"].ToUshort()];
            Finished = Node["finished"].ToDateTime();
            Ordered = Node["ordered"].ToDateTime();
            PilotAlly = Node["pilot.ally"].ToBool();
            PilotName = Node["pilot.name"].ToString();
            Price = Node["price"].ToUint();
            Profit = Node["profit"].ToUint();
            Sold = Node["sold"].ToDateTime();
            Status = Node["status"].ToByte();
        }

        public void Save(cNode Node)
        {
            Node.AddData("comment", Comment);
            Node.AddData("discount.paid", DiscountPaid);
            Node.AddData("dividend", Dividend);
            Node.AddData("equipment.type", Equipment.Type);
            Node.AddData("equipment.id", Equipment.Id);
            Node.AddData("finished", Finished);
            Node.AddData("ordered", Ordered);
            Node.AddData("pilot.ally", PilotAlly);
            Node.AddData("pilot.name", PilotName);
            Node.AddData("price", Price);
            Node.AddData("profit", Profit);
            Node.AddData("sold", Sold);
            Node.AddData("status", Status);
        }

    }
}
