/*
 * Represents one field of a universe sector at byte coordinates X, Y, holding an optional object,
 * a reachable flag, an update stamp and one marker value for each of 16 layouts. The 16 markers
 * are packed into a single ulong for saving, and only private universes store them.
 */
namespace Brisavel.Pardus.Universes {
  using System.Text;
  using MX.Data;
  public class cUniField: cUniItem {
    public cUniField(cUni Uni, byte X, byte Y): base(Uni) {
      this.X = X;
      this.Y = Y;
      mMarkers = new byte[16];
      Update = new cUpdate(Uni.Manager);
    }
    /// <summary>
    /// X is the low byte and Y the high byte, so X 3, Y 2 gives 3 + 512 = 515.
    /// </summary>
    public static ushort EncodeId(byte X, byte Y) {
      return (ushort)(X + (Y << 8));
    }
    public override string ToString() {
      StringBuilder Buffer = new StringBuilder(16);
      Buffer.Append('(');
      Buffer.Append(X);
      Buffer.Append(',');
      Buffer.Append(Y);
      Buffer.Append(')');
      return Buffer.ToString();
    }
    public cUniObject Object;
    public bool Unreachable;
    public byte X;
    public byte Y;
    public readonly cUpdate Update;
    public byte this[byte MarkerLayout] {
      get { return mMarkers[MarkerLayout]; }
      set { mMarkers[MarkerLayout] = value; }
    }
    public ushort Id { get { return EncodeId(X, Y); } }
    internal void Load(cNode Node) {
      Unreachable = Node["unreachable"].ToBool();
      if (Node.Exists("object")) {
        // The object node's value holds the type byte that Save wrote; an unrecognised type
        // creates nothing and loads no object.
        switch (Node["object"].ToByte()) {
          case cUniObject.OBJECT_BUILDING:
            Object = new cUniBuilding(Uni);
            break;
          case cUniObject.OBJECT_STARBASE:
            Object = new cUniStarbase(Uni);
            break;
        }
        if (Object != null) Object.Load(Node["object"]);
      }
      if (!Uni.Public) SetMarkers(Node["markers"].ToUlong());
      if (Node.Exists("update")) Update.Load(Node["update"]);
    }
    internal void Save(cNode Node) {
      Node.AddData("unreachable", Unreachable);
      Node.AddData("x", X);
      Node.AddData("y", Y);
      if (Object != null) {
        cNode ObjectNode = Node.AddRoot("object");
        ObjectNode.Value = Object.ObjectType;
        Object.Save(ObjectNode);
      }
      if (!Uni.Public) Node.AddData("markers", GetMarkers());
      if (!Update.Empty) Update.Save(Node.AddRoot("update"));
    }
    /// <summary>
    /// Layout i takes bits 4i to 4i+3, so marker 3 for layout 0 and marker 5 for layout 1 pack to
    /// 0x53. Each marker must stay within 0 to 15 to round-trip.
    /// </summary>
    private ulong GetMarkers() {
      ulong Value = mMarkers[15];
      for (int i = 14; i >= 0; i--) Value = (Value << 4) + mMarkers[i];
      return Value;
    }
    private void SetMarkers(ulong Value) {
      for (int i = 0; i < 16; i++) {
        mMarkers[i] = (byte)(Value & 0xf);
        Value >>= 4;
      }
    }
    private byte[] mMarkers;
  }
}
