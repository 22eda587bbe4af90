using System.Windows.Forms;

namespace Brisavel.Pardus.Forms {
	public class fHelp : Form {
		public cManager Manager;
	}
}
