/*
 * Builds the map page: title and menu frames, then a centered frame with up to two image boxes.
 * One box shows the outside map and the other the station map. Each box is added only when its
 * configured image path is non-empty, and both share the "map" session cookie.
 */
using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;

namespace Brisavel.Pardus.Web
	{
	public class cWsMap : cWsPage
		{
		public cWsMap(cSbManager Manager) : base(Manager, "map.html") {}

		#region Methods (1)

		// Protected Methods (1) 

		protected override void Render(cHtmlPage Page)
			{
			cSbConfigPublishing n_SbPublishing = Manager.SbConfig.Publishing;

			this.AddTitleFrame(Page);
			this.AddMenuFrame(Page);

			cHtmlFrame n_Frame = new cHtmlFrame();
			n_Frame.Float = tWebFloat.Center;

			cHtmlBox n_Box;

			// An empty path skips its box. If both paths are empty, the frame is still added to
			// the page but holds nothing.
			if (n_SbPublishing.WsMapOutside != "")
				{
				n_Box = new cHtmlBox("eSector");
				n_Box.SessionCookie = "map";
				n_Box.HeaderText = "You can find our base right here:";
				n_Frame.Add(n_Box);
				n_Box.AddImage(n_SbPublishing.WsMapOutside);
				}
			if (n_SbPublishing.WsMapInside != "")
				{
				n_Box = new cHtmlBox("eInside");
				n_Box.SessionCookie = "map";
				n_Box.HeaderText = "There's also a station map available:";
				n_Frame.Add(n_Box);
				n_Box.AddImage(n_SbPublishing.WsMapInside);
				}
			Page.Add(n_Frame);
			}

		#endregion Methods
		}
	}
