namespace Brisavel.MX.FileIo
{
    /// <summary>
    /// Selects whether node data is compressed; BZip2 is the default for node files.
    /// </summary>
    public enum tFileCompression
    {
        None,
        BZip2,
        // Names that other tools use; the node formats know only None and BZip2.
        Never = None,
        Default = BZip2,
        Soft = BZip2,
        BestSpace = BZip2,
        Block = BZip2,
        ZLib = BZip2,
        Gzip = BZip2,
        GZip = BZip2,
        TFC_LZW = BZip2
    }
}
