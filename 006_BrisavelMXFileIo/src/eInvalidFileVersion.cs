/*
 * Exception carrying a file name and its major and minor version numbers, both as fields and in
 * the message text, for callers that reject a file's version.
 */
using Brisavel.MX.Core;

namespace Brisavel.MX.FileIo
{
    public class eInvalidFileVersion : cException
    {
        public readonly string FileName;

        public readonly int VersionMajor;

        public readonly int VersionMinor;

        public eInvalidFileVersion( string FileName, int VersionMajor, int VersionMinor )
            : base( "Invalid file extension (FileName='" + FileName + "', VersionMajor=" + VersionMajor.ToString() + ", VersionMinor=" + VersionMinor.ToString() + ") !" )
        {
            this.FileName = FileName;
            this.VersionMajor = VersionMajor;
            this.VersionMinor = VersionMinor;
        }
    }
}
