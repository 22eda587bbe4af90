/*
 * Keeps a sector's fields in a hashtable keyed by their 16-bit position id. Reading by X and Y
 * creates and stores a dense-energy field when none exists, so those lookups can grow the set;
 * Exists and the id indexer only test or return. The bounds, sizes and id list are rebuilt by
 * RefreshCache whenever the mCache flag is false, and Flush clears that flag.
 */
using System;
using System.Collections;

using Brisavel.Pardus.Data;

namespace Brisavel.Pardus.Map
  {
  public class cMapFields : cMapItems
    {
    #region "Members"

    private bool mCache;
    private UInt16[] mIds;
    /// <summary>
    /// Keys are boxed UInt16 values, so lookups must use UInt16 ids such as those from EncodeId.
    /// </summary>
    private Hashtable mItems;
    private Byte mMaxX;
    private Byte mMaxY;
    private Byte mMinX;
    private Byte mMinY;
    private Byte mSizeX;
    private Byte mSizeY;
    #endregion
    #region "Constructors"

    public cMapFields(cMap Map)
      : base(Map)
      {
      mItems = new Hashtable();
      }
    #endregion
    #region "Methods"

    public cMapField Add(Byte X, Byte Y, cField Type)
      {
      var Item = new cMapField(this.Map, X, Y);
      Item.Type = Type;
      // Hashtable.Add throws if a field at the same position is already stored.
      mItems.Add(Item.Id, Item);
      return Item;
      }

    public Boolean Exists(Byte X, Byte Y)
      {
      return mItems.ContainsKey(cMapField.EncodeId(X, Y));
      }

    public void Flush()
      {
      this.mCache = false;
      }
    #endregion

    #region "Properties"

    /// <summary>
    /// Returns null when no field has that id.
    /// </summary>
    public cMapField this[UInt16 Id]
      {
      get { return (cMapField)mItems[Id]; }
      }

    public cMapField this[Byte X, Byte Y]
      {
      get { return Get(X, Y); }
      }

    public UInt16[] Ids
      {
      get
        {
        if(!mCache) RefreshCache();
        return mIds;
        }
      }

    public Byte MaxX
      {
      get
        {
        if(!mCache) RefreshCache();
        return mMaxX;
        }
      }

    public Byte MaxY
      {
      get
        {
        if(!mCache) RefreshCache();
        return mMaxY;
        }
      }

    public Byte MinX
      {
      get
        {
        if(!mCache) RefreshCache();
        return mMinX;
        }
      }

    public Byte MinY
      {
      get
        {
        if(!mCache) RefreshCache();
        return mMinY;
        }
      }

    public Byte SizeX
      {
      get
        {
        if(!mCache) RefreshCache();
        return mSizeX;
        }
      }

    public Byte SizeY
      {
      get
        {
        if(!mCache) RefreshCache();
        return mSizeY;
        }
      }
    #endregion
    #region "Helpers"

    /// <summary>
    /// Starts from a fresh update and keeps any field update with a later date. An empty
    /// collection, or one with no later dates, therefore returns the fresh object.
    /// </summary>
    internal cUpdate GetUpdate()
      {
      IDictionaryEnumerator enumerator;
      cMapField item;
      cUpdate best = new cUpdate(Map.Manager);
      enumerator = mItems.GetEnumerator();
      while(enumerator.MoveNext())
        {
        item = (cMapField)enumerator.Value;
        if(item.Update.Date > best.Date)
          best = item.Update;
        }
      return best;
      }

    internal void Load(MX.Data.cNode Node)
      {
      cMapField item;
      MX.Data.cNode node;
      for(int i = 0; i < Node.Count; i++)
        {
        node = Node[i];
        // The position comes from the node's x and y, so the id key is known before the rest of
        // the field loads.
        item = new cMapField(this.Map, node["x"].ToByte(), node["y"].ToByte());
        item.Load(node);
        mItems.Add(item.Id, item);
        }
      }

    internal void Save(MX.Data.cNode Node)
      {
      IDictionaryEnumerator enumerator = mItems.GetEnumerator();
      while(enumerator.MoveNext())
        {
        cMapField item = (cMapField)enumerator.Value;
        // Fields of the default type are not written, so they are absent after the next Load.
        if(!item.Type.Default)
          item.Save(Node.AddRoot("item"));
        }
      }

    private cMapField Get(Byte X, Byte Y)
      {
      UInt16 Id = cMapField.EncodeId(X, Y);
      if(mItems.ContainsKey(Id))
        return (cMapField)mItems[Id];
      return Add(X, Y, Manager.Fields.DenseEnergy);
      }

    private void RefreshCache()
      {
      // Minimums start at the highest byte value and maximums at zero, so the first field sets
      // both.
      mMinX = 255;
      mMinY = 255;
      mMaxX = 0;
      mMaxY = 0;
      mIds = new UInt16[mItems.Count];
      cMapField item;
      IDictionaryEnumerator enumerator;
      int i = 0;

      enumerator = mItems.GetEnumerator();
      while(enumerator.MoveNext())
        {
        item = (cMapField)enumerator.Value;
        if(item.X > mMaxX) mMaxX = item.X;
        if(item.Y > mMaxY) mMaxY = item.Y;
        if(item.X < mMinX) mMinX = item.X;
        if(item.Y < mMinY) mMinY = item.Y;
        // Ids follow the hashtable's enumeration order, not position order.
        mIds[i++] = item.Id;
        }
      // The size is zero only when max is below min, so an empty map gives 0 and a single row or
      // column gives 1; e.g. X from 3 to 7 gives 5.
      mSizeX = mMaxX >= mMinX ? (Byte)(mMaxX - mMinX + 1) : (Byte)0;
      mSizeY = mMaxY >= mMinY ? (Byte)(mMaxY - mMinY + 1) : (Byte)0;
      }

    #endregion
    }
  }
