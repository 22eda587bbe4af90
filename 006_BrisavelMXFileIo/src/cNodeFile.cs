/*
 * Holds a node tree with its storage options and loads, saves or validates it through a provider
 * picked by extension: ".xml" selects the XML provider, every other extension the MXF one. Each
 * call makes a new provider and hands it this object and its OnProgress callback, replacing any
 * callback it held.
 */
using Brisavel.MX.Data;
using Brisavel.MX.FileIo.Providers;
using System;
using System.IO;

namespace Brisavel.MX.FileIo
{
    public class cNodeFile : cFile
    {
        public tFileChecksum Checksum;
        public tFileCompression Compression;
        public cNode Data;
        public tFileEncryption Encryption;
        public ulong EncryptionKey;

        public cNodeFile()
        {
            Checksum = tFileChecksum.None;
            Compression = tFileCompression.BZip2;
            Encryption = tFileEncryption.None;
            // Root node named DATA; an XML load renames it after the file's root element, in
            // lowercase.
            Data = new cNode( "DATA", null, true );
        }
        public cNodeFile( String Name )
            : base( Name )
        {
            Checksum = tFileChecksum.None;
            Compression = tFileCompression.BZip2;
            Encryption = tFileEncryption.None;
            Data = new cNode( "DATA", null, true );
        }

        public override void Load()
        {
            cFileNodeProvider Provider = GetProvider();
            Provider.OnProgress = OnProgress;
            Provider.Load( this );
        }
        public override void Save()
        {
            cFileNodeProvider Provider = GetProvider();
            Provider.OnProgress = OnProgress;
            Provider.Save( this );
        }
        public override bool Validate()
        {
            cFileNodeProvider Provider = GetProvider();
            Provider.OnProgress = OnProgress;
            return Provider.Validate( this );
        }

        private cFileNodeProvider GetProvider()
        {
            switch ( Path.GetExtension( Name ).ToLower() )
            {
                // A ".*" name is a wildcard: Name becomes the .xml file if it exists, else the
                // .mxf file, e.g. "a.*" with only a.mxf present becomes "a.mxf" for this and later
                // calls; with neither, Name is left ending in .mxf and the exception reports the
                // ".*" form.
                case ".*":
                    Name = Path.ChangeExtension( Name, ".xml" );
                    if ( File.Exists( Name ) )
                        return new cFileNodeProviderXml();
                    else
                    {
                        Name = Path.ChangeExtension( Name, ".mxf" );
                        if ( File.Exists( Name ) )
                            return new cFileNodeProviderMxf();
                        else
                            throw new eInvalidFileExtension( Path.ChangeExtension( Name, ".*" ) );
                    }

                case ".xml":
                    return new cFileNodeProviderXml();

                default:
                    return new cFileNodeProviderMxf();
            }
        }
    }
}
