namespace Brisavel.MX.Security
{
    public partial class cArpid
    {
        /// <summary>
        /// Returns the four check bytes of a 16 bytes key: each one folds one quarter of the key.
        /// </summary>
        private static byte[] GetChecksum(byte[] Key)
        {
            byte[] Result = new byte[4];
            for (int i = 0; i < 16; i++)
                Result[i / 4] = (byte)(((Result[i / 4] << 1) | (Result[i / 4] >> 7)) ^ Key[i]);
            return Result;
        }
    }
}
