using System.Windows.Forms;

namespace Brisavel.Pardus.Forms {
	public class fCalcAp : Form {
		public cManager Manager;
	}
}
