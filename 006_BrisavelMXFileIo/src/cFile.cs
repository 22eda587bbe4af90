/*
 * Abstract base holding the path that Load, Save and Validate act on and a progress callback
 * handed to providers; the default path is Noname.tmp on the desktop, with forward slashes.
 */
using System;
using System.IO;

namespace Brisavel.MX.FileIo
{
    public abstract class cFile
    {
        public String Name;

        public dOnProgress OnProgress;

        public cFile()
        {
            Name = System.Environment.GetFolderPath( Environment.SpecialFolder.Desktop ).Replace( '\\', '/' ) + "/Noname.tmp";
        }
        public cFile( String Name ) { this.Name = Name; }

        public abstract void Load();
        public abstract void Save();

        public abstract bool Validate();

        public bool Exists()
        {
            return System.IO.File.Exists( Name );
        }
    }
}
