/*
 * Represents one tile of a sector map: its position, field type, optional monster and object,
 * update record and cached picture, read from and written to data nodes. The static id helpers
 * pack a position into 16 bits, and a sector id plus field id into 64 bits.
 */
using System;
using System.Drawing;

using Brisavel.Pardus.Data;

namespace Brisavel.Pardus.Map
  {
  public class cMapField : cMapItem
    {
    #region "Members"

    public String Mapping;
    public cMonster Monster;
    public cMapObject Object;
    public cField Type;
    public Byte X;
    public Byte Y;

    public readonly cUpdate Update;

    public Byte[] Masks;
    private Image mImage64;
    #endregion
    #region "Constructors"

    public cMapField(cMap Map, Byte X, Byte Y)
      : base(Map)
      {
      this.X = X;
      this.Y = Y;
      Mapping = "";
      Type = Manager.Fields.Default;
      Update = new cUpdate(Map.Manager);
      }
    #endregion
    #region "Methods"

    /// <summary>
    /// Clearing the masks and picture makes the next Image64 read rebuild the picture from the
    /// type.
    /// </summary>
    public void Flush()
      {
      Masks = null;
      mImage64 = null;
      }
    #endregion
    #region "Properties"

    /// <summary>
    /// Reverses the 64-bit encoding: the low 16 bits are the field id and the remaining bits the
    /// sector id.
    /// </summary>
    public static void DecodeId(UInt64 Value, out UInt32 SectorId,
      out UInt16 FieldId)
      {
      FieldId = (UInt16)(Value & 65535);
      SectorId = (UInt32)(Value >> 16);
      }

    /// <summary>
    /// X is the low byte and Y the high byte, so X 3 and Y 2 give 3 + 512 = 515.
    /// </summary>
    public static UInt16 EncodeId(Byte X, Byte Y)
      {
      return (UInt16)(X + (Y << 8));
      }

    /// <summary>
    /// Sector 7 with field 515 gives 7 * 65536 + 515 = 459267.
    /// </summary>
    public static UInt64 EncodeId(UInt32 SectorId, UInt16 FieldId)
      {
      return FieldId + ((UInt64)SectorId << 16);
      }

    public UInt16 Id
      {
      get { return EncodeId(X, Y); }
      }

    public Image Image64
      {
      get
        {
        if(mImage64 == null)
          mImage64 = this.Type.GetImage64(Masks, Mapping);
        return mImage64;
        }
      }
    #endregion
    #region "Helpers"

    internal void Load(MX.Data.cNode Node)
      {
      Type = Manager.Fields[Node["type"].ToUshort()];
      if(Node.Exists("mapping"))
        Mapping = Node["mapping"].ToString();
      else
        Mapping = "";
      if(Node.Exists("monster"))
        Monster = Manager.Monsters[Node["monster"].ToUshort()];
      if(Node.Exists("object"))
        {
        // The object node's value picks the object class: 1 to 4 for planet, starbase, wormhole or
        // wreck. Other values create nothing, and only a created object loads its own data.
        switch(Node["object"].ToByte())
          {
          case 1:
            Object = new cMapPlanet(Map);
            break;
          case 2:
            Object = new cMapStarbase(Map);
            break;
          case 3:
            Object = new cMapWormhole(Map);
            break;
          case 4:
            Object = new cMapWreck(Map);
            break;
          }
        if(Object != null) Object.Load(Node["object"]);
        }
      Update.Load(Node["update"]);
      }

    internal void Save(MX.Data.cNode Node)
      {
      Node.AddData("x", X);
      Node.AddData("y", Y);
      Node.AddData("type", Type.Id);
      // An empty mapping and an absent monster or object are left out of the node, which Load
      // reads as missing.
      if(Mapping != "")
        Node.AddData("mapping", Mapping);
      if(Monster != null)
        Node.AddData("monster", Monster.Id);
      if(Object != null)
        {
        MX.Data.cNode tmp = Node.AddRoot("object");
        // The object type code stored as the node value is what Load's switch reads back.
        tmp.Value = Object.ObjectType;
        Object.Save(tmp);
        }
      Update.Save(Node.AddRoot("update"));
      }
    #endregion
    }
  }
