/*
 * Keeps a table that maps resources to a base amount, read from and written to "item" children
 * holding an id and an amount. Amounts can be scaled by level, adding half the base for each level
 * above 1, or by worker count. Summed over all resources and multiplied by a tick count, the
 * level-scaled amounts give a capacity figure. Editing goes through a ListView: Display fills it,
 * DisplayChange edits one row from a combo box and a text box, and DisplayUpdate copies the rows
 * back, replacing the table. Hashtable enumeration order is not defined, so listed rows and saved
 * items follow no fixed order.
 */
namespace Brisavel.Pardus.Data
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;

    using Brisavel;
    using Brisavel.MX;
    using Brisavel.MX.Data;

    
    public class cProduction
    {
    public readonly cManager Manager;
    /// <summary>
    /// Keys are cResource objects and values are boxed ushort amounts; each resource appears once.
    /// </summary>
    Hashtable mItems;

    public cProduction(cManager Manager)
        {
        this.Manager = Manager;
        mItems = new Hashtable();
        }

    public void Clear()
    {
        mItems.Clear();
    }

    /// <summary>
    /// Lists each resource with its level-scaled amount plus two "0" columns, and returns the sum
    /// of the scaled amounts times Ticks. Amounts 10 and 4 at level 2 scale to 15 and 6, so Ticks 3
    /// gives 63.
    /// </summary>
    public int Display(ListView List, byte Level, byte Ticks)
    {
        List.BeginUpdate();
        try
        {
            List.SmallImageList = Manager.Images16.Images;
            List.Items.Clear();
            IDictionaryEnumerator Enumerator;
            ListViewItem Item;
            cResource Resource;
            int Cash;
            int Sum = 0;
            Enumerator = mItems.GetEnumerator();
            while (Enumerator.MoveNext())
            {
                Resource = (cResource)Enumerator.Key;
                Cash = this[Resource, Level];
                Sum += Cash; Item = new ListViewItem(Resource.Name, Manager.Images16[Resource.Image]);
                Item.Tag = Resource; Item.SubItems.Add(Cash.ToString()); Item.SubItems.Add("0");
                Item.SubItems.Add("0");
                List.Items.Add(Item);
            }

            return Sum * Ticks;
        }
        finally
        {
            List.EndUpdate();
        }
    }

    /// <summary>
    /// Shows raw amounts for editing and resets the picker to the default resource with amount 0,
    /// ready for DisplayChange.
    /// </summary>
    public void Display(ListView List, ComboBox Resources, TextBox Amount)
    {
        List.BeginUpdate();
        try
        {
            List.SmallImageList = Manager.Images16.Images;
            List.Items.Clear();
            IDictionaryEnumerator Enumerator = mItems.GetEnumerator();
            ListViewItem Item;
            while (Enumerator.MoveNext())
            {
                Item = new ListViewItem(((cResource)Enumerator.Key).Name, Manager.Images16[((cResource)Enumerator.Key).Image]);
                Item.Tag = Enumerator.Key; Item.SubItems.Add(Enumerator.Value.ToString());
                List.Items.Add(Item);
            }
        }
        finally
        {
            List.EndUpdate();
        }

        Manager.Resources.Display(Resources, Manager.Resources.Default, false);
        Amount.Text = "0";
    }

    /// <summary>
    /// Changes only the list, not the table. A positive amount updates the resource's row or adds
    /// one, while zero or unparsable text removes the row. No selection, or the default resource,
    /// does nothing.
    /// </summary>
    public static void DisplayChange(cManager Manager, ListView List, ComboBox Resources, TextBox Amount)
    {
        if (Resources.SelectedIndex<0) return;   cResource Resource = (cResource)((cNamedObject)Resources.SelectedItem).Object;
        if (Resource.Default) return;
        ushort Quantity;
        try
        {
            // Convert.ToUInt16 throws on non-numeric, negative or over-65535 text; the catch turns
            // every such case into 0, which means removal.
            Quantity = Convert.ToUInt16(Amount.Text);
        }
        catch
        {
            Quantity = 0;
        }

        ListViewItem Item;
        if (Quantity>0)
        {
            for (int Index=0; Index<List.Items.Count; Index++)
            {
                Item = List.Items[Index];
                // Rows are matched by the cResource reference held in Tag, which keeps one row per
                // resource.
                if (Item.Tag == Resource)
                {
                    Item.SubItems[1].Text = Quantity.ToString();
                    return;
                }
            }
            Item = new ListViewItem(Resource.Name, Manager.Images16[Resource.Image]);
            Item.Tag = Resource;
            Item.SubItems.Add(Quantity.ToString());
            List.Items.Add(Item);
        }
        else for (int Index=0; Index<List.Items.Count; Index++)
        {
            Item = List.Items[Index];
            if (Item.Tag == Resource) Item.Remove();
        }
    }

    /// <summary>
    /// Commits list edits by rebuilding the table from the rows, with the amount read from column
    /// 1; Hashtable.Add throws if two rows share a Tag.
    /// </summary>
    public void DisplayUpdate(ListView List)
    {
        mItems.Clear();
        for (int Index=0; Index<List.Items.Count; Index++)
        mItems.Add(List.Items[Index].Tag,Convert.ToUInt16(List.Items[Index].SubItems[1].Text));
    }

    /// <summary>
    /// Same sum as the ListView Display without touching any control.
    /// </summary>
    public int GetCapacity(byte Level, byte Ticks)
    {
        IDictionaryEnumerator Enumerator;
        cResource Resource;
        int Cash;
        int Sum = 0;
        Enumerator = mItems.GetEnumerator();
        while (Enumerator.MoveNext())
        {
            Resource = (cResource)Enumerator.Key;
            Cash = this[Resource, Level];
            Sum += Cash;
        }

        return Sum * Ticks;
    }

    public ushort this[cResource Resource]
    {
        get
        {
            if (mItems.ContainsKey(Resource))
            {
                return (ushort)mItems[Resource];
            }
            else
            {
                return 0;
            }
        }
        set
        {
            Set(Resource,value);
        }
    }

    /// <summary>
    /// Multiplies by 1 + 0.5·(Level−1), then adds 0.5 and truncates. Base 3 at level 2 gives 4.5 +
    /// 0.5 = 5, and base 10 at level 3 gives 20. Level 0 halves the base, and a missing resource
    /// gives 0.
    /// </summary>
    public ushort this[cResource Resource, byte Level]
    {
        get
        {
            if (mItems.ContainsKey(Resource))
            {
                return (ushort)((ushort)mItems[Resource] * (1 + 0.5 * (Level - 1)) + 0.5);
            }
            else
            {
                return 0;
            }
        }
    }

    public ushort this[cResource Resource, uint Workers, cField Field]
    {
        get
        {
            return Get(Resource,Workers,Field);
        }
    }

    public cResource[] Resources
    {
        get
        {
            return GetResources();
        }
    }

    internal void Load(cNode Node)
    {
        // Cleared first, so Load replaces the table rather than merging; a repeated id makes
        // Hashtable.Add throw.
        mItems.Clear();
        cNode Item;
        for (int Index = 0; Index < Node.Count; Index++)
        {
            Item = Node[Index];
            mItems.Add(Manager.Resources[Item["id"].ToUshort()],Item["amount"].ToUshort());
        }
    }

    internal void Save(cNode Node)
    {
        IDictionaryEnumerator Enumerator = mItems.GetEnumerator();
        cNode Item;
        while (Enumerator.MoveNext())
        {
            Item = Node.AddRoot("item");
            Item.AddData("id",((cResource)Enumerator.Key).Id);
            Item.AddData("amount",(ushort)Enumerator.Value);
        }
    }

        /// <summary>
        /// Integer arithmetic: the base amount times Workers, plus 500, is divided by 100000 and
        /// truncated. If Resource is the field's resource, a bonus of (125·Workers + 500)/100000 is
        /// added before the total is doubled. Base 200 with 1000 workers gives 2, plus a bonus of
        /// 1, so the result is 6. Resource must be in the table, because unboxing a missing entry's
        /// null throws.
        /// </summary>
        ushort Get(cResource Resource, uint Workers, cField Field)
		{
            int Sum,Bonus;
            if (Resource == Field.Resource)
            {
                Bonus = 125;
                Bonus *= (int)Workers;
                Bonus += 500;
                Bonus /= 100000;
            }
            else
            {
                Bonus = 0;
            }
            Sum = (ushort)mItems[Resource];
            Sum *= (int)Workers;
            Sum += 500;
            Sum /= 100000;
            return (ushort)(((Sum + Bonus) * 2));
        }

        cResource[] GetResources()
		{
            cResource[] Result = new cResource[mItems.Count];
            int Index = 0;
            IDictionaryEnumerator Enumerator = mItems.GetEnumerator();
            while (Enumerator.MoveNext())
            {
                Result[Index++] = (cResource)Enumerator.Key;
            }

            return Result;
        }

        /// <summary>
        /// Overwrites an existing entry or adds a new one, so there are never duplicates.
        /// </summary>
        void Set(cResource Resource, ushort Amount)
		{
            if (mItems.ContainsKey(Resource)) mItems[Resource] = Amount;
            else mItems.Add(Resource,Amount);
        }
    }
}
