/*
 * Builds and loads the manager, then creates the main form and links the two both ways before
 * running the message loop.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Brisavel.Pardus;
using Brisavel.Pardus.Forms;

namespace Brisavel.Pardus {
	/// <summary>
	/// Main entry point of Gamizer.
	/// </summary>
	[DebuggerStepThrough()]
	public class cMain {
		
		[STAThread()]
		static void Main() {
			cGmManager M= new cGmManager();
			M.Load("Gamizer", true);
			fMain F= new fMain();
			F.Manager= M;
			M.Form= F;
			Application.Run(F);
		}
	}
}
