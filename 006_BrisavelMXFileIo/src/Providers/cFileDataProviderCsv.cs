/*
 * Turns a delimited text file into the rows and columns of a cData table and back. Load clears the
 * table, reads one record at a time with ReadLine and builds columns from the first record. Save
 * writes the column names when Header is set, then every row through WriteLine, which quotes
 * fields as needed. Both report 0 at the start and 10000 at the end through OnProgress when it is
 * set.
 */
using Brisavel.MX.Data;
using System;
using System.Collections;
using System.IO;
using System.Text;

namespace Brisavel.MX.FileIo.Providers
{
    /// <summary>
    /// Reads and writes a table as delimited text: one row a line, fields split by the file's
    /// Delimiter, double quotes around a field that holds the delimiter, a quote or a line break.
    /// With Header, the first line names the columns; else they are named by their index.
    /// </summary>
    public class cFileDataProviderCsv : cFileDataProvider
    {
        public cFileDataProviderCsv() { }

        public override void Load( cDataFile File )
        {
            if ( OnProgress != null )
                OnProgress( null, 0 );
            cData Data = File.Data;
            // Loading replaces whatever the table held, so its rows and columns are cleared before
            // reading.
            Data.Rows.Clear();
            Data.Columns.Clear();
            // The encoding comes from a byte order mark when the file has one, else from the
            // system default code page.
            using ( StreamReader Reader = new StreamReader( File.Name, Encoding.Default, true ) )
            {
                ArrayList Fields;
                bool First = true;
                while ( ( Fields = ReadLine( Reader, File.Delimiter ) ) != null )
                {
                    if ( First )
                    {
                        // The first record sets the starting column count. With Header, its
                        // trimmed fields become the names and the record is skipped; without it,
                        // columns are named "0", "1", ... and the record is kept as data.
                        for ( int i = 0; i < Fields.Count; i++ )
                            Data.Columns.Add( File.Header ? ( (string)Fields[i] ).Trim() : i.ToString() );
                        First = false;
                        if ( File.Header )
                            continue;
                    }
                    // A later record longer than all before it adds columns named by their index,
                    // e.g. a 4-field record after a 3-field header adds column "3". A shorter
                    // record leaves its trailing cells unset.
                    while ( Data.Columns.Count < Fields.Count )
                        Data.Columns.Add( Data.Columns.Count.ToString() );
                    cDataRow Row = Data.Rows.Add();
                    for ( int i = 0; i < Fields.Count; i++ )
                        Row[i].Value = Fields[i];
                }
            }
            if ( OnProgress != null )
                OnProgress( null, 10000 );
        }

        public override void Save( cDataFile File )
        {
            if ( OnProgress != null )
                OnProgress( null, 0 );
            cData Data = File.Data;
            using ( StreamWriter Writer = new StreamWriter( File.Name, false, Encoding.Default ) )
            {
                if ( File.Header )
                {
                    string[] Names = new string[Data.Columns.Count];
                    for ( int i = 0; i < Names.Length; i++ )
                        Names[i] = Data.Columns[i].Name;
                    WriteLine( Writer, Names, File.Delimiter );
                }
                for ( int r = 0; r < Data.Rows.Count; r++ )
                {
                    string[] Values = new string[Data.Columns.Count];
                    for ( int i = 0; i < Values.Length; i++ )
                        Values[i] = Data[i, r].Value == null ? "" : Data[i, r].Value.ToString();
                    WriteLine( Writer, Values, File.Delimiter );
                }
            }
            if ( OnProgress != null )
                OnProgress( null, 10000 );
        }

        public override bool Validate( cDataFile File )
        {
            return System.IO.File.Exists( File.Name );
        }

        /// <summary>
        /// Reads one record, which spans several lines when a quoted field holds a line break, or
        /// returns null once the reader is at its end. Inside quotes a doubled quote yields one
        /// quote, so a,"b,""c""" gives a and b,"c". Outside quotes CR is dropped and LF ends the
        /// record, and an empty line gives one empty field.
        /// </summary>
        private static ArrayList ReadLine( TextReader Reader, char Delimiter )
        {
            if ( Reader.Peek() < 0 )
                return null;
            ArrayList Fields = new ArrayList();
            StringBuilder Field = new StringBuilder();
            bool Quoted = false;
            int c;
            while ( ( c = Reader.Read() ) >= 0 )
            {
                if ( Quoted )
                {
                    if ( c == '"' && Reader.Peek() == '"' )
                        Field.Append( (char)Reader.Read() );
                    else if ( c == '"' )
                        Quoted = false;
                    else
                        Field.Append( (char)c );
                }
                else if ( c == '"' )
                    Quoted = true;
                else if ( c == Delimiter )
                {
                    Fields.Add( Field.ToString() );
                    Field.Length = 0;
                }
                else if ( c == '\n' )
                    break;
                else if ( c != '\r' )
                    Field.Append( (char)c );
            }
            // The last field has no delimiter after it, so it is added when the line or the input
            // ends.
            Fields.Add( Field.ToString() );
            return Fields;
        }

        private static void WriteLine( TextWriter Writer, string[] Values, char Delimiter )
        {
            for ( int i = 0; i < Values.Length; i++ )
            {
                string Value = Values[i];
                // A field holding the delimiter, a quote or a line break is wrapped in quotes with
                // its inner quotes doubled, e.g. say "hi" becomes "say ""hi""", so ReadLine reads
                // back the same text.
                if ( Value.IndexOfAny( new char[] { Delimiter, '"', '\r', '\n' } ) >= 0 )
                    Value = "\"" + Value.Replace( "\"", "\"\"" ) + "\"";
                if ( i > 0 )
                    Writer.Write( Delimiter );
                Writer.Write( Value );
            }
            Writer.WriteLine();
        }
    }
}
