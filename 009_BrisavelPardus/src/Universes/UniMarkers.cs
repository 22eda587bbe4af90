/*
 * Holds marker data for one universe: 16 layouts, each with a name and update stamp, and each
 * holding nine named markers. cUniMarkers builds the whole 16 by 9 grid up front. Load and Save
 * move it to one file per universe key under the public or private work path, skipping the default
 * universe. The file is read by position, so the layout and marker order that Save writes is the
 * order Load expects.
 */
namespace Brisavel.Pardus.Universes {
  using System;
  using System.Text;
  using MX.Data;
  using MX.FileIo;
  public class cUniMarker {
    public cUniMarker(cUni Uni, int Index) {
      this.Index = (byte)Index;
      this.Uni = Uni;
      Name = "(none)";
      Update = new cUpdate(Uni.Manager);
    }
    public override string ToString() {
      // Shows the index one-based, so the first marker reads 1: (none) until it is named.
      return (Index + 1) + ": " + Name;
    }
    public string Name;
    public readonly byte Index;
    public readonly cUni Uni;
    public readonly cUpdate Update;
    internal void Load(cNode Node) {
      Update.Load(Node["update"]);
      Name = Node["name"].ToString();
    }
    internal void Save(cNode Node) {
      Update.Save(Node.AddRoot("update"));
      Node.AddData("name", Name);
    }
  }
  public class cUniMarkerLayout {
    public cUniMarkerLayout(cUni Uni, int Index) {
      this.Index = (byte)Index;
      this.Uni = Uni;
      // Layouts are lettered from their index, so 0 gives Layout A and 15 gives Layout P.
      Name = "Layout " + (char)(Index + 'A');
      Update = new cUpdate(Uni.Manager);
    }
    public string Name;
    public readonly byte Index;
    public readonly cUni Uni;
    public readonly cUpdate Update;
    internal void Load(cNode Node) {
      Name = Node["name"].ToString();
      Update.Load(Node["update"]);
    }
    internal void Save(cNode Node) {
      Node.AddData("name", Name);
      Update.Save(Node.AddRoot("update"));
    }
  }
  public class cUniMarkers {
    public cUniMarkers(cUni Uni) {
      this.Uni = Uni;
      Layouts = new cUniMarkerLayout[16];
      mItems = new cUniMarker[16][];
      for (int Layout = 0; Layout < 16; Layout++) {
        Layouts[Layout] = new cUniMarkerLayout(Uni, Layout);
        mItems[Layout] = new cUniMarker[9];
        for (int Index = 0; Index < 9; Index++) mItems[Layout][Index] = new cUniMarker(Uni, Index);
      }
    }
    public void Load() {
      if (Uni.Universe.Default) return;
      if (Uni.Public) Load(cConfig.UniWorkPublicPath);
      else Load(cConfig.UniWorkPrivatePath);
    }
    public readonly cUniMarkerLayout[] Layouts;
    public void Save() {
      if (Uni.Universe.Default) return;
      if (Uni.Public) Save(cConfig.UniWorkPublicPath);
      else Save(cConfig.UniWorkPrivatePath);
    }
    /// <summary>
    /// Layout must be 0 to 15 and Index 0 to 8, or the array access throws.
    /// </summary>
    public cUniMarker this[int Layout, int Index] { get { return mItems[Layout][Index]; } }
    public cUniMarker this[int Layout, string Name] { get { return Get(Layout, Name); } }
    public readonly cUni Uni;
    internal void Load(string Path) {
      StringBuilder Buffer = new StringBuilder(256);
      Buffer.Append(Path);
      Buffer.Append("/m_");
      Buffer.Append(Uni.Universe.Key);
      Buffer.Append(".mxf");
      string Filename = Buffer.ToString();
      // With no file the markers keep their current names and updates.
      if (!System.IO.File.Exists(Filename)) return;
      cNodeFile File = new cNodeFile(Filename);
      File.Load();
      cNode Node, LayoutNode;
      // Layout i is the i-th child of the root and marker j the j-th child of its markers node,
      // matching the order in which Save adds them.
      for (int Layout = 0; Layout < 16; Layout++) {
        LayoutNode = File.Data[Layout];
        Layouts[Layout].Load(LayoutNode);
        Node = LayoutNode["markers"];
        for (int Index = 0; Index < 9; Index++) mItems[Layout][Index].Load(Node[Index]);
      }
    }
    internal void Save(string Path) {
      cNodeFile File = new cNodeFile(Path + "/m_" + Uni.Universe.Key + ".mxf");
      File.Compression = tFileCompression.TFC_LZW;
      File.Checksum = tFileChecksum.TFC_NONE;
      File.Data.Name = "brisavel.pardus.universes.markers";
      cNode Node;
      for (int Layout = 0; Layout < 16; Layout++) {
        cNode LayoutNode = File.Data.AddRoot("item");
        Layouts[Layout].Save(LayoutNode);
        Node = LayoutNode.AddRoot("markers");
        for (int Index = 0; Index < 9; Index++) mItems[Layout][Index].Save(Node.AddRoot("item"));
      }
      File.Save();
    }
    /// <summary>
    /// Returns the first of the layout's nine markers whose name matches exactly, case included, or
    /// null if none does.
    /// </summary>
    private cUniMarker Get(int Layout, string Name) {
      for (int i = 0; i < 9; i++)
        if (mItems[Layout][i].Name == Name)
          return mItems[Layout][i];
      return null;
    }
    private cUniMarker[][] mItems;
  }
}
