using System;
using Brisavel.Pardus.Forms;
using System.Windows.Forms;

namespace Brisavel.Pardus
{
    public class cMain
    {
        /// <summary>
        /// Windows Forms needs a single-threaded COM apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            cManager Manager = new cManager();

            Manager.Load(Application.ProductName, true);

            fPublishing Publishing = new fPublishing();
            // Set before Run, so the page builders have the manager when Create is clicked.
            Publishing.Manager = Manager;
            Publishing.ShowInTaskbar = true;
            Application.Run(Publishing);
        }
    }
}
