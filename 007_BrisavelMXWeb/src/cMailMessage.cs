/*
 * Holds a mail's subject, body text and copy recipients, together with an ordered, index-addressed
 * list of attachments that can be added, inserted, replaced or removed.
 */
using System.Collections;

namespace Brisavel.MX.Web
{
	public class cMailAttachment
	{
	}

	public class cMailMessage
	{
		public string BlindCopy;
		public string CarbonCopy;
		public string Subject;
		public string Text;
		/// <summary>
		/// Attachments are kept in insertion order; the indexer and Delete(int) throw if the index
		/// is out of range.
		/// </summary>
		private ArrayList mItems;
		public cMailMessage() => mItems = new ArrayList();

		public void Add(cMailAttachment Item) => mItems.Add(Item);

		public void Clear() => mItems.Clear();

		public void Delete(int Index) => mItems.RemoveAt(Index);

		public void Delete(cMailAttachment Item) => mItems.Remove(Item);

		public void Insert(int Index, cMailAttachment Item) => mItems.Insert(Index, Item);

		public cMailAttachment this[int Index]
		{
			get => (cMailAttachment)mItems[Index];
			set => mItems[Index] = value;
		}

		public int Count => mItems.Count;
	}
}
