using System;
using System.IO;
using Brisavel.MX.Data;
using Brisavel.MX.FileIo;
using Xunit;

public class cNodeFileTests
{
	[Fact]
	public void MxfWithChecksumAndBzip2IsReadBack()
	{
		string Name = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".mxf");
		cNodeFile File = new cNodeFile(Name);
		File.Checksum = tFileChecksum.Xor8;
		File.Compression = tFileCompression.BZip2;
		File.Data.Name = "brisavel.test";
		cNode Item = File.Data.AddRoot("item");
		Item.AddData("name", "Alpha");
		Item.AddData("price", 1234);
		File.Save();

		cNodeFile Read = new cNodeFile(Name);
		Read.Load();
		Assert.Equal("brisavel.test", Read.Data.Name);
		Assert.Equal("Alpha", Read.Data["item"]["name"].ToString());
		Assert.Equal(1234, Read.Data["item"]["price"].ToInt());
	}
}
