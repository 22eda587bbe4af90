/*
 * Builds one box per voting, walking SbVotings from the last index down to 0. Each box is titled
 * with its start and finish dates and shows the topic, optional details, the yes/no/abstain
 * results with the outcome, and a statistics block.
 */
using System;
using System.Drawing;

using Brisavel.Pardus.Data;
using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;

namespace Brisavel.Pardus.Web
	{
	public class cWsVotes : cWsPage
		{
		public cWsVotes(cSbManager Manager) : base(Manager, "a_votes.html") {}

		#region Methods (1)

		// Protected Methods (1) 

		protected override void Render(cHtmlPage Page)
			{
			this.AddTitleFrame(Page);
			this.AddMenuFrame(Page);

			cHtmlFrame n_Frame = new cHtmlFrame();
			n_Frame.Float = tWebFloat.Center;
			Page.Add(n_Frame);

			// Iterating backwards puts the last stored voting at the top of the page.
			for (int n = Manager.SbVotings.Count - 1; n >= 0; n--)
				{
				cSbVoting n_SbVoting = Manager.SbVotings[n];
				
				// A char plus a string concatenates, so the box id is "e" followed by the
				// eight-digit start date.
				cHtmlBox n_Box = new cHtmlBox('e' + n_SbVoting.Started.ToString("yyyyMMdd"));
				n_Box.HeaderText = "Voting from " + n_SbVoting.Started.ToString("yyyy-MM-dd") + " to " + n_SbVoting.Finished.ToString("yyyy-MM-dd");
				n_Frame.Add(n_Box);

				cHtmlText n_Text = new cHtmlText();
				n_Text.FontHeadline = tWebFontHeadline.H2;
				n_Text.Text = "Topic";
				n_Box.Add(n_Text);
				n_Box.AddText(n_SbVoting.Topic, Color.White);

				if (n_SbVoting.Details != "")
					{
					n_Text = new cHtmlText();
					n_Text.FontHeadline = tWebFontHeadline.H2;
					// The leading newline separates each heading from the text added before it.
					n_Text.Text = "\nDetails";
					n_Box.Add(n_Text);
					n_Box.AddText(n_SbVoting.Details, Color.LightBlue);
					}

				n_Text = new cHtmlText();
				n_Text.FontHeadline = tWebFontHeadline.H2;
				n_Text.Text = "\nResults";
				n_Box.Add(n_Text);

				n_Box.AddText("Accepted by: ");
				n_Box.AddText(cManager.ConvertToPrice(n_SbVoting.Yes), Color.LightGreen);
				n_Box.AddText(" (");
				// Percentages use integer division and are guarded against a zero Count. For
				// example, Yes 2 of Count 3 gives 200 / 3 = 66.
				n_Box.AddText(n_SbVoting.Count > 0 ? n_SbVoting.Yes * 100 / n_SbVoting.Count : 0, Color.LightGreen);
				n_Box.AddText(" %)\n");

				n_Box.AddText("Declined by: ");
				n_Box.AddText(cManager.ConvertToPrice(n_SbVoting.No), Color.Pink);
				n_Box.AddText(" (");
				n_Box.AddText(n_SbVoting.Count > 0 ? n_SbVoting.No * 100 / n_SbVoting.Count : 0, Color.Pink);
				n_Box.AddText(" %)\n");

				n_Box.AddText("Abstained by: ");
				n_Box.AddText(cManager.ConvertToPrice(n_SbVoting.Abstain), Color.LightYellow);
				n_Box.AddText("\n\n");

				n_Box.AddText("Result: ");
				// Positive alone picks green or red; the shown text comes from the voting's
				// ToString.
				n_Box.AddText(n_SbVoting.ToString(), n_SbVoting.Positive ? Color.Lime : Color.Red);

				n_Text = new cHtmlText();
				n_Text.FontHeadline = tWebFontHeadline.H2;
				n_Text.Text = "\nStatistics";
				n_Box.Add(n_Text);
				
				n_Box.AddText("Valid votes: ");
				n_Box.AddText(cManager.ConvertToPrice(n_SbVoting.Count), Color.LightGreen);
				n_Box.AddText(" (");
				// These statistics percentages are relative to Total, not Count. For example,
				// Count 7 of Total 10 gives 70, and a Total of 0 shows 0.
				n_Box.AddText(n_SbVoting.Total > 0 ? n_SbVoting.Count * 100 / n_SbVoting.Total : 0, Color.LightGreen);
				n_Box.AddText(" %)\n");

				n_Box.AddText("Invalid/abstain: ");
				n_Box.AddText(cManager.ConvertToPrice(n_SbVoting.Abstain), Color.Pink);
				n_Box.AddText(" (");
				n_Box.AddText(n_SbVoting.Total > 0 ? n_SbVoting.Abstain * 100 / n_SbVoting.Total : 0, Color.Pink);
				n_Box.AddText(" %)\n");

				n_Box.AddText("Total: ");
				n_Box.AddText(cManager.ConvertToPrice(n_SbVoting.Total), Color.LightYellow);
				}
			}

		#endregion Methods
		}
	}
