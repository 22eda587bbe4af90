namespace Brisavel.Pardus {
    using System.Windows.Forms;
    using Brisavel.MX;
    using Brisavel.MX.Data;
    using Brisavel.MX.FileIo;
}
