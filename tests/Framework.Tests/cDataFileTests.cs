/*
 * Writes a two-row CSV to a temp file, loads it with cDataFile, and checks that cells are looked
 * up by header name and row index, including quoted fields and typed conversions.
 */
using System;
using System.IO;
using Brisavel.MX;
using Brisavel.MX.Data;
using Brisavel.MX.FileIo;
using Xunit;

public class cDataFileTests
{
	[Fact]
	public void CsvIsImportedByColumnNames()
	{
		string Name = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
		// Row 1 holds a quoted comma and doubled quotes. Row 2 leaves Ordered empty, so ToDateTime
		// returns the given MinValue default.
		File.WriteAllText(Name, "Status,Name,Pilot,Price,Ordered\r\n" +
			"sold,\"Ion Engine, Mk2\",\"John \"\"JJ\"\" Doe\",1200,15.03.2009\r\n" +
			"queued,Shield,Jane,300,\r\n");
		cDataFile Csv = new cDataFile(Name);
		Csv.Load();

		cData Data = Csv.Data;
		Assert.Equal(5, Data.Columns.Count);
		Assert.Equal(2, Data.Rows.Count);
		Assert.Equal("Ion Engine, Mk2", Data["Name", 0].ToString());
		Assert.Equal("John \"JJ\" Doe", Data["Pilot", 0].ToString());
		Assert.Equal(300u, Data["Price", 1].ToUint());
		Assert.Equal(new DateTime(2009, 3, 15), Data["Ordered", 0].ToDateTime("dd.MM.yyyy", DateTime.MinValue));
		Assert.Equal(DateTime.MinValue, Data["Ordered", 1].ToDateTime("dd.MM.yyyy", DateTime.MinValue));
		// An unknown column name throws eInvalidName rather than giving a default.
		Assert.Throws<eInvalidName>(() => Data["Received", 0]);
	}
}
