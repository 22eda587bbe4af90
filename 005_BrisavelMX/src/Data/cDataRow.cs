/*
 * Holds a row's fields, one per column position, plus its display style. The internal column
 * methods keep the field count in step when columns change.
 */
using System.Collections;

namespace Brisavel.MX.Data {
public class cDataRow {
  public readonly cDataRows Parent;
  public readonly cDataRowStyle Style;
  private ArrayList mFields;

  internal cDataRow(cDataRows Parent, int FieldCount) {
    int i;

    this.Parent=Parent;
    Style=new cDataRowStyle();
    mFields=new ArrayList();
    for(i=0; i<FieldCount; i++) mFields.Add(new cDataField());
  }

  /// <summary>
  /// Out-of-range positions are reported as eInvalidIndex.
  /// </summary>
  public cDataField this[int Index] {
    get {
      try {
        return (cDataField)mFields[Index];
      } catch {
        throw new eInvalidIndex(Index);
      }
    }
  }

  public int Count {
    get {
      return mFields.Count;
    }
  }

  internal void AddColumn() {
    mFields.Add(new cDataField());
  }

  internal void InsertColumn(int Index) {
    mFields.Insert(Index, new cDataField());
  }

  internal void RemoveColumn(int Index) {
    mFields.RemoveAt(Index);
  }
}
}
