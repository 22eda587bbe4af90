using System;

namespace Brisavel.MX.FileIo.Compression.Bzip2
{
	/// <summary>
	/// Interface to compute a data checksum used by checked input/output streams.
	/// A checksum is a value that can be used to detect errors in data.  It is only 
	/// useful if the contents of value are dependent in some way on the contents 
	/// of data.
	/// </summary>
	/// <remarks>
	/// Presumably the checksum value of a corrupted is different than the checksum of
	/// an uncorrupted data set, and thus we can detect that the data has been
	/// corrupted.  Note that the checksum is an <em>error detection</em> scheme, and
	/// not an <em>error correction</em> scheme.    If we can detect that data has
	/// been corrupted, we still must recover from that error on our own
	/// (i.e. through retransmission, redundant disks, or whatever other mechanism
	/// is appropriate for the application).
	/// </remarks>
	/// <example><c>
	/// Example usage:     
	/// Assert.IsTrue(myChecksum.Value == 0);
	/// 
	/// myChecksum.Update(0);
	/// Assert.IsTrue(myChecksum.Value == 0);
	/// 
	/// myChecksum.Reset();
	/// myChecksum.Update(1);
	/// Assert.IsTrue(myChecksum.Value == 1);
	/// </c></example>
	internal interface IChecksum
	{
		/// <summary>
		/// Returns the data checksum computed so far.
		/// </summary>
		long Value { get; }
		
		/// <summary>
		/// Resets the data checksum as if no update was ever called.
		/// </summary>
		void Reset();

		/// <summary>
		/// Adds one byte to the data checksum.
		/// </summary>
		/// <param name = "value">
		/// the data value to add.  The high byte of the int is ignored.
		/// </param>
		void Update(int value);

		/// <summary>
		/// Updates the data checksum with the bytes taken from the array.
		/// </summary>
		/// <param name="buffer">
		/// Buffer an array of bytes.
		/// </param>
		void Update(byte[] buffer);
		
		/// <summary>
		/// Adds the byte array to the data checksum.
		/// </summary>
		/// <param name = "buffer">
		/// The buffer which contains the data.
		/// </param>
		/// <param name="offset">
		/// The offset in the buffer where the data starts.
		/// </param>
		/// <param name = "count">
		/// The number of data bytes to update the checksum with.
		/// </param>
		void Update(byte[] buffer, int offset, int count);
	} 
}
