/*
 * Loading fills the monster list and selects the first entry. Calculate then reruns whenever the
 * monster or any of the five skill boxes changes. For each skill it compares the box's value with
 * the matching monster limit, adds a row with the verdict, and counts the overskilled skills for
 * the summary line.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Brisavel.Pardus.Data;

namespace Brisavel.Pardus.Forms {
	/// <summary>
	/// Overskilling calculator: compares the pilot's five combat skills with a monster's skill
	/// limits. A skill above the limit is overskilled; a limit of 0 means the monster sets none.
	/// </summary>
	public class fCalcOverskill : Form {
		/// <summary>
		/// Must be assigned before the form is shown; the monsters come from its catalogue.
		/// </summary>
		public cManager Manager;

		private Label label1;
		private ComboBox eMonster;
		private Label[] eSkillNames;
		/// <summary>
		/// Built in InitializeComponent with one control per SKILLS entry, so index i matches
		/// SKILLS[i].
		/// </summary>
		private NumericUpDown[] eSkills;
		private ListView eSkillList;
		private Label eResult;
		private Button bClose;

		private static readonly string[] SKILLS = { "Tactics", "Hit Accuracy", "Maneuver", "Weaponry", "Engineering" };

		public fCalcOverskill() {
			InitializeComponent();
		}

		private void fCalcOverskill_Load(object sender, EventArgs e) {
			Manager.Monsters.Display(eMonster, null, true);
			if (eMonster.Items.Count > 0) eMonster.SelectedIndex = 0;
			Calculate(sender, e);
		}

		private void Calculate(object sender, EventArgs e) {
			eSkillList.Items.Clear();
			if (eMonster.SelectedIndex < 0) {
				eResult.Text = "Please choose a monster.";
				return;
			}

			var Monster = (cMonster)((cNamedObject)eMonster.SelectedItem).Object;
			// Same order as SKILLS, so Limits[i] belongs to the skill in row i.
			byte[] Limits = { Monster.SkillTa, Monster.SkillHa, Monster.SkillMa, Monster.SkillWe, Monster.SkillEn };
			int Overskilled = 0;

			for (int i = 0; i < SKILLS.Length; i++) {
				int Skill = (int)eSkills[i].Value;
				var Item = eSkillList.Items.Add(SKILLS[i]);

				Item.SubItems.Add(Skill.ToString());
				Item.SubItems.Add(Limits[i] > 0 ? Limits[i].ToString() : "-");
				if (Limits[i] == 0) Item.SubItems.Add("no limit");
				else if (Skill > Limits[i]) {
					Item.SubItems.Add("overskilled by " + (Skill - Limits[i]));
					Item.ForeColor = Color.Red;
					Overskilled++;
				}
				else Item.SubItems.Add("ok");
			}

			eResult.Text = Overskilled == 0 ? "Not overskilled for " + Monster.Name + "." : "Overskilled for " + Monster.Name + " in " + Overskilled + " skill(s).";
		}

		private void InitializeComponent() {
			label1 = new Label();
			eMonster = new ComboBox();
			eSkillNames = new Label[SKILLS.Length];
			eSkills = new NumericUpDown[SKILLS.Length];
			eSkillList = new ListView();
			eResult = new Label();
			bClose = new Button();
			SuspendLayout();
			label1.Location = new Point(12, 15);
			label1.Size = new Size(90, 20);
			label1.Text = "Monster:";
			eMonster.DropDownStyle = ComboBoxStyle.DropDownList;
			eMonster.Location = new Point(108, 12);
			eMonster.Name = "eMonster";
			eMonster.Size = new Size(260, 21);
			eMonster.SelectedIndexChanged += new EventHandler(Calculate);
			Controls.Add(label1);
			Controls.Add(eMonster);
			for (int i = 0; i < SKILLS.Length; i++) {
				eSkillNames[i] = new Label();
				eSkillNames[i].Location = new Point(12, 43 + i * 28);
				eSkillNames[i].Size = new Size(90, 20);
				eSkillNames[i].Text = SKILLS[i] + ":";
				eSkills[i] = new NumericUpDown();
				eSkills[i].Location = new Point(108, 40 + i * 28);
				eSkills[i].Maximum = 10000;
				eSkills[i].Name = "eSkill" + i;
				eSkills[i].Size = new Size(70, 20);
				eSkills[i].ValueChanged += new EventHandler(Calculate);
				Controls.Add(eSkillNames[i]);
				Controls.Add(eSkills[i]);
			}
			eSkillList.Columns.Add("Skill", 90, HorizontalAlignment.Left);
			eSkillList.Columns.Add("Yours", 50, HorizontalAlignment.Right);
			eSkillList.Columns.Add("Limit", 50, HorizontalAlignment.Right);
			eSkillList.Columns.Add("Result", 150, HorizontalAlignment.Left);
			eSkillList.FullRowSelect = true;
			eSkillList.Location = new Point(12, 184);
			eSkillList.Name = "eSkillList";
			eSkillList.Size = new Size(356, 110);
			eSkillList.View = View.Details;
			eResult.Location = new Point(12, 300);
			eResult.Name = "eResult";
			eResult.Size = new Size(356, 20);
			bClose.DialogResult = DialogResult.Cancel;
			bClose.Location = new Point(293, 326);
			bClose.Size = new Size(75, 23);
			bClose.Text = "Close";
			AcceptButton = bClose;
			CancelButton = bClose;
			ClientSize = new Size(380, 361);
			Controls.Add(eSkillList);
			Controls.Add(eResult);
			Controls.Add(bClose);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Overskill Calculator";
			Load += new EventHandler(fCalcOverskill_Load);
			ResumeLayout(false);
		}
	}
}
