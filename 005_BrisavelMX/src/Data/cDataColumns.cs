/*
 * An ordered column list plus a name-to-position map that must always agree. Every add, insert or
 * removal also tells the parent's rows to add, insert or drop the field at the same position, so
 * each row keeps one field per column. Names are unique, compared as case-sensitive Hashtable
 * keys.
 */
namespace Brisavel.MX.Data {
using System;
using System.Collections;

public class cDataColumns {
  public readonly cData Parent;
  private ArrayList mColumns;
  private Hashtable mColumnNames;

  internal cDataColumns(cData Parent) {
    this.Parent=Parent;
    mColumns=new ArrayList();
    mColumnNames=new Hashtable();
  }

  public int Add(string Name) {
    int Column;

    if(mColumnNames.ContainsKey(Name)) throw new eInvalidName(Name);
    Column=mColumns.Add(new cDataColumn(this, Name));
    mColumnNames.Add(Name, Column);
    Parent.Rows.AddColumn();
    return Column;
  }

  public void Clear() {
    Parent.Rows.Clear();
    mColumns.Clear();
    mColumnNames.Clear();
  }

  /// <summary>
  /// A missing name yields null, whose cast to int throws, so -1 is returned.
  /// </summary>
  public int IndexOf(string Name) {
    try {
      return (int)mColumnNames[Name];
    } catch {
      return -1;
    }
  }

  public void Insert(int Index, string Name) {
    int i;
    int Count;

    Count=mColumns.Count;
    // Index must name an existing column, so Insert cannot append.
    if(Index < 0 || Index >= Count) throw new eInvalidIndex(Index);
    if(mColumnNames.ContainsKey(Name)) throw new eInvalidName(Name);
    mColumns.Insert(Index, new cDataColumn(this, Name));
    // Every column after the insertion point moves up by one, so the map is rebuilt from scratch.
    mColumnNames.Clear();
    for(i=0; i<mColumns.Count; i++) mColumnNames.Add(((cDataColumn)mColumns[i]).Name, i);
    Parent.Rows.InsertColumn(Index);
  }

  public cDataColumn this[int Index] {
    get {
      try {
        return (cDataColumn)mColumns[Index];
      } catch {
        throw new eInvalidIndex(Index);
      }
    }
  }

  public cDataColumn this[string Name] {
    get {
      try {
        return (cDataColumn)mColumns[(int)mColumnNames[Name]];
      } catch {
        throw new eInvalidName(Name);
      }
    }
  }

  public int Count {
    get {
      return mColumns.Count;
    }
  }

  internal void Remove(cDataColumn Column) {
    int i;

    // The row fields are dropped while the column still holds its old position.
    Parent.Rows.RemoveColumn(mColumns.IndexOf(Column));
    mColumns.Remove(Column);
    mColumnNames.Remove(Column.Name);
    for(i=0; i<mColumns.Count; i++) mColumnNames[((cDataColumn)mColumns[i]).Name]=i;
  }

  internal void UpdateName(cDataColumn Column, string Name) {
    if(mColumnNames.ContainsKey(Name)) throw new eInvalidName(Name);
    mColumnNames.Remove(Column.Name);
    // Only the map changes, and the column keeps its position.
    mColumnNames.Add(Name, mColumns.IndexOf(Column));
  }
}
}
