using System;

namespace Brisavel.MX.FileIo.Providers
{
    /// <summary>
    /// Base of the data (table) file formats; cDataFile picks one by the file's extension.
    /// </summary>
    public abstract class cFileDataProvider
    {
        public dOnProgress OnProgress;

        public abstract void Load( cDataFile File );
        public abstract void Save( cDataFile File );
        public abstract bool Validate( cDataFile File );
    }
}
