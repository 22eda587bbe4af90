/*
 * Checksum kinds for node files; Never and TFC_NONE are aliases of None.
 */
namespace Brisavel.MX.FileIo
{
    public enum tFileChecksum
    {
        None,
        Xor8,
        Never = None,
        TFC_NONE = None
    }
}
