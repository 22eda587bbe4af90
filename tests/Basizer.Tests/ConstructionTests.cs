/*
 * Checks the construction and inventory tabs. Module categories are set on SbModules before the
 * tab opens, and they decide which equipment counts as constructable and which slot combos offer
 * it. The price list "eConList", the details dialog, the slot cost list "eConCosts" and the
 * inventory list "eInvList" are read back through their rows and subitems.
 */
using System.Drawing;
using System.Windows.Forms;
using Brisavel.Pardus.Data;
using Xunit;
using static Brisavel.Pardus.Basizer.Tests.cBasizer;

namespace Brisavel.Pardus.Basizer.Tests
{
	/// <summary>
	/// Construction tab (price table, details, module slots with their total costs) and the
	/// inventory typed in the list.
	/// </summary>
	[Collection("cConfig")]
	public class ConstructionTests
	{
		[Fact]
		public void PriceTableHidesWhatNoModuleBuilds()
		{
			using (cBasizer B = new cBasizer())
			{
				// With module 0 on small ships, only the Sabre and the Rustclaw can be built.
				// Unhidden, the table has 13 rows.
				B.Manager.SbModules[0].Category = cSbModule.CATEGORY_SHIP_SMALL;
				B.Open("pCon");
				Assert.Equal(13, B.List("eConList").Items.Count);
				Get<CheckBox>(B.Main, "eConHideNonConstructable").Checked = true;
				ListView L = B.List("eConList");
				Assert.Equal(new[] { "Ship: Sabre", "Ship: Rustclaw" }, new[] { L.Items[0].Text, L.Items[1].Text });
				Assert.Equal(2, L.Items.Count);
			}
		}

		[Fact]
		public void DetailsSetAPriceByHandAndAComment()
		{
			using (cBasizer B = new cBasizer())
			{
				B.Open("pCon");
				Select(B.List("eConList"), 0);
				B.OnDialog("fConstructionDetails", delegate(Form F) {
					// Ticking the manual box turns PriceOpenCalc off, and the typed open price
					// shows in column 4.
					Get<CheckBox>(F, "eManualOpen").Checked = true;
					Text(F, "ePriceOpen", "11,500");
					Text(F, "eComment", "Hulls from Kess");
					Call(F, "bUpdate_Click");
				});
				B.Call("eConList_DoubleClick");
				B.Check();
				cSbEquipment Sabre = B.Manager.SbEquipments[B.Manager.Equipments[1, 1]];
				Assert.False(Sabre.PriceOpenCalc);
				Assert.Equal("Hulls from Kess", Sabre.Comment);
				Assert.Equal("11,500", B.List("eConList").Items[0].SubItems[4].Text);
			}
		}

		/// <summary>
		/// Joins each cost row as "name amount" so a whole table can be compared at once.
		/// </summary>
		static string[] Costs(cBasizer B)
		{
			ListView L = B.List("eConCosts");
			string[] Rows = new string[L.Items.Count];
			for (int i = 0; i < Rows.Length; i++) Rows[i] = L.Items[i].Text + " " + L.Items[i].SubItems[1].Text;
			return Rows;
		}

		/// <summary>
		/// A Sabre takes 3,000 credits, 20 metal, 5 electronics and 10 energy a tick; each counts
		/// twice, and two slots building it cost twice one.
		/// </summary>
		[Fact]
		public void ModuleSlotsAddUpTheirCosts()
		{
			using (cBasizer B = new cBasizer())
			{
				B.Manager.SbModules[0].Category = cSbModule.CATEGORY_SHIP_SMALL;
				B.Manager.SbModules[1].Category = cSbModule.CATEGORY_SHIP_SMALL;
				B.Open("pCon");
				Pick(Get<ComboBox>(B.Main, "eConModule0"), "Ship: Sabre");
				// Picking an entry in slot 0 stores that equipment as the module's Construction.
				Assert.Same(B.Manager.Equipments[1, 1], B.Manager.SbModules[0].Construction);
				// Each per-tick figure counts twice: 3,000 credits give 6,000, 20 metal give 40, 5
				// electronics give 10 and 10 energy give 20.
				Assert.Equal(new[] { "(Credits) 6,000", "Electronics 10", "Energy 20", "Metal 40" }, Costs(B));
				Pick(Get<ComboBox>(B.Main, "eConModule1"), "Ship: Sabre");
				// A second slot building the same ship doubles every total again.
				Assert.Equal(new[] { "(Credits) 12,000", "Electronics 20", "Energy 40", "Metal 80" }, Costs(B));
			}
		}

		[Fact]
		public void InventoryIsTypedRowAfterRow()
		{
			using (cBasizer B = new cBasizer())
			{
				B.Open("pInv");
				ListView L = B.List("eInvList");
				TextBox Amount = Get<TextBox>(B.Main, "eInvAmount");
				Select(L, 0);
				Amount.Text = "3";
				// Return stores the typed amount on the selected row and moves the selection to
				// the next row.
				B.Call("eInvAmount_KeyUp", Amount, new KeyEventArgs(Keys.Return));
				Assert.Equal(1, L.SelectedIndices[0]);
				// Text typed without Return changes nothing: row 0 keeps 3 and row 1 stays 0.
				Amount.Text = "x";
				cSbEquipment Sabre = (cSbEquipment)L.Items[0].Tag;
				Assert.Equal(3, Sabre.Iventory);
				Assert.Equal("3", L.Items[0].SubItems[1].Text);
				Assert.Equal(Color.Green, L.Items[0].ForeColor);
				Assert.Equal(0, ((cSbEquipment)L.Items[1].Tag).Iventory);
				// The stock account values the three Sabres at three times their costs.
				Assert.Equal(3 * (int)Sabre.Costs, B.Manager.SbEquipments.Account());
			}
		}
	}
}
