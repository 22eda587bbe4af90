/*
 * Relation tag on a universe object: a type byte from the TYPE_ constants and a free comment,
 * shown as text, an image path or a combo box choice.
 */
namespace Brisavel.Pardus.Universes {
  using System.Windows.Forms;
  using MX.Data;
  public class cUniDiplomacy {
    public cUniDiplomacy() { Comment = ""; }
    public string Comment;
    public byte Type;
    public void Display(ComboBox Box) {
      Box.BeginUpdate();
      try {
        Box.Items.Clear();
        Box.Items.Add("(unknown)");
        Box.Items.Add("Trusty");
        Box.Items.Add("Friendly");
        Box.Items.Add("Neutral");
        Box.Items.Add("Caution");
        Box.Items.Add("Hostile");
        // The items above are in TYPE_ order, and selection works by matching the text from
        // ToString, so a type outside 1 to 5 selects (unknown).
        Box.SelectedItem = ToString();
      }
      finally { Box.EndUpdate(); }
    }
    public override string ToString() {
      switch (Type) {
        case TYPE_TRUSTY: return "Trusty";
        case TYPE_FRIENDLY: return "Friendly";
        case TYPE_NEUTRAL: return "Neutral";
        case TYPE_CAUTION: return "Caution";
        case TYPE_HOSTILE: return "Hostile";
        default: return "(unknown)";
      }
    }
    /// <summary>
    /// cUniObject skips saving an empty diplomacy, so an unknown type with a blank comment leaves
    /// no node in the file.
    /// </summary>
    public bool Empty { get { return (Type == TYPE_UNKNOWN) && (Comment == ""); } }
    public string Image { get { return GetImage(); } }
    internal void Load(cNode Node) {
      Comment = Node["comment"].ToString();
      Type = Node["type"].ToByte();
    }
    internal void Save(cNode Node) {
      Node.AddData("comment", Comment);
      Node.AddData("type", Type);
    }
    private string GetImage() {
      switch (Type) {
        case TYPE_TRUSTY: return "mx:Relations/Trusty.png";
        case TYPE_FRIENDLY: return "mx:Relations/Friendly.png";
        case TYPE_NEUTRAL: return "mx:Relations/Neutral.png";
        case TYPE_CAUTION: return "mx:Relations/Caution.png";
        case TYPE_HOSTILE: return "mx:Relations/Hostile.png";
        // Unknown and out-of-range types fall back to this image from a different source.
        default: return "pi:1ptrans.png";
      }
    }
    #region Constructs
    public const byte TYPE_UNKNOWN = 0;
    public const byte TYPE_TRUSTY = 1;
    public const byte TYPE_FRIENDLY = 2;
    public const byte TYPE_NEUTRAL = 3;
    public const byte TYPE_CAUTION = 4;
    public const byte TYPE_HOSTILE = 5;
    #endregion
  }
}
