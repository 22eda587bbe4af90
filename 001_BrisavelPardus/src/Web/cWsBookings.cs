using System;
using System.Drawing;

using Brisavel.Pardus.Data;
using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;

namespace Brisavel.Pardus.Web
	{
	/// <summary>
	/// Renders the order book: every order that is queued, in building or finished and not yet
	/// sold, oldest order first, so customers can follow their order.
	/// </summary>
	public class cWsBookings : cWsPage
		{
		public cWsBookings(cSbManager Manager) : base(Manager, "c_bookings.html") {}

		#region Methods (1)

		// Protected Methods (1) 

		protected override void Render(cHtmlPage Page)
			{
			this.AddTitleFrame(Page);
			this.AddMenuFrame(Page);

			cHtmlFrame n_Frame = new cHtmlFrame();
			n_Frame.Float = tWebFloat.Center;
			Page.Add(n_Frame);

			// Sorts the shared collection itself, like the other pages do.
			Manager.SbOrders.Sort(cSbOrders.SORT_ORDERED);
			cSbOrder[] n_Orders = Manager.SbOrders.Get(cSbOrder.STATUS_QUEUED, cSbOrder.STATUS_BUILDING, cSbOrder.STATUS_FINISHED);

			cHtmlTable n_Table = new cHtmlTable("", "", "Name", "Pilot", "Ordered", "Status", "Finished");
			n_Frame.Add(n_Table);
			this.AddUpdateDate(n_Frame);

			for (int n = 0; n < n_Orders.Length; n++)
				{
				cSbOrder n_Order = n_Orders[n];
				cHtmlRow n_Row = n_Table.Add();

				cHtmlImage n_Image = new cHtmlImage();
				n_Image.AlignV = tWebAlignV.Middle;
				n_Image.Height = new cWebUnit(24f);
				n_Image.Width = new cWebUnit(24f);
				n_Image.Url = n_Order.Equipment.Image;
				n_Row[0].Add(n_Image);

				n_Row[1].AddText(n_Order.Equipment.Name, Color.White);
				n_Row[2].AddText(n_Order.PilotName, Color.LightYellow);
				n_Row[3].AddText(n_Order.Ordered.ToString("yyyy-MM-dd"));
				switch (n_Order.Status)
					{
					case cSbOrder.STATUS_QUEUED:
						n_Row[4].AddText("queued", Color.Red);
						break;
					case cSbOrder.STATUS_BUILDING:
						n_Row[4].AddText("building", Color.Yellow);
						break;
					default:
						n_Row[4].AddText("finished", Color.Lime);
						break;
					}
				if (n_Order.Finished != cSbOrder.DATE_NONE)
					n_Row[5].AddText(n_Order.Finished.ToString("yyyy-MM-dd"), Color.Lime);
				}
			}

		#endregion Methods
		}
	}
