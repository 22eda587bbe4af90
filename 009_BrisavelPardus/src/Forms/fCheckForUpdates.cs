/*
 * An empty form whose only member is a public cManager field.
 */
using System.Windows.Forms;

namespace Brisavel.Pardus.Forms {
	public class fCheckForUpdates : Form {
		public cManager Manager;
	}
}
