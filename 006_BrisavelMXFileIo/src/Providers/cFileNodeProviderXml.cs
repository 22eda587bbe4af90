/*
 * Reads and writes a cNodeFile's node tree as XML. Load moves an XmlTextReader to the first
 * element and hands it to Read, which builds the tree recursively, turning attributes into child
 * nodes and text into typed values through Decode. Save writes an XML declaration followed by the
 * tree's own XML. The reader field is shared by Load and every recursive Read call, so Read only
 * works while Load holds it open.
 */
using Brisavel.MX.Data;
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Xml;

namespace Brisavel.MX.FileIo.Providers
{
    /// <summary>
    /// Propose la lecture et/ou l'écriture de fichiers XML.
    /// </summary>
    public class cFileNodeProviderXml : cFileNodeProvider
    {
        private const string XML_HEADER = "<?xml version=\"1.0\"?>";

        private XmlTextReader mReader;

        public override void Load( cNodeFile File )
        {
            // Progress goes from 0 to 10000 with a null sender; the final report sits in finally,
            // so it is sent even when parsing throws.
            if ( OnProgress != null )
                OnProgress( null, 0 );

            mReader = new XmlTextReader( File.Name );
            try
            {
                while ( mReader.Read() )
                {
                    // Anything before the root element is skipped; Read then consumes the whole
                    // root, up to its matching end tag.
                    if ( mReader.NodeType != XmlNodeType.Element )
                        continue;

                    Read( File.Data );
                }
            }
            finally
            {
                mReader.Close();
                if ( OnProgress != null )
                    OnProgress( null, 10000 );
            }
        }
        public override void Save( cNodeFile File )
        {
            if ( OnProgress != null )
                OnProgress( null, 0 );

            StreamWriter Writer = new StreamWriter( File.Name, false, System.Text.Encoding.UTF8 );
            try
            {
                Writer.Write( XML_HEADER );
                // ToXml gets true for any Compression other than None, and cNodeFile defaults to
                // BZip2.
                Writer.Write( File.Data.ToXml( File.Compression != tFileCompression.None ) );
            }
            finally
            {
                Writer.Close();
                if ( OnProgress != null )
                    OnProgress( null, 10000 );
            }
        }
        public override bool Validate( cNodeFile Data )
        {
            throw new eNotImplemented();
        }

        /// <summary>
        /// Turns attribute or text content into a typed value. The order matters: booleans first,
        /// then colours, then cNode's UTC date text as local time, then digit-only strings as
        /// integers, and anything else stays a string.
        /// </summary>
        private object Decode( System.String Value )
        {
            StringBuilder SB = new StringBuilder( Value );
            // The reader has normally expanded entities already, so these replacements only affect
            // text that was escaped twice. "&amp;" goes last so that "&amp;lt;" becomes "&lt;" and
            // not "<".
            SB.Replace( "&quot;", "\"" );
            SB.Replace( "&gt;", ">" );
            SB.Replace( "&lt;", "<" );
            SB.Replace( "&amp;", "&" );

            String Val = SB.ToString();
            // ToLower makes both tests case-insensitive, so "TRUE" is a boolean.
            if ( Val.ToLower() == "true" ) return true;
            if ( Val.ToLower() == "false" ) return false;

