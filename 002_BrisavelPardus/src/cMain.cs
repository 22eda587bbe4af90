/*
 * Starts the program by loading a manager under the application's product name, giving it to a
 * configuration form, and running that form as the main window.
 */
using System;
using Brisavel.Pardus.Forms;
using System.Windows.Forms;

namespace Brisavel.Pardus
{
    public class cMain
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on its UI thread for COM-based features
        /// such as the clipboard.
        /// </summary>
        [STAThread]
        static void Main()
        {
            cManager Manager = new cManager();

            Manager.Load(Application.ProductName, true);

            fConfig Config = new fConfig();
            Config.Manager = Manager;
            Config.ShowInTaskbar = true;
            Application.Run(Config);
        }
    }
}
