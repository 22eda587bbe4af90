/*
 * Writes the accountings page, with one table row for each entry of Manager.SbAccountings in
 * collection order. Each row holds the date, five figures and the dividend; each figure is
 * followed by the credits icon and its signed change. Because the page name starts with "a_",
 * cWsPage.Save writes it to the private site only.
 */
using System;
using System.Drawing;

using Brisavel.Pardus.Data;
using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;

namespace Brisavel.Pardus.Web
	{
	/// <summary>
	/// Renders the balance sheets, newest first as the accountings keep them; each figure shows
	/// its change against the sheet before, green when it rose and red when it fell.
	/// </summary>
	public class cWsAccountings : cWsPage
		{
		public cWsAccountings(cSbManager Manager) : base(Manager, "a_accountings.html") {}

		#region Methods (2)

		// Protected Methods (1) 

		protected override void Render(cHtmlPage Page)
			{
			this.AddTitleFrame(Page);
			this.AddMenuFrame(Page);

			cHtmlFrame n_Frame = new cHtmlFrame();
			n_Frame.Float = tWebFloat.Center;
			Page.Add(n_Frame);

			cHtmlTable n_Table = new cHtmlTable("", "Date", "Balance", "Assets", "Liabilities", "Turnover", "Profit", "Dividend");
			n_Frame.Add(n_Table);
			// Added after the table, so the update note appears below it.
			this.AddUpdateDate(n_Frame);

			for (int n = 0; n < Manager.SbAccountings.Count; n++)
				{
				cSbAccounting n_Accounting = Manager.SbAccountings[n];
				cHtmlRow n_Row = n_Table.Add();

				n_Row[0].AddText(n_Accounting.Date.ToString("yyyy-MM-dd"), Color.White);
				AddValue(n_Row[1], n_Accounting.Balance, n_Accounting.BalanceAlteration);
				AddValue(n_Row[2], n_Accounting.Assets, n_Accounting.AssetsAlteration);
				AddValue(n_Row[3], n_Accounting.Liabilities, n_Accounting.LiabilitiesAlteration);
				AddValue(n_Row[4], n_Accounting.Turnover, n_Accounting.TurnoverAlteration);
				AddValue(n_Row[5], n_Accounting.Profit, n_Accounting.ProfitAlteration);
				// The dividend has no alteration value, so it gets no change line, only the yellow
				// amount and the credits icon.
				n_Row[6].AddText(cManager.ConvertToPrice(n_Accounting.Dividend), Color.Yellow);
				n_Row[6].AddText(' ');
				this.AddCreditsImage(n_Row[6]);
				}
			}

		// Private Methods (1) 

		private void AddValue(cHtmlCell Cell, long Value, long Alteration)
			{
			Cell.AddText(cManager.ConvertToPrice(Value), Color.LightYellow);
			Cell.AddText(' ');
			this.AddCreditsImage(Cell);
			// Only a positive change gets an explicit "+". For example, 500 gives "(+" plus the
			// price text and ")" in light green, 0 gives no sign and stays light green, and any
			// negative value is drawn in red.
			Cell.AddText("\n(" + (Alteration > 0 ? "+" : "") + cManager.ConvertToPrice(Alteration) + ")", Alteration < 0 ? Color.Red : Color.LightGreen);
			}

		#endregion Methods
		}
	}
