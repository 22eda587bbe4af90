/*
 * Loads the eight status-bar and clock icons from .ico files so cGmStatus can pick them for its
 * panels. The fields stay null until Load runs.
 */
using System.Drawing;
using System.Diagnostics;
using Brisavel.Pardus.Data;

namespace Brisavel.Pardus {
	/// <summary>
	/// Gamizer Icons.
	/// </summary>
	[DebuggerStepThrough()]
	public class cGmIcons {
		public Icon ClockAttention;
		public Icon ClockDefault;
		public Icon ClockPrepare;
		public Icon ClockTrade;
		public Icon StatusError;
		public Icon StatusLoading;
		public Icon StatusMessage;
		public Icon StatusReady;
		public readonly cGmManager Manager;

		public cGmIcons(cGmManager Manager) {
			this.Manager= Manager;
		}

		/// <summary>
		/// The paths are relative, so they resolve against the process's current directory. A
		/// missing file makes the Icon constructor throw and leaves the later fields unset.
		/// </summary>
		public void Load() {
			ClockAttention= new Icon("Icons/ClockAttention.ico");
			ClockDefault= new Icon("Icons/ClockDefault.ico");
			ClockPrepare= new Icon("Icons/ClockPrepare.ico");
			ClockTrade= new Icon("Icons/ClockTrade.ico");
			StatusError= new Icon("Icons/StatusError.ico");
			StatusLoading= new Icon("Icons/StatusLoading.ico");
			StatusMessage= new Icon("Icons/StatusMessage.ico");
			StatusReady= new Icon("Icons/StatusReady.ico");
		}
	}
}
