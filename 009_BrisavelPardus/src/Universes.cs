namespace Brisavel.Pardus {
  using System.Windows.Forms;
  using Data;
  using Brisavel.MX;
  using Brisavel.MX.Data;
  using Brisavel.MX.FileIo;
}
