using System;
using System.IO;
using ICSharpCode.SharpZipLib.BZip2;

namespace Brisavel.MX.FileIo.Compression.Bzip2
{
	/// <summary>
	/// Reads the BZip2 stream under it back to plain bytes (SharpZipLib does the decoding).
	/// </summary>
	public class cBzip2Decoder : BZip2InputStream
	{
		public cBzip2Decoder(Stream Input) : base(Input) { }
	}
}
