/*
 * Renders the monster list as five boxed tables, one per category, and on Save also writes a
 * separate cWsMonster page for every non-default monster. Render first creates the tables through
 * AddCategory, keyed by category number in a ListDictionary. It then walks the monsters in sorted
 * id order and appends one row per non-default monster to the table for its category. Each row
 * fills seven cells: image, ribbons, name with trait icons and tooltips, coloured skill values,
 * defenses, weapons, and awards with loot icons.
 */
using System;
using System.Collections.Specialized;

using System.Drawing;

using Brisavel.Pardus.Data;

using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;

namespace Brisavel.Pardus.Web
{
	public class cWsMonsters : cWsPage
	{
		public cWsMonsters(cManager Manager)
			: base(Manager, "monsters")
		{

		}

		public override void Save()
		{
			base.Save();

			// Default entries are skipped here just as in Render, so the list and the per-monster
			// pages cover the same monsters.
			foreach (ushort NpcId in Manager.Monsters.Ids)
			{
				cMonster Item = Manager.Monsters[NpcId];
				if (Item.Default)
					continue;

				cWsMonster Ws = new cWsMonster(Item);
				Ws.Save();
			}
		}

		protected override cHtmlObject Render(cHtmlPage Page)
		{
			cHtmlFrame lFrame = new cHtmlFrame();
			lFrame.Float = tWebFloat.Center;

			ListDictionary lTables = new ListDictionary();

			// Boxes are added to the frame in this call order, so Hybrid (category 1) appears last
			// even though it has the lowest number. Each category may be added only once, because
			// ListDictionary.Add throws on a duplicate key.
			AddCategory(lTables, lFrame, "Conventional", 2);
			AddCategory(lTables, lFrame, "Electro-Magnetic", 3);
			AddCategory(lTables, lFrame, "Organic", 4);
			AddCategory(lTables, lFrame, "Pardus", 5);
			AddCategory(lTables, lFrame, "Hybrid", 1);

			foreach (ushort NpcId in Manager.Monsters.IdsSorted)
			{
				cMonster Item = Manager.Monsters[NpcId];
				if (Item.Default)
					continue;

				// The Category of every non-default monster must be one of the five keys added
				// above; otherwise the lookup returns null and no row can be added.
				cHtmlTable lTable = (cHtmlTable)lTables[Item.Category]; ;
				cHtmlRow lTableRow = lTable.Add();

				cHtmlImage lImage;

				//-- Image --
				lImage = new cHtmlImage();
				lImage.Url = Item.Image;
				lTableRow[0].Add(lImage);

				//-- Ribbons --
				for (int lIndex = 0; lIndex < 3; lIndex++)
				{
					// Only the first three ribbon slots are read. An empty image name means no
					// ribbon, and each ribbon that is shown is followed by a line break.
					if (Item.Ribbons[lIndex].Image != "")
					{
						lTableRow[1].AddImage(Item.Ribbons[lIndex].Image);
						lTableRow[1].AddNewLine();
					}
				}

				//-- Name --
				cHtmlText lTableText = new cHtmlText();
				lTableText.LinkIcon = false;
				// The name links to a help page named after HelpKey, so HelpKey "x" links to
				// "x.html".
				lTableText.LinkUrl = Item.HelpKey + ".html";
				lTableText.Text = Item.Name;
				lTableRow[2].Add(lTableText);

				if (Item.Aggressive)
				{
					lTableRow[2].AddText("\n\n");

					lImage = new cHtmlImage();
					lImage.AlignV = tWebAlignV.Middle;
					lImage.Title = "Aggressive";
					lImage.Url = "npc_aggr.png";
					lTableRow[2].Add(lImage);
				}

				if (Item.Blocking)
				{
					// The cell holds only the name link until the first icon arrives. The first
					// icon of any kind therefore gets a blank-line gap below the name, and each
					// later icon gets just a space. The same check repeats for every trait.
					if (lTableRow[2].Count < 2)
						lTableRow[2].AddText("\n\n");
					else
						lTableRow[2].AddText(' ');

					lImage = new cHtmlImage();
					lImage.AlignV = tWebAlignV.Middle;
					lImage.Title = "Blocking";
					lImage.Url = "npc_block.png";
					lTableRow[2].Add(lImage);
				}

				if (Item.Moving)
				{
					if (lTableRow[2].Count < 2)
						lTableRow[2].AddText("\n\n");
					else
						lTableRow[2].AddText(' ');

					lImage = new cHtmlImage();
					lImage.AlignV = tWebAlignV.Middle;
					lImage.Title = "Roaming";
					lImage.Url = "npc_move.png";
					lTableRow[2].Add(lImage);
				}

				if (Item.Cloaking)
				{
					if (lTableRow[2].Count < 2)
						lTableRow[2].AddText("\n\n");
					else
						lTableRow[2].AddText(' ');

					System.Text.StringBuilder lTooltip = new System.Text.StringBuilder(32);
					lTooltip.Append("Cloaking");
					// A default cloaking field adds nothing, so the tooltip is just "Cloaking";
					// otherwise the field's name follows in parentheses.
					if (!Item.CloakingField.Default)
					{
						lTooltip.Append(" (");
						lTooltip.Append(Item.CloakingField.Name);
						lTooltip.Append(')');
					}

					lImage = new cHtmlImage();
					lImage.AlignV = tWebAlignV.Middle;
					lImage.Title = lTooltip.ToString();
					lImage.Url = "npc_cloak.png";
					lTableRow[2].Add(lImage);
				}


				if (Item.Holding)
				{
					if (lTableRow[2].Count < 2)
						lTableRow[2].AddText("\n\n");
					else
						lTableRow[2].AddText(' ');

					System.Text.StringBuilder lTooltip = new System.Text.StringBuilder(32);
					lTooltip.Append("Retreat hold: ");
					// An unknown retreat hold is stored as an empty string. It shows "???" in the
					// tooltip and switches to the npc_holdx.png icon below.
					if (Item.RetreatHold == "")
						lTooltip.Append("???");
					else
						lTooltip.Append(Item.RetreatHold);

					lImage = new cHtmlImage();
					lImage.AlignV = tWebAlignV.Middle;
					lImage.Title = lTooltip.ToString();
					lImage.Url = Item.RetreatHold == "" ? "npc_holdx.png" : "npc_hold.png";
					lTableRow[2].Add(lImage);
				}

				if (Item.Respawning)
				{
					if (lTableRow[2].Count < 2)
						lTableRow[2].AddText("\n\n");
					else
						lTableRow[2].AddText(' ');

					System.Text.StringBuilder lTooltip = new System.Text.StringBuilder(32);
					lTooltip.Append("Respawn time: ");
					lTooltip.Append(Item.RespawnTime);

					lImage = new cHtmlImage();
					lImage.AlignV = tWebAlignV.Middle;
					lImage.Title = lTooltip.ToString();
					lImage.Url = "npc_spawn.png";
					lTableRow[2].Add(lImage);
				}

				if (Item.PardusCore)
				{
					if (lTableRow[2].Count < 2)
						lTableRow[2].AddText("\n\n");
					else
						lTableRow[2].AddText(' ');

					lImage = new cHtmlImage();
					lImage.AlignV = tWebAlignV.Middle;
					lImage.Title = "Pardus Core only.";
					lImage.Url = "npc_pardus.png";
					lTableRow[2].Add(lImage);
				}

				//-- Skills --
				if (Item.SkillTa > 0)
				{
					lTableText = new cHtmlText();
					lTableText.FontColor = Color.LightBlue;
					lTableText.Text = "TA " + Item.SkillTa.ToString();
					lTableRow[3].Add(lTableText);
				}

				if (Item.SkillHa > 0)
				{
					lTableText = new cHtmlText();
					lTableText.FontBold = true;
					lTableText.FontColor = Color.Gold;
					lTableText.Text = "HA " + Item.SkillHa.ToString();
					if (lTableRow[3].Count > 0)
						lTableText.Text = "\n" + lTableText.Text;
					lTableRow[3].Add(lTableText);
				}

				if (Item.SkillMa > 0)
				{
					lTableText = new cHtmlText();
					lTableText.FontColor = Color.LightBlue;
					lTableText.Text = "MA " + Item.SkillMa.ToString();
					if (lTableRow[3].Count > 0)
						lTableText.Text = "\n" + lTableText.Text;
					lTableRow[3].Add(lTableText);
				}

				if (Item.SkillWe > 0)
				{
					lTableText = new cHtmlText();
					lTableText.FontColor = Color.LightPink;
					lTableText.Text = "WE " + Item.SkillWe.ToString();
					if (lTableRow[3].Count > 0)
						lTableText.Text = "\n" + lTableText.Text;
					lTableRow[3].Add(lTableText);
				}

				if (Item.SkillEn > 0)
				{
					lTableText = new cHtmlText();
					lTableText.FontColor = Color.LightYellow;
					lTableText.Text = "EN " + Item.SkillEn.ToString();
					if (lTableRow[3].Count > 0)
						lTableText.Text = "\n" + lTableText.Text;
					lTableRow[3].Add(lTableText);
				}

				//-- Defenses --
				if (Item.Hull > 0)
				{
					lTableText = new cHtmlText();
					lTableText.Text = cManager.ConvertToPrice(Item.Hull) + " Hull";
					lTableRow[4].Add(lTableText);
				}

				if (Item.Shield > 0)
				{
					// Shield goes on a new line only when hull was written first.
					if (lTableRow[4].Count > 0)
						lTableRow[4].AddNewLine();
					lTableRow[4].AddText(cManager.ConvertToPrice(Item.Shield) + " Shield", Color.LightYellow);
				}

				if (Item.ArmorPoints > 0)
					if (Item.Armor.Default)
					{
						lTableText = new cHtmlText();
						lTableText.Text = cManager.ConvertToPrice(Item.ArmorPoints) + " Armor";
						if (lTableRow[4].Count > 0)
							lTableText.Text = "\n\n" + lTableText.Text;
						lTableRow[4].Add(lTableText);
					}
					else
					{
						lTableText = new cHtmlText();
						switch (Item.Armor.Category)
						{
							case 3:
								lTableText.FontColor = Color.LightBlue;
								break;
							case 2:
								lTableText.FontColor = Color.LightGreen;
								break;
							case 4:
								lTableText.FontColor = Color.LightPink;
								break;
						}
						lTableText.Text = cManager.ConvertToPrice(Item.ArmorPoints);
						if (lTableRow[4].Count > 0)
							lTableText.Text = "\n\n" + lTableText.Text;
						lTableRow[4].Add(lTableText);

						lTableRow[4].AddText(' ');
						RenderItem(lTableRow[4], Item.Armor);
					}

				//-- Weapon --
				int lWeaponIndex = 0;

				for (int lIndex = 0; lIndex < Item.Lasers.Length; lIndex++)
				{
					if (lWeaponIndex > 0)
					{
						lTableText = new cHtmlText();
						lTableText.Text = '\n';
						lTableRow[5].Add(lTableText);
					}

					RenderItem(lTableRow[5], Item.Lasers[lIndex]);
					lWeaponIndex++;
				}

				for (int lIndex = 0; lIndex < Item.Missiles.Length; lIndex++)
				{
					if (lWeaponIndex > 0)
					{
						lTableText = new cHtmlText();
						lTableText.Text = '\n';
						lTableRow[5].Add(lTableText);
					}

					RenderItem(lTableRow[5], Item.Missiles[lIndex]);
					lWeaponIndex++;
				}

				//-- Awards --
				if (Item.AwardXp > 0)
				{
					lTableText = new cHtmlText();
					lTableText.FontColor = Color.LightGreen;
					lTableText.Text = cManager.ConvertToPrice(Item.AwardXp) + " XP";
					lTableRow[6].Add(lTableText);
				}

				if (Item.AwardRep > 0)
				{
					lTableText = new cHtmlText();
					lTableText.FontColor = Color.LightYellow;
					lTableText.Text = cManager.ConvertToPrice(Item.AwardRep) + " Rep.";
					if (lTableRow[6].Count > 0)
						lTableText.Text = "\n" + lTableText.Text;
					lTableRow[6].Add(lTableText);
				}

				// Loot follows a blank line when XP or Rep was written. Each loot item is an icon
				// whose title is the item's name.
				if (Item.Loot.Length > 0)
				{
					if (lTableRow[6].Count > 0)
						lTableRow[6].AddText("\n\n");

					lTableRow[6].AddText("Loot: ", Color.Pink);

					for (int lIndex = 0; lIndex < Item.Loot.Length; lIndex++)
					{
						lImage = new cHtmlImage();
						lImage.Title = Item.Loot[lIndex].Name;
						lImage.Url = Item.Loot[lIndex].Image;
						lTableRow[6].Add(lImage);
					}
				}
			}

			return lFrame;
		}

		private void AddCategory(ListDictionary Tables, cHtmlFrame Frame, string Name, byte Category)
		{
			// The column order here matches the cell indexes 0 to 6 that Render fills.
			cHtmlTable lTable = new cHtmlTable("", new string[] {"", "Ribbons", "Name", "Skills", "Defenses", "Weapons", "Awards"});
			Tables.Add(Category, lTable);

			// The box id is 'e' plus the name without hyphens, so "Electro-Magnetic" gives
			// "eElectroMagnetic". All five boxes share the session cookie "mon".
			cHtmlBox lElem = new cHtmlBox(('e' + Name.Replace("-", "")));
			lElem.HeaderText = "Stellar - Monsters :: " + Name;
			lElem.SessionCookie = "mon";
			lElem.Add(lTable);
			Frame.Add(lElem);
		}
	}
}
