using System;

namespace Brisavel.MX.FileIo.Providers
{
    /// <summary>
    /// Base of the node file formats; cNodeFile picks one by the file's extension.
    /// </summary>
    public abstract class cFileNodeProvider
    {
        public dOnProgress OnProgress;

        public abstract void Load( cNodeFile File );
        public abstract void Save( cNodeFile File );
        public abstract bool Validate( cNodeFile File );
    }
}
