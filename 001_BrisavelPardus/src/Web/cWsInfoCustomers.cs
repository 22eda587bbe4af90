/*
 * Binds the page to c_info.html; it overrides nothing from cWsPage.
 */
using Brisavel.MX.Web.Html;
using Brisavel.Pardus.Web;

namespace Brisavel.Pardus.Web
{
    public class cWsInfoCustomers : cWsPage
    {
	 public cWsInfoCustomers(cSbManager Manager)
	  : base(Manager, "c_info.html")
	 {
	 }
    }
}
