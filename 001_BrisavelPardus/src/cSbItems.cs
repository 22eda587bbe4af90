/*
 * Keeps a read-only reference to the owning cSbManager, given once in the constructor; it has no
 * other state or behavior.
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
    public class cSbItems
    {
        public readonly cSbManager Manager;

        public cSbItems(cSbManager Manager)
        {
            this.Manager = Manager;
        }
    }
}
