/*
 * Saves a cNodeFile tree and loads it back, both as binary .mxf with checksum and BZip2 and as
 * XML. It checks that wrong .mxf headers and a tampered checksum are refused, and how cNode
 * handles missing names. Each test uses its own temp file named by a new Guid.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using Brisavel.MX;
using Brisavel.MX.Data;
using Brisavel.MX.FileIo;
using Xunit;

public class cNodeFileTests
{
	private static string TempName(string Extension)
	{
		return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + Extension);
	}

	[Fact]
	public void MxfWithChecksumAndBzip2IsReadBack()
	{
		string Name = TempName(".mxf");
		cNodeFile File = new cNodeFile(Name);
		File.Checksum = tFileChecksum.Xor8;
		File.Compression = tFileCompression.BZip2;
		File.Data.Name = "brisavel.test";
		cNode Item = File.Data.AddRoot("item");
		Item.AddData("name", "Alpha");
		Item.AddData("price", 1234);
		Item.AddData("when", new DateTime(2009, 3, 15, 13, 45, 10));
		File.Save();

		cNodeFile Read = new cNodeFile(Name);
		Read.Load();
		Assert.Equal("brisavel.test", Read.Data.Name);
		Assert.Equal("Alpha", Read.Data["item"]["name"].ToString());
		Assert.Equal(1234, Read.Data["item"]["price"].ToInt());
		Assert.Equal(new DateTime(2009, 3, 15, 13, 45, 10), Read.Data["item"].GetDateTime("when"));
	}

	[Fact]
	public void XmlIsReadBack()
	{
		string Name = TempName(".xml");
		cNodeFile File = new cNodeFile(Name);
		File.Data.Name = "brisavel.test";
		cNode Item = File.Data.AddRoot("item");
		Item.AddData("name", "Alpha & <Beta>");
		Item.AddData("price", 1234);
		Item.AddData("sold", true);
		Item.AddData("colour", Color.FromArgb(255, 10, 20, 30));
		Item.AddData("when", new DateTime(2009, 3, 15, 13, 45, 10));
		// A null value is stored and reads back as an empty string.
		Item.AddData("empty", null);
		Item.AddRoot("note", "text");
		File.Save();

		// ".*" finds the .xml file.
		cNodeFile Read = new cNodeFile(Path.ChangeExtension(Name, ".*"));
		Read.Load();
		cNode Back = Read.Data["item"];
		Assert.Equal("brisavel.test", Read.Data.Name);
		Assert.Equal("Alpha & <Beta>", Back.GetString("name"));
		Assert.Equal(1234, Back.GetInt("price"));
		Assert.True(Back.GetBool("sold"));
		// Colours are compared by ARGB value, because Color equality also compares how the colour
		// was named.
		Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), Back.GetColor("colour").ToArgb());
		Assert.Equal(new DateTime(2009, 3, 15, 13, 45, 10), Back.GetDateTime("when"));
		Assert.Equal("", Back.GetString("empty"));
		Assert.Equal("text", Back["note"].ToString());
	}

	[Fact]
	public void MxfWithWrongHeaderIsRefused()
	{
		string Name = TempName(".mxf");
		cNodeFile File = new cNodeFile(Name);
		// The file exists before Load runs. Both headers written here must be refused with
		// eInvalidFileVersion, and Validate reports false instead of throwing.
		System.IO.File.WriteAllBytes(Name, Encoding.ASCII.GetBytes("mxz\x1B\x01\x02\x00\x00\x50"));
		Assert.Throws<eInvalidFileVersion>(() => File.Load());
		Assert.False(File.Validate());
		// Version 2 is newer than this reader.
		System.IO.File.WriteAllBytes(Name, Encoding.ASCII.GetBytes("mxf\x1B\x02\x00\x00\x00\x50"));
		Assert.Throws<eInvalidFileVersion>(() => File.Load());
	}

	[Fact]
	public void MxfWithBadChecksumIsRefused()
	{
		string Name = TempName(".mxf");
		cNodeFile File = new cNodeFile(Name);
		File.Checksum = tFileChecksum.Xor8;
		File.Compression = tFileCompression.None;
		File.Data.Name = "brisavel.test";
		File.Data.AddRoot("item").AddData("name", "Alpha");
		File.Save();
		byte[] Bytes = System.IO.File.ReadAllBytes(Name);
		// With no compression the string is stored verbatim. ASCII decoding maps one char to one
		// byte, so IndexOf gives the byte offset to overwrite.
		Bytes[Encoding.ASCII.GetString(Bytes).IndexOf("Alpha")] = (byte)'B';
		System.IO.File.WriteAllBytes(Name, Bytes);

		// Only the message is pinned, not the exception type.
		Exception Error = Assert.ThrowsAny<Exception>(() => new cNodeFile(Name).Load());
		Assert.Equal("Invalid checksum.", Error.Message);
	}

	[Fact]
	public void MissingNodeNameThrowsAndGetGivesDefault()
	{
		// A missing child name throws through the indexer, while the Get methods fall back: GetInt
		// to the given 7, GetString to an empty string.
		cNode Item = new cNode("item", null, true);
		Item.AddData("id", 5);
		Assert.Throws<eInvalidName>(() => Item["name"]);
		Assert.Equal(7, Item.GetInt("name", 7));
		Assert.Equal("", Item.GetString("name"));
	}
}
