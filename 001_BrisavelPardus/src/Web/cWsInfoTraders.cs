/*
 * Binds the page to t_info.html; it overrides nothing from cWsPage.
 */
using Brisavel.MX.Web.Html;
using Brisavel.Pardus.Web;

namespace Brisavel.Pardus.Web
{
    public class cWsInfoTraders : cWsPage
    {
	 public cWsInfoTraders(cSbManager Manager)
	  : base(Manager, "t_info.html")
	 {
	 }
    }
}