            int R, G, B;
            long Value64;
            // Seven characters give #RRGGBB, e.g. "#FF8000" becomes opaque (255,128,0); a non-hex
            // digit throws inside Convert, is caught, and the text falls through to the later
            // checks.
            if ( ( Val.Length == 7 ) && ( Val[0] == '#' ) )
                try
                {
                    R = Convert.ToInt32( Val.Substring( 1, 2 ), 16 );
                    G = Convert.ToInt32( Val.Substring( 3, 2 ), 16 );
                    B = Convert.ToInt32( Val.Substring( 5, 2 ), 16 );
                    return Color.FromArgb( R, G, B );
                }
                catch { }
            // Nine characters give #AARRGGBB with alpha first, e.g. "#80FF0000" is red at alpha
            // 128.
            if ( ( Val.Length == 9 ) && ( Val[0] == '#' ) )
                try
                {
                    int Alpha = Convert.ToInt32( Val.Substring( 1, 2 ), 16 );
                    R = Convert.ToInt32( Val.Substring( 3, 2 ), 16 );
                    G = Convert.ToInt32( Val.Substring( 5, 2 ), 16 );
                    B = Convert.ToInt32( Val.Substring( 7, 2 ), 16 );
                    return Color.FromArgb( Alpha, R, G, B );
                }
                catch { }
            DateTime Date;
            if ( DateTime.TryParseExact( Val, "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal, out Date ) )
                return Date;

            int i;
            // Any non-digit ends the scan: one-character text becomes a char ("x" gives 'x') and
            // longer text stays a string; a lone digit such as "7" passes the scan and becomes a
            // byte.
            for ( i = 0; i < Val.Length; i++ )
                if ( ( Val[i] < '0' ) || ( Val[i] > '9' ) )
                {
                    //On a peut-être un char pas un string
                    if ( Val.Length == 1 )
                        return Val[0];

                    return Val;
                }

            try
            {
                // Digit-only text picks the smallest unsigned type that holds it: "200" gives
                // byte, "300" ushort, "70000" uint and "5000000000" long; "0" takes the else
                // branch and becomes sbyte 0.
                Value64 = Convert.ToInt64( Val );
                if ( Value64 > 0 )
                {
                    if ( ( Value64 >= byte.MinValue ) && ( Value64 <= byte.MaxValue ) ) return (byte)Value64;
                    if ( ( Value64 >= ushort.MinValue ) && ( Value64 <= ushort.MaxValue ) ) return (ushort)Value64;
                    if ( ( Value64 >= uint.MinValue ) && ( Value64 <= uint.MaxValue ) ) return (uint)Value64;
                }
                else
                {
                    if ( ( Value64 >= sbyte.MinValue ) ) return (sbyte)Value64;
                    if ( ( Value64 >= short.MinValue ) ) return (short)Value64;
                    if ( ( Value64 >= int.MinValue ) ) return (int)Value64;
                }
                return Value64;
            }
            catch
            {
                // Text above long.MaxValue overflows ToInt64 and is retried as ulong; beyond ulong
                // it is returned unchanged as a string.
                try
                {
                    return Convert.ToUInt64( Val );
                }
                catch { return Val; }
            }
        }
        private void Read( cNode Node )
        {
            cNode N;
            bool Empty;

            // Lowercasing here and in the end-tag test makes names case-insensitive; element nodes
            // get Root true, attribute children false.
            Node.Name = mReader.Name.ToLower();
            Node.Root = true;
            // Read before the attribute loop, because moving onto an attribute takes the reader
            // off the element itself.
            Empty = mReader.IsEmptyElement;
            if ( mReader.HasAttributes )
                while ( mReader.MoveToNextAttribute() )
                {
                    N = new cNode( mReader.Name.ToLower(), Decode( mReader.Value ), false );
                    Node.Add( N );
                }
            if ( Empty )
                return;
            while ( mReader.Read() )
                switch ( mReader.NodeType )
                {
                    case XmlNodeType.Element:
                        N = new cNode( "", null, true );
                        Read( N );
                        Node.Add( N );
                        break;

                    case XmlNodeType.EndElement:
                        // Only the end tag named like this node stops the loop; if the stream runs
                        // out first, the node is returned as built so far.
                        if ( mReader.Name.ToLower() == Node.Name ) return;
                        break;

                    case XmlNodeType.Text:
                        // Each text node overwrites Value, so when text is split by child elements
                        // the last piece wins.
                        Node.Value = Decode( mReader.Value );
                        break;
                }
        }
    }
}
