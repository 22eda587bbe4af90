/*
 * Holds tabular data for a delimited file and loads, saves or validates it through a provider
 * chosen from the file extension. Each call builds a fresh provider, attaches the file's
 * OnProgress handler and passes the whole object, so Delimiter, Header and Data are read or filled
 * by the provider.
 */
using Brisavel.MX.Data;
using Brisavel.MX.FileIo.Providers;
using System;
using System.IO;

namespace Brisavel.MX.FileIo
{
    /// <summary>
    /// Représente un fichier de données.
    /// </summary>
    public class cDataFile : cFile
    {
        public cData Data;
        public Char Delimiter;
        public bool Header;

        public cDataFile()
        {
            // The parameterless constructor defaults to ';' and the named one to ','.
            Delimiter = ';';
            Header = true;
            Data = new cData( "" );
        }
        public cDataFile( string Name )
            : base( Name )
        {
            Delimiter = ',';
            Header = true;
            Data = new cData( Name );
        }

        public override void Load()
        {
            cFileDataProvider Provider;

            Provider = GetProvider();
            Provider.OnProgress += OnProgress;
            Provider.Load( this );
        }
        public override void Save()
        {
            cFileDataProvider Provider;

            Provider = GetProvider();
            Provider.OnProgress += OnProgress;
            Provider.Save( this );
        }
        public override bool Validate()
        {
            cFileDataProvider Provider;

            Provider = GetProvider();
            Provider.OnProgress += OnProgress;
            return Provider.Validate( this );
        }

        private cFileDataProvider GetProvider()
        {
            // Only ".csv", in any case, is accepted; other extensions throw eInvalidFileExtension.
            switch ( System.IO.Path.GetExtension( Name ).ToLower() )
            {
                case ".csv":
                    return new cFileDataProviderCsv();
            }
            throw new eInvalidFileExtension( Name );
        }
    }
}
