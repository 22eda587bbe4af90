/*
 * Holds one announcement with a category, date, major and minor number, title and text, and moves
 * it between a data node and list view or combo box controls. The static Display fills a combo box
 * with the category choices and selects the given one. The instance Display writes the date,
 * version, title and text into a list row, coloured by category. Level packs the version into one
 * number for sorting.
 */
namespace Brisavel.Pardus.Data
{

  using System;
  using System.Drawing;
  using System.Windows.Forms;
  using MX.Data;

  public class cSbAnnouncement : cSbItem
  {
    /// <summary>
    /// Category values are saved to file and matched by cSbAnnouncements.Display, so changing them
    /// changes the meaning of stored entries.
    /// </summary>
    public const byte CATEGORY_NONE = 0;
    public const byte CATEGORY_WELCOME = 1;
    public const byte CATEGORY_CUSTOMERSINFO = 2;
    public const byte CATEGORY_TRADERSINFO = 3;
    public const byte CATEGORY_CONFIDENTIALRULES = 4;

    public byte Category;
    public DateTime Date;
    public byte Major;
    public byte Minor;
    public string Title;
    public string Text;
    
    public cSbAnnouncement(cSbManager Manager)
      : base(Manager)
    {
      // New entries are dated now; Load overwrites the date.
      Date = DateTime.Now;
      Title = "";
      Text = "";
    } // cSbAnnouncement()


    public static void Display(ComboBox Box, byte Category)
    {
      Box.BeginUpdate();
      try
      {
        Box.Items.Clear();
        Box.Items.Add(new cNamedObject("Weclome page - news", CATEGORY_WELCOME));
        Box.Items.Add(new cNamedObject("Customers - information", CATEGORY_CUSTOMERSINFO));
        Box.Items.Add(new cNamedObject("Traders - information", CATEGORY_TRADERSINFO));
        Box.Items.Add(new cNamedObject("Confidential - rules", CATEGORY_CONFIDENTIALRULES));
        Box.Items.Add(new cNamedObject("(none)", CATEGORY_NONE));

        // Selects the entry whose value matches Category; if none matches, the box stays without a
        // selection after the Clear.
        for(int i=0; i<Box.Items.Count; i++) if((byte)((cNamedObject)Box.Items[i]).Object == Category) Box.SelectedIndex = i;
      } // try
      finally
      {
        Box.EndUpdate();
      } // finally
    } // Display()


    /// <summary>
    /// Welcome entries show "-" in the version column instead of Major.Minor.
    /// </summary>
    public void Display(ListViewItem Item)
    {
      // Wichtig
      if(Item.SubItems.Count>0) Item.SubItems.Clear();
      
      // Text
      Item.Text = Date.ToString("yyyy-MM-dd");

      // Tag
      Item.Tag = this;

      // Unterelement
      if(Category==CATEGORY_WELCOME) Item.SubItems.Add("-");
      else Item.SubItems.Add(Major.ToString()+'.'+Minor.ToString());
      Item.SubItems.Add(Title);
      Item.SubItems.Add(Text);
      // CATEGORY_NONE and any other value leave the row's current colour.
      switch(Category)
      {
        case CATEGORY_WELCOME:
          Item.ForeColor = Color.DarkBlue;
          break;
        case CATEGORY_TRADERSINFO:
          Item.ForeColor = Color.DarkGreen;
          break;
        case CATEGORY_CUSTOMERSINFO:
          Item.ForeColor = Color.DarkGreen;
          break;
        case CATEGORY_CONFIDENTIALRULES:
          Item.ForeColor = Color.DarkRed;
          break;
      }
    } // Display()


    public void Load(cNode Node)
    {
      Category = Node["category"].ToByte();
      Date = Node["date"].ToDateTime();
      // Files without major and minor leave those fields at their current value, which is 0 for a
      // new object.
      if(Node.Exists("major")) Major = Node["major"].ToByte(); // alte Dateien
      if(Node.Exists("minor")) Minor = Node["minor"].ToByte(); // alte Dateien
      Title = Node["title"].ToString();
      Text = Node["text"].ToString();
    } // Load()


    public void Save(cNode Node)
    {
      Node.AddData("category", Category);
      Node.AddData("date", Date);
      Node.AddData("major", Major);
      Node.AddData("minor", Minor);
      Node.AddData("title", Title);
      Node.AddData("text", Text);
    } // Save()




    public ushort Level
    {
      // Major fills the high byte and Minor the low byte, so ordering by Level orders by Major,
      // then Minor; version 2.5 gives 2*256+5 = 517.
      get { return (ushort)((Major<<8) + Minor); }
    }
  } // class cSbAnnouncement

} // namespace Brisavel.Pardus.Data
