using System.Windows.Forms;

namespace Brisavel.Pardus.Forms {
	public class fCalcBuilding : Form {
		public cManager Manager;
	}
}
