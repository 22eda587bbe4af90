/*
 * Builds the monster skill finder page: a form with a skill select, a value box that defaults to
 * 10 and a Search button wired to CalcSkill() from the calc script, plus an empty eResults table.
 * Every non-default monster is flattened into one pipe-delimited string, which is placed in the
 * hidden dMonsters input so the data is sent to the browser with the page.
 */
using System;

using Brisavel.Pardus.Data;

using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;

namespace Brisavel.Pardus.Web
{
	public class cWsMonsterSkillFinder : cWsPage
	{
		public cWsMonsterSkillFinder(cManager Manager)
			: base(Manager, "monsterskillfinder")
		{

		}

		protected override cHtmlObject Render(cHtmlPage Page)
		{
			// The calc script is registered and InitSkill() is queued at the end of the page; no
			// options are added to the eSkill select on the server.
			Page.Scripts.Add("calc");
			Page.CodeEnd.Add("InitSkill();");

			cHtmlFrame lFrame = new cHtmlFrame();
			lFrame.Float = tWebFloat.Center;

			cHtmlBox lBox = new cHtmlBox();
			lBox.HeaderText = "Monster Skill Finder";
			lFrame.Add(lBox);

			cHtmlForm lForm = new cHtmlForm();
			lBox.Add(lForm);

			cHtmlInput lInput;

			lInput = new cHtmlInput("dMonsters");
			lInput.Type = tWebInputType.Hidden;
			lInput.Value = GetMonsterData();
			lForm.Add(lInput);

			lForm.AddText("Please select and enter your skill:\n\n");

			cHtmlSelect lSelect;

			lSelect = new cHtmlSelect("eSkill");
			lForm.Add(lSelect);

			lInput = new cHtmlInput("eValue");
			lInput.Type = tWebInputType.Text;
			lInput.Width = new cWebUnit(32f);
			lInput.Value = "10";
			lForm.Add(lInput);

			lForm.AddNewLine();
			lForm.AddNewLine();

			cHtmlButton lButton;
			lButton = new cHtmlButton();
			lButton.OnClickSingle = "CalcSkill()";
			lButton.Text = "Search";
			lForm.Add(lButton);

			lForm.AddNewLine();
			lForm.AddNewLine();

			cHtmlTable lTable = new cHtmlTable("eResults",
				"", "Name", "TA", "HA", "MA", "WE", "EN", "XP");
			lBox.Add(lTable);

			return lFrame;
		}

		#region Helpers
		private void AddMonsterData(System.Text.StringBuilder Result, cMonster Item)
		{
			// Records use the same separator as their fields, so a reader must split on '|' and
			// take the fields in fixed groups of eleven. The leading separator is left out only
			// for the first record, because every record appends ten pipes.
			if (Result.Length > 0)
				Result.Append('|');

			Result.Append(Item.Name);
			Result.Append('|');
			Result.Append(Item.HelpKey);
			Result.Append('|');
			Result.Append(Item.SkillEn);
			Result.Append('|');
			Result.Append(Item.SkillHa);
			Result.Append('|');
			Result.Append(Item.SkillMa);
			Result.Append('|');
			Result.Append(Item.SkillTa);
			Result.Append('|');
			Result.Append(Item.SkillWe);
			Result.Append('|');
			Result.Append(Item.Image);
			Result.Append('|');
			Result.Append(Item.AwardXp);
			Result.Append('|');
			// Flag letters are joined into one field: an aggressive cloaking monster gives "ac",
			// and a monster with no flags gives an empty field.
			Result.Append(Item.Aggressive ? "a" : "");
			Result.Append(Item.Blocking ? "b" : "");
			Result.Append(Item.Cloaking ? "c" : "");
			Result.Append(Item.Moving ? "m" : "");
			Result.Append(Item.PardusCore ? "p" : "");
			Result.Append('|');
			// The last field is the cloaking field's name, and it stays empty for monsters that do
			// not cloak.
			if (Item.Cloaking)
				Result.Append(Item.CloakingField.Name);
		}


		private string GetMonsterData()
		{
			System.Text.StringBuilder lResult;
			cMonster lItem;

			ushort[] lIds = Manager.Monsters.IdsSorted;
			// Monsters are taken in IdsSorted order and default ones are skipped; 64 characters
			// per id is only the initial buffer size.
			lResult = new System.Text.StringBuilder(64 * lIds.Length);
			for (int lIndex = 0; lIndex < lIds.Length; lIndex++)
			{
				lItem = Manager.Monsters[lIds[lIndex]];
				if (lItem.Default)
					continue;

				AddMonsterData(lResult, lItem);
			}
			return lResult.ToString();
		}
		#endregion
	}
}
