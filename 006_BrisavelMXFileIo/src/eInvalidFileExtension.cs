/*
 * Exception for an unsupported file extension; FileName keeps the offending path, which also
 * appears in the message.
 */
using Brisavel.MX.Core;

namespace Brisavel.MX.FileIo
{
    public class eInvalidFileExtension : cException
    {
        public readonly string FileName;

        public eInvalidFileExtension( string FileName )
            : base( "Invalid file extension (FileName='" + FileName + "') !" )
        {
            this.FileName = FileName;
        }
    }
}
