using System.Windows.Forms;

namespace Brisavel.Pardus.Forms {
	public class fCalcOverskill : Form {
		public cManager Manager;
	}
}
