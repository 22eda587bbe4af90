/*
 * Builds the stockholder table. It sorts the holder list with SORT_SHARES_CEO, reads it back as an
 * array, and writes one row per holder: name, category text, shares, value with a credits icon,
 * stake, dividend and votes.
 */
using System;
using System.Drawing;

using Brisavel.Pardus.Data;
using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;

namespace Brisavel.Pardus.Web
	{
	public class cWsStockholders : cWsPage
		{
		public cWsStockholders(cSbManager Manager) : base(Manager, "a_stockholders.html") {}

		#region Methods (1)

		// Protected Methods (1) 

		protected override void Render(cHtmlPage Page)
			{
			this.AddTitleFrame(Page);
			this.AddMenuFrame(Page);

			cHtmlFrame n_Frame = new cHtmlFrame();
			n_Frame.Float = tWebFloat.Center;
			Page.Add(n_Frame);

			// The sort runs before Get, so the rows follow the sorted order.
			Manager.SbStockholders.Sort(cSbStockholders.SORT_SHARES_CEO);

			cSbStockholder[] n_Stockholders = Manager.SbStockholders.Get();
			cHtmlTable n_Table = new cHtmlTable("", "Name", "Category", "Shares", "Value", "Stake", "Dividend", "Votes");
			n_Frame.Add(n_Table);
			this.AddUpdateDate(n_Frame);

			int n;
			cSbStockholder n_Stockholder;
			for (n = 0; n < n_Stockholders.Length; n++)
				{
				n_Stockholder = n_Stockholders[n];

				cHtmlRow n_Row = n_Table.Add();
				n_Row[0].AddText(n_Stockholder.Name, System.Drawing.Color.White);

				cHtmlText n_Text = new cHtmlText();
				// The colour checks run in sequence and each later match overrides the earlier
				// ones. For example, 10 shares stays green because the test is strictly greater
				// than 10, 60 shares gives pink, and any CEO is blue regardless of shares.
				n_Text.FontColor = System.Drawing.Color.LightGreen;
				if (n_Stockholder.Shares > 10) n_Text.FontColor = System.Drawing.Color.LightYellow;
				if (n_Stockholder.Shares > 50) n_Text.FontColor = System.Drawing.Color.LightPink;
				if (n_Stockholder.Ceo == true) n_Text.FontColor = System.Drawing.Color.LightBlue;
				n_Text.Text = n_Stockholder.ToString();
				n_Row[1].Add(n_Text);
				
				n_Row[2].AddText(cManager.ConvertToPrice(n_Stockholder.Shares), System.Drawing.Color.Magenta);

				n_Row[3].AddText(cManager.ConvertToPrice(n_Stockholder.Value), System.Drawing.Color.LightYellow);
				n_Row[3].AddText(' ');
				this.AddCreditsImage(n_Row[3]);

				// Stake and dividend go through the percent formatter, while shares, value and
				// votes use the price formatter.
				n_Row[4].AddText(cManager.ConvertToPercent(n_Stockholder.Stake), System.Drawing.Color.LightBlue);
				n_Row[5].AddText(cManager.ConvertToPercent(n_Stockholder.Dividend), System.Drawing.Color.Yellow);
				n_Row[6].AddText(cManager.ConvertToPrice(n_Stockholder.Votes));
				}
			}

		#endregion Methods
		}
	}
