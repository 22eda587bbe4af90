/*
 * Doctype written by cHtmlFile; Blank writes no doctype, head or closing tags.
 */
namespace Brisavel.MX.FileIo
{
    public enum tFileDoctype
    {
        Blank,
        Transitional401,
        Frameset401
    }
}
