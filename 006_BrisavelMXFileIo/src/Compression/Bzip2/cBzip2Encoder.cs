using System;
using System.IO;
using ICSharpCode.SharpZipLib.BZip2;

namespace Brisavel.MX.FileIo.Compression.Bzip2
{
	/// <summary>
	/// Writes plain bytes BZip2-compressed to the stream under it (SharpZipLib does the encoding);
	/// Close flushes the last block and closes that stream.
	/// </summary>
	public class cBzip2Encoder : BZip2OutputStream
	{
		public cBzip2Encoder(Stream Output) : base(Output) { }
	}
}
