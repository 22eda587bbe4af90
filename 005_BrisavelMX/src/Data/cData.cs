/*
 * A named table that creates and owns its column and row collections. Its indexers reach a column
 * by name, a row by index, or a field by column and row.
 */
namespace Brisavel.MX.Data {
public class cData {
  public string Name;
  public readonly cDataColumns Columns;
  public readonly cDataRows Rows;

  public cData(string Name) {
    this.Name=Name;
    Columns=new cDataColumns(this);
    Rows=new cDataRows(this);
  }

  public cDataColumn this[string ColumnName] {
    get {
      return Columns[ColumnName];
    }
  }

  public cDataField this[string ColumnName, int RowIndex] {
    get {
      int Index;

      Index=Columns.IndexOf(ColumnName);
      if(Index < 0) throw new eInvalidName(ColumnName);
      return Rows[RowIndex][Index];
    }
  }

  /// <summary>
  /// The column index comes first here, the reverse of Rows[row][column].
  /// </summary>
  public cDataField this[int ColumnIndex, int RowIndex] {
    get {
      return Rows[RowIndex][ColumnIndex];
    }
  }

  public cDataRow this[int RowIndex] {
    get {
      return Rows[RowIndex];
    }
  }
}
}
