namespace Brisavel.MX.FileIo
{
    /// <summary>
    /// Selects whether node data is compressed; BZip2 is the default for node files.
    /// </summary>
    public enum tFileCompression
    {
        None,
        BZip2
    }
}
