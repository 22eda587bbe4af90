/*
 * Program entry point. It builds the starbase manager, and only when that manager's CheckArpid
 * call returns true does it load the manager's data, give the manager to the main form and run the
 * Windows Forms message loop. Any exception thrown during these steps goes to fDebug.Execute.
 */
using Brisavel;
using System;
using System.Windows.Forms;
using Brisavel.Pardus.Forms;
using Brisavel.MX;
using Brisavel.Pardus.Data;
using Brisavel.MX.Windows;
using IO = System.IO;
namespace Brisavel.Pardus
{
    public class cMain
    {
        /// <summary>
        /// Windows Forms needs the UI thread in a single-threaded COM apartment, which this
        /// attribute requests.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            try
            {
                var Manager = new cSbManager();

                if (Manager.CheckArpid("0000000000-0000000000-0000000000-0000000000", cConfig.ArpidBasizer, "2007-06-24"))
                {
                    Manager.Load(Application.ProductName, true);

                    var Main = new fMain();
                    Main.Manager = Manager;

                    Application.Run(Main);
                }
            }
            catch (Exception E)
            {
                fDebug.Execute(E);
            }
        }
    }
}
