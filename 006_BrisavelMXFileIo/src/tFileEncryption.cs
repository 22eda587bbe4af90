/*
 * Encryption choices for a cNodeFile, whose constructors default to None.
 */
namespace Brisavel.MX.FileIo
{
    public enum tFileEncryption
    {
        None,
        RotKey64
    }
}
