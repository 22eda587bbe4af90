/*
 * Represents a named column that belongs to a cDataColumns collection, which it notifies when it
 * is removed or renamed.
 */
namespace Brisavel.MX.Data
{
	public class cDataColumn
	{
		string mName;
		public readonly cDataColumns Parent;
		public readonly cDataColumnStyle Style;

		internal cDataColumn(cDataColumns Parent, string Name)
		{
			this.Parent = Parent;
			this.Style = new cDataColumnStyle();
			this.mName = Name;
		}

		public void Remove()
		{
			Parent.Remove(this);
		}

		public string Name
		{
			get
			{
				return this.mName;
			}
			set
			{
				if (this.mName == value)
					return;

				// The parent gets the new name while mName still holds the old one; setting the
				// same name skips this call.
				Parent.UpdateName(this, value);
			this.mName = value;
			}
		}
	}
}
