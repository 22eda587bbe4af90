/*
 * Builds an HTML page in memory and writes it in one go. Callers append body text with Write, set
 * the head fields and doctype, then call Save, which writes the head from GetHtmlBegin, the body
 * (passed through cConvertWeb.EncodeXtf with Arguments when Xtf is set) and the closing tags from
 * GetHtmlEnd. Clear empties only the body; head fields such as Title and Keywords are kept.
 */
using Brisavel.MX.Converters;
using System;
using System.Collections;
using System.IO;
using System.Text;

namespace Brisavel.MX.FileIo
{
    /// <summary>
    /// Représente un fichier HTML.
    /// </summary>
    public class cHtmlFile : cFile
    {
        private StringBuilder mBody;

        /// <summary>
        /// Not set by either constructor, so it stays null unless assigned before an Xtf save.
        /// </summary>
        public Hashtable Arguments;
        public tFileDoctype DocType;
        public String[] Keywords;
        public String[] Scripts;
        public String[] Stylesheets;
        public String Title;
        public Boolean Xtf;

        public void Clear() { mBody.Length = 0; }
        public cHtmlFile()
        {
            DocType = tFileDoctype.Blank;
            Keywords = new String[0];
            Stylesheets = new String[0];
            Scripts = new String[0];
            Title = "";
            Xtf = false;
            mBody = new StringBuilder( 65536 );
        }
        public cHtmlFile( string Name )
            : base( Name )
        {
            DocType = tFileDoctype.Blank;
            Keywords = new String[0];
            Stylesheets = new String[0];
            Scripts = new String[0];
            Title = "";
            Xtf = false;
            mBody = new StringBuilder( 65536 ); ;
        }

        public override void Load()
        {
            throw new eNotImplemented();
        }
        public override void Save()
        {
            // The .NET ASCII encoder writes any character above 127 as '?'.
            StreamWriter Writer = new StreamWriter( Name, false, System.Text.Encoding.ASCII );

            // The finally closes the writer even when encoding throws, leaving whatever was
            // already written in the file.
            try
            {
                //Écriture du header
                Writer.Write( GetHtmlBegin() );

                //Écriture du corps
                if ( this.Xtf )
                    Writer.Write( cConvertWeb.EncodeXtf( mBody.ToString(), this.Arguments ) );
                else
                    Writer.Write( mBody.ToString() );

                //Écriture du pied
                Writer.Write( GetHtmlEnd() );
            }
            finally
            {
                Writer.Close();
            }
        }
        public override bool Validate()
        {
            throw new eNotImplemented();
        }

        public void Write( object Value )
        {
            // StringBuilder.Append(object) appends the value's ToString text, and nothing for
            // null.
            mBody.Append( Value );
        }

        private String GetHtmlBegin()
        {
            StringBuilder Header = new StringBuilder( 8192 );
            // Blank adds nothing, so a Blank file holds only the body; Frameset401 opens no BODY
            // because a frameset page has none, and GetHtmlEnd closes each case to match.
            switch ( DocType )
            {
                case tFileDoctype.Transitional401:
                    Header.Append( "<!DOCTYPE HTML PUBLIC \"-//w3c//dtd html 4.01 transitional//en\"><HTML>" );
                    WriteHtmlHead( Header );
                    Header.Append( "<BODY>" );
                    break;

                case tFileDoctype.Frameset401:
                    Header.Append( "<!DOCTYPE html public \"-//w3c//dtd html 4.01 frameset//en\"><HTML>" );
                    WriteHtmlHead( Header );
                    break;
            }

            return Header.ToString();
        }
        private String GetHtmlEnd()
        {
            switch ( DocType )
            {
                case tFileDoctype.Frameset401:
                    return "</HTML>";

                case tFileDoctype.Transitional401:
                    return "</BODY></HTML>";

                default:
                    return "";
            }
        }
        /// <summary>
        /// Exact, untrimmed comparison against the entries before Index only, so the first
        /// occurrence is kept and later copies are skipped.
        /// </summary>
        private Boolean KeywordExists( String Keyword, int Index )
        {
            int i;
            for ( i = 0; i < Index; i++ )
                if ( Keyword == Keywords[i] )
                    return true;
            return false;
        }
        private void WriteHtmlHead( StringBuilder Result )
        {
            Result.Append( "<HEAD>" );
            // An empty Title leaves out the TITLE element.
            if ( Title != "" )
            {
                Result.Append( "<TITLE>" );
                Result.Append( cConvertWeb.EncodeText( Title ) );
                Result.Append( "</TITLE>" );
            }
            if ( Keywords.Length > 0 )
            {
                // The content value is written without quotes; the first keyword goes in as is,
                // later ones are de-duplicated, trimmed and dropped when blank, e.g.
                // {"a","b","a"," "} gives a,b. Duplicates are found before trimming, so "b" and "
                // b" both appear.
                Result.Append( "<META name=keywords content=" );
                Result.Append( cConvertWeb.EncodeText( Keywords[0] ) );
                for ( int i = 1; i < Keywords.Length; i++ )
                {
                    String K = Keywords[i];

                    //si le keyword existe déjà, on continue
                    if ( KeywordExists( K, i ) )
                        continue;

                    K = K.Trim();
                    if ( K == "" )
                        continue;

                    Result.Append( ',' );
                    Result.Append( Brisavel.MX.Converters.cConvertWeb.EncodeText( K ) );
                }
                Result.Append( '>' );
            }
            // Stylesheet and script paths are appended raw, without EncodeText or quotes, so as
            // unquoted attribute values they must not contain spaces or '>'.
            for ( int i = 0; i < this.Stylesheets.Length; i++ )
            {
                Result.Append( "<LINK type=text/css rel=stylesheet href=" );
                Result.Append( Stylesheets[i] );
                Result.Append( '>' );
            }
            for ( int i = 0; i < this.Scripts.Length; i++ )
            {
                Result.Append( "<SCRIPT src=" );
                Result.Append( Scripts[i] );
                Result.Append( "></SCRIPT>" );
            }
            Result.Append( "</HEAD>" );
        }
    }
}
