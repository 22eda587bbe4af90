/*
 * Base for the starbase data parts. It keeps the owning cSbManager, set once in the constructor,
 * and subclasses use it to reach shared manager data.
 */
using Brisavel;
using System.Windows.Forms;
using Brisavel.Pardus.Forms;
using Brisavel.MX;
using Brisavel.Pardus.Data;
using Brisavel.MX.Windows;
using IO = System.IO;
namespace Brisavel.Pardus
{
    public class cSbItem
    {
        public readonly cSbManager Manager;

        public cSbItem(cSbManager Manager)
        {
            this.Manager = Manager;
        }
    }
}
