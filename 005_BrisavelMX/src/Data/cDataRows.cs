/*
 * Keeps an ordered list of cDataRow objects, each sized to the parent's column count when it is
 * created. Column additions, insertions and removals are passed on to every existing row, so rows
 * stay as wide as the column set. Rows are reached by position, and any bad position is reported
 * as eInvalidIndex.
 */
using System;
using System.Collections;

namespace Brisavel.MX.Data
{
	public class cDataRows
	{
		public readonly cData Parent;
		private ArrayList mRows = null;

		internal cDataRows(cData Parent)
		{
			this.Parent = Parent;
			mRows = new ArrayList();
		}

		public cDataRow Add()
		{
			cDataRow Row = new cDataRow(this, Parent.Columns.Count);
			mRows.Add(Row);
			return Row;
		}

		/// <summary>
		/// A Count of zero or less adds nothing; the column count is read once for the whole batch.
		/// </summary>
		public void Add(int Count)
		{
			int i;
			int ColumnCount = Parent.Columns.Count;
			
			for(i = 0; i < Count; i++)
				mRows.Add(new cDataRow(this, ColumnCount));
		}

		public void Clear()
		{
			mRows.Clear();
		}

		public cDataRow this[int Index]
		{
			get
			{
				try
				{
					return (cDataRow)mRows[Index];
                }
				catch
				{
					// Any lookup failure, such as a negative index or one at or past Count,
					// becomes eInvalidIndex.
					throw new eInvalidIndex(Index);
				}
			}
		}

		public int Count
		{
			get
			{
				return mRows.Count;
			}
		}

		/// <summary>
		/// Only existing rows need widening, because rows added later take their size from
		/// Parent.Columns.Count.
		/// </summary>
		internal void AddColumn()
		{
			for(int i = 0; i < mRows.Count; i++)
				((cDataRow)mRows[i]).AddColumn();
		}

		internal void InsertColumn(int Index)
		{
			for(int i = 0; i < mRows.Count; i++)
				((cDataRow)mRows[i]).InsertColumn(Index);
		}

		internal void RemoveColumn(int Index)
		{
			for(int i = 0; i < mRows.Count; i++)
				((cDataRow)mRows[i]).RemoveColumn(Index);
		}
	}
}
