/*
 * Builds the detail page for a single monster. The box Render shows its category and a Pardus Core
 * warning. The frame Render always adds Defences, then Weaponry and Skill limits only when they
 * have content. After a float terminator it always adds Characteristics and Awards. Inside each
 * box, a check of Box.Count decides whether a separator comes before an optional entry, so a box
 * never starts with a blank line. Unknown hull, experience, retreat hold or respawn time shows as
 * a yellow "???".
 */
using System.Drawing;

using System.Windows.Forms;

using Brisavel.MX;
using Brisavel.MX.Windows;
using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;
using Brisavel.Pardus.Data;

namespace Brisavel.Pardus.Web
	{
	/// <summary>
	/// cPardusMonster Website
	/// </summary>
	public class cWsMonster : cWsItem
		{
		/// <summary>
		/// The section title passed to the base is the same for every monster page.
		/// </summary>
		public cWsMonster(cMonster Item) : base(Item, "Stellar - Monsters") {}

		protected override void Render(cHtmlBox Box)
			{
			//item
			cMonster Item = (cMonster)this.Item;

			//category
			Box.AddText("Category: ");
			Box.AddText(Item.CategoryName, Color.Magenta);

			//pardus core
			if (Item.PardusCore)
				{
				// The blank line separates the warning from the category line above it.
				Box.AddText("\n\n");
				Box.AddImage("npc_pardus.png");
				Box.AddText("This can't be found outside Pardus Core !", Color.Red);
				}

			Box.AddNewLine();
			}

		protected override void Render(cHtmlFrame Frame)
			{
			cMonster Item = (cMonster)this.Item;

			// The Defences box is always added because the hull line is always written.
			cHtmlBox Box = new cHtmlBox("eDefences");
			Box.Float = tWebFloat.Right;
			Box.HeaderText = "Defences";
			Box.SessionCookie = this.SessionCookie;
			Box.Width = new cWebUnit(250);
			Frame.Add(Box);

			//hull
			Box.AddText("Hull: ");
			if (Item.Hull > 0) Box.AddText(cManager.ConvertToPrice(Item.Hull)); else Box.AddText("???", Color.Yellow);

			//shield
			if (Item.Shield > 0)
				{
				// The line break goes in only when something is already in the box, so the shield
				// entry never opens it.
				if (Box.Count > 0) Box.AddNewLine();
				Box.AddText("Shield: ");
				Box.AddText(cManager.ConvertToPrice(Item.Shield), Color.LightYellow);
				}

			//armor
			if (Item.ArmorPoints > 0)
				{
				if (Box.Count > 0) Box.AddText("\n\n");
				Box.AddText("Armor: ");

				//unknown
				if (Item.Armor.Default)
					{
					Box.AddText(cManager.ConvertToPrice(Item.ArmorPoints), Color.Yellow);
					Box.AddText(' ');
					Box.AddText(" Unknown armor (???)", Color.Yellow);
					}
				//known
				else
					{
					cHtmlText Para = new cHtmlText();
					// Categories 3, 2 and 4 each get a colour; any other category leaves the text
					// at the cHtmlText default colour.
					switch (Item.Armor.Category)
						{
						case 3: Para.FontColor = Color.LightBlue; break;
						case 2: Para.FontColor = Color.LightGreen; break;
						case 4: Para.FontColor = Color.LightPink; break;
						}
					Para.Text = cManager.ConvertToPrice(Item.ArmorPoints);
					Box.Add(Para);
					Box.AddText(' ');

					// The points text comes first, then a space, then the armor item itself.
					RenderItem(Box, Item.Armor);
					}
				}

			//weaponry
			if ((Item.Lasers.Length + Item.Missiles.Length) > 0)
				{
				// The box is created only when at least one laser or missile exists.
				Box = new cHtmlBox("eWeaponry");
				Box.Float = tWebFloat.Right;
				Box.HeaderText = "Weaponry";
				Box.SessionCookie = this.SessionCookie;
				Box.Width = new cWebUnit(250);
				Frame.Add(Box);

				//lasers first
				if (Item.Lasers.Length > 0)
					{
					Box.AddText("Lasers:\n");
					// Each laser goes on its own line, with AddNewLine before each RenderItem
					// call.
					for (byte Entry = 0; Entry < Item.Lasers.Length; Entry++)
						{
						Box.AddNewLine();
						RenderItem(Box, Item.Lasers[Entry]);
						}
					}

				//missiles last
				if (Item.Missiles.Length > 0)
					{
					// If there are no lasers, the box is still empty here, so the "Missiles:"
					// heading opens it with no gap.
					if (Box.Count > 0) Box.AddText("\n\n");
					Box.AddText("Missiles:\n");
					for (byte Entry = 0; Entry < Item.Missiles.Length; Entry++)
						{
						Box.AddNewLine();
						RenderItem(Box, Item.Missiles[Entry]);
						}
					}
				}

			//skills
			if ((Item.SkillEn + Item.SkillHa + Item.SkillMa + Item.SkillTa + Item.SkillWe) > 0)
				{
				// The box appears when the five skills sum above zero. Each line is then written
				// only for a positive skill, in this order: tactics, accuracy, maneuver, weaponry,
				// engineering.
				Box = new cHtmlBox("eSkills");
				Box.Float = tWebFloat.Right;
				Box.HeaderText = "Skill limits";
				Box.SessionCookie = this.SessionCookie;
				Box.Width = new cWebUnit(250);
				Frame.Add(Box);

				//tactics
				if (Item.SkillTa > 0)
					{
					Box.AddText("Tactics: ");
					Box.AddText(Item.SkillTa, Color.LightBlue);
					}

				//accuracy
				if (Item.SkillHa > 0)
					{
					if (Box.Count > 0) Box.AddNewLine();
					Box.AddText("Hit Accuracy: ");

					// Hit accuracy is the only skill written through its own bold, gold cHtmlText
					// instead of AddText.
					cHtmlText Para = new cHtmlText();
					Para.FontBold = true;
					Para.FontColor = Color.Gold;
					Para.Text = Item.SkillHa;
					Box.Add(Para);
					}

				//maneuver
				if (Item.SkillMa > 0)
					{
					if (Box.Count > 0) Box.AddNewLine();
					Box.AddText("Maneuver: ");
					Box.AddText(Item.SkillMa, Color.LightBlue);
					}

				//weapons
				if (Item.SkillWe > 0)
					{
					if (Box.Count > 0) Box.AddNewLine();
					Box.AddText("Weaponry: ");
					Box.AddText(Item.SkillWe, Color.Pink);
					}

				//engines
				if (Item.SkillEn > 0)
					{
					if (Box.Count > 0) Box.AddNewLine();
					Box.AddText("Engineering: ");
					Box.AddText(Item.SkillEn, Color.LightGreen);
					}
				}

			//char
			Frame.AddFloatTerminator();
			// Characteristics and Awards are added after the terminator, so they start a new group
			// of floated boxes.
			Box = new cHtmlBox("eCharacter");
			Box.Float = tWebFloat.Right;
			Box.HeaderText = "Characteristics";
			Box.SessionCookie = this.SessionCookie;
			Box.Width = new cWebUnit(250);
			Frame.Add(Box);

			//behaviour
			if (Item.Aggressive)
				{
				Box.AddImage("npc_aggr.png");
				Box.AddText(" Aggressive");
				}

			if (Item.Blocking)
				{
				if (Box.Count > 0) Box.AddNewLine();
				Box.AddImage("npc_block.png");
				Box.AddText(" Blocking");
				}

			if (Item.Moving)
				{
				if (Box.Count > 0) Box.AddNewLine();
				Box.AddImage("npc_move.png");
				Box.AddText(" Roaming");
				}

			if (Item.Cloaking)
				{
				if (Box.Count > 0) Box.AddNewLine();
				Box.AddImage("npc_cloak.png");
				Box.AddText("Cloaking (");

				// The cloaking field is rendered with the extra arguments 16, 16 and wrapped in
				// parentheses.
				RenderItem(Box, Item.CloakingField, 16, 16);
				Box.AddText(')');
				}

			//retreat hold
			if (Box.Count > 0) Box.AddText("\n\n");
			// An empty RetreatHold counts as unknown and gets a separate icon and a yellow "???".
			if (Item.RetreatHold == "")
				{
				Box.AddImage("npc_holdx.png");
				Box.AddText(" Retreat hold: ");
				Box.AddText("???", Color.Yellow);
				}
			else
				{
				Box.AddImage("npc_hold.png");
				Box.AddText(" Retreat hold: ");
				Box.AddText(Item.RetreatHold, Color.Red);
				}

			//respawn
			Box.AddNewLine();
			Box.AddImage("npc_spawn.png");
			Box.AddText(" Respawn time: ");
			// Respawn time uses the same rule: an empty string shows "???", anything else is shown
			// in lime.
			if (Item.RespawnTime == "") Box.AddText("???", Color.Yellow); else Box.AddText(Item.RespawnTime, Color.Lime);

			//awards
			Box = new cHtmlBox("eAwards");
			// The Awards box is always added because the experience line is always written.
			Box.Float = tWebFloat.Right;
			Box.HeaderText = "Awards";
			Box.SessionCookie = this.SessionCookie;
			Box.Width = new cWebUnit(250);
			Frame.Add(Box);

			//xp
			Box.AddText("Experience: ");
			if (Item.AwardXp > 0) Box.AddText(cManager.ConvertToPrice(Item.AwardXp), Color.LightGreen); else Box.AddText("???", Color.Yellow);

			//rep
			if (Item.AwardRep > 0)
				{
				// The reputation line appears only when AwardRep is positive, so a zero value adds
				// nothing.
				Box.AddText("\nReputation: ");
				Box.AddText(cManager.ConvertToPrice(Item.AwardRep), Color.LightYellow);
				}

			//loot
			if (Item.Loot.Length > 0)
				{
				// The loot heading starts after a blank line, and each loot item then gets its own
				// line.
				Box.AddText("\n\nLoot:\n", Color.Pink);
				for (byte Entry = 0; Entry < Item.Loot.Length; Entry++)
					{
					Box.AddNewLine();
					RenderItem(Box, Item.Loot[Entry]);
					}
				}
			}
		}
	}
