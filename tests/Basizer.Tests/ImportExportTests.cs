/*
 * Covers the Import and Export menus and the save on close. ChooseFile sets the file that a menu
 * click then reads. The export and import dialogs take a path in "eFile", and any message they
 * raise is checked through Answer and Message. Closing the main form writes the ten .mxf files
 * into cConfig.BasizerWorkPath, and Start reads them back into a new manager, so a change can be
 * checked after a round trip.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Brisavel.Pardus.Data;
using Xunit;
using static Brisavel.Pardus.Basizer.Tests.cBasizer;

namespace Brisavel.Pardus.Basizer.Tests
{
	/// <summary>
	/// Import menu (classic orders and stockholders CSV, complete base data), Export menu
	/// (complete base data) and closing, which saves every Basizer file.
	/// </summary>
	[Collection("cConfig")]
	public class ImportExportTests
	{
		/// <summary>
		/// Dates are dd.MM.yyyy; one written otherwise counts as no date.
		/// </summary>
		[Fact]
		public void ClassicOrdersCsvReplacesTheOrders()
		{
			using (cBasizer B = new cBasizer())
			{
				string Csv = Path.Combine(B.Root, "orders.csv");
				// "Received" yes becomes Dividend true. Lower-case names are matched to the
				// equipment, and the second row's finish date is written year first, so it becomes
				// DATE_NONE.
				File.WriteAllText(Csv, "Received,Name,Finished,Ordered,Pilot,Price,Sold,Status\n" +
					"yes,sabre,03.11.2026,01.11.2026,Kess Marr,11600,05.11.2026,sold\n" +
					"no,neutronium armor,2026-11-25,22.11.2026,Tobin Hale,17500,,Finished\n");
				// Whatever this clone adds, only the two rows from the file remain after the
				// import.
				new cSbOrder(B.Manager).Clone();
				B.Open();
				B.ChooseFile(Csv);
				B.Call("nImpClassicOrders_Click");
				B.Check();
				Assert.Equal(2, B.Manager.SbOrders.Count());
				cSbOrder Sabre = B.Manager.SbOrders[0], Armor = B.Manager.SbOrders[1];
				Assert.Equal(new object[] { "Ship: Sabre", true, cSbOrder.STATUS_SOLD, 11600u, new DateTime(2026, 11, 5) },
					new object[] { Sabre.Equipment.ToString(), Sabre.Dividend, Sabre.Status, Sabre.Price, Sabre.Sold });
				Assert.Equal(new object[] { cSbOrder.STATUS_FINISHED, cSbOrder.DATE_NONE, new DateTime(2026, 11, 22) },
					new object[] { Armor.Status, Armor.Finished, Armor.Ordered });
				// The import switches the main form to the orders tab.
				Assert.Same(Get<TabPage>(B.Main, "pOrd"), Get<TabControl>(B.Main, "eTabs").SelectedTab);
				// The sold one is hidden by the ticked hide boxes.
				Assert.Equal("n/a", B.List("eOrdList").Items[0].SubItems[2].Text);
			}
		}

		[Fact]
		public void ClassicStockholdersCsvGivesFiveSharesEach()
		{
			using (cBasizer B = new cBasizer())
			{
				string Csv = Path.Combine(B.Root, "stockholders.csv");
				// Each imported share is worth five: 30 gives 150 and 8 gives 40. The first row
				// becomes the CEO.
				File.WriteAllText(Csv, "Name,Shares\nOrla Venn,30\nKess Marr,8\n");
				B.Open();
				B.ChooseFile(Csv);
				B.Call("nImpClassicStockholders_Click");
				B.Check();
				cSbStockholder[] S = B.Manager.SbStockholders.Get();
				Assert.Equal(new object[] { "Orla Venn", (ushort)150, true, "Kess Marr", (ushort)40, false },
					new object[] { S[0].Name, S[0].Shares, S[0].Ceo, S[1].Name, S[1].Shares, S[1].Ceo });
				Assert.Equal(2, B.List("eStoList").Items.Count);
			}
		}

		[Fact]
		public void CompleteExportIsImportedBack()
		{
			using (cBasizer B = new cBasizer())
			{
				string Export = Path.Combine(B.Root, "export.mxf");
				B.Manager.SbStockholders.Add().Name = "Orla Venn";
				B.Manager.SbStockholders.AllianceFund = 4321;
				B.Open();
				B.OnDialog("fExportComplete", delegate(Form F) {
					Text(F, "eFile", Export);
					B.Answer();
					Call(F, "bExport_Click");
				});
				B.Call("nExpComplete_Click");
				B.Check();
				// The export reports the ten files it packed.
				Assert.Contains("10 files", B.Message);

				// Changes made after the export, which the import has to undo.
				B.Manager.SbStockholders.Add().Name = "Kess Marr";
				B.Manager.SbStockholders.AllianceFund = 0;
				B.Manager.SbConfig.Name = "Changed";
				B.OnDialog("fImportComplete", delegate(Form F) {
					// A plain orders file is refused with a message, and the dialog stays open for
					// the export file.
					Text(F, "eFile", Path.Combine(cConfig.BasizerWorkPath, "Orders.mxf"));
					B.Answer();
					Call(F, "bImport_Click");
					Assert.Contains("holds no exported base data", B.Message);
					Text(F, "eFile", Export);
					Call(F, "bImport_Click");
				});
				B.Call("nImpComplete_Click");
				B.Check();
				Assert.Single(B.Manager.SbStockholders.Get());
				Assert.Equal(4321, B.Manager.SbStockholders.AllianceFund);
				// The stockholders, the fund and the base name are back to their state at export.
				Assert.Equal("Ceres Yard", B.Manager.SbConfig.Name);
			}
		}

		[Fact]
		public void CloseSavesEveryFileAndLoadShowsTheSameData()
		{
			using (cBasizer B = new cBasizer())
			{
				cSbOrder O = new cSbOrder(B.Manager);
				O.Equipment = B.Manager.Equipments[1, 2];
				O.PilotName = "Ada Quill";
				B.Manager.SbOrders.Add(O);
				// Equipments[1, 2] shows as "Ship: Rustclaw". Its stock and the module category
				// are among the values that must survive the save.
				B.Manager.SbEquipments[O.Equipment].Iventory = 2;
				B.Manager.SbModules[0].Category = cSbModule.CATEGORY_FACTORY_ARMOR;
				B.Manager.SbVotings.Add().Topic = "Second yard";
				B.Open("pOrd");
				// The column width is saved as well, and comes back as a short in
				// SbPreferences.TabOrdColumns.
				B.List("eOrdList").Columns[0].Width = 222;
				B.Main.Close();
				// Closing writes every Basizer file, ten in all.
				Assert.Equal(10, Directory.GetFiles(cConfig.BasizerWorkPath, "*.mxf").Length);

				cSbManager M = Start();
				Assert.Equal(new object[] { "Ceres Yard", "Asteroids", "Ada Quill", "Ship: Rustclaw", (ushort)2, cSbModule.CATEGORY_FACTORY_ARMOR, "Second yard", (short)222 },
					new object[] { M.SbConfig.Name, M.SbConfig.Field.Name, M.SbOrders[0].PilotName, M.SbOrders[0].Equipment.ToString(),
						M.SbEquipments[M.Equipments[1, 2]].Iventory, M.SbModules[0].Category, M.SbVotings[0].Topic, M.SbPreferences.TabOrdColumns[0] });
			}
		}
	}
}
