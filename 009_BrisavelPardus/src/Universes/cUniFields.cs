/*
 * Holds the fields of a universe in a Hashtable keyed by each field's ushort Id. The Ids array is
 * rebuilt on demand and cleared by Flush, which Add, Delete and Load call after changing the
 * table.
 */
namespace Brisavel.Pardus.Universes {
  using System.Collections;
  using MX.Data;
  public class cUniFields: cUniItems {
    public cUniFields(cUni Uni): base(Uni) { mItems = new Hashtable(); }
    /// <summary>
    /// A field already at X, Y makes Hashtable.Add throw.
    /// </summary>
    public cUniField Add(byte X, byte Y) {
      cUniField UniField = new cUniField(Uni, X, Y);
      mItems.Add(UniField.Id, UniField);
      Flush();
      return UniField;
    }
    public void Delete(ushort Id) {
      mItems.Remove(Id);
      Flush();
    }
    public bool Exists(ushort Id) {
      return mItems.ContainsKey(Id);
    }
    public bool Exists(byte X, byte Y) {
      return mItems.ContainsKey(cUniField.EncodeId(X, Y));
    }
    public void Flush() {
      mIds = null;
    }
    public cUniField this[ushort Id] { get { return (cUniField)mItems[Id]; } }
    public cUniField this[byte X, byte Y] { get { return (cUniField)mItems[cUniField.EncodeId(X, Y)]; } }
    public int Count { get { return mItems.Count; } }
    public ushort[] Ids { get {
      if (mIds == null) RefreshIds();
      return mIds;
    } }
    /// <summary>
    /// Returns the update with the latest Date among all fields. When no field's Date is later than
    /// that of a newly constructed cUpdate, that new one is returned.
    /// </summary>
    internal cUpdate GetUpdate() {
      IDictionaryEnumerator Enumerator = mItems.GetEnumerator();
      cUniField UniField;
      cUpdate Update = new cUpdate(Uni.Manager);
      while (Enumerator.MoveNext()) {
        UniField = (cUniField)Enumerator.Value;
        if (UniField.Update.Date > Update.Date) Update = UniField.Update;
      }
      return Update;
    }
    internal void Load(cNode Node) {
      mItems.Clear();
      cUniField UniField;
      cNode UniFieldNode;
      for (int i = 0; i < Node.Count; i++) {
        UniFieldNode = Node[i];
        // X and Y are read before the field's own Load because they fix its Id; a duplicate pair
        // in the data throws on Add.
        UniField = new cUniField(Uni, UniFieldNode["x"].ToByte(), UniFieldNode["y"].ToByte());
        UniField.Load(UniFieldNode);
        mItems.Add(UniField.Id, UniField);
      }
      Flush();
    }
    internal void Save(cNode Node) {
      IDictionaryEnumerator Enumerator = mItems.GetEnumerator();
      while (Enumerator.MoveNext()) ((cUniField)Enumerator.Value).Save(Node.AddRoot("item"));
    }
    private void RefreshIds() {
      mIds = new ushort[mItems.Count];
      IDictionaryEnumerator Enumerator = mItems.GetEnumerator();
      int Index = 0;
      while (Enumerator.MoveNext()) mIds[Index++] = (ushort)Enumerator.Key;
    }
    private ushort[] mIds;
    private Hashtable mItems;
  }
}
