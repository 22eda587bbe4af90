/*
 * Holds a 16-byte key and a 4-byte checksum, and converts them to and from a 20-byte array or a
 * 40-hex-digit dashed string. Both forms put one checksum byte after every four key bytes. Age
 * derives a successor key and recomputes the checksum through GetChecksum, so Validate(value,
 * level) can test whether this instance is another one aged that many steps.
 */
using System.Text;
using System;

namespace Brisavel.MX.Security
{
    public partial class cArpid
    {
        private byte[] mChecksum;
        private byte[] mKey;

        public byte[] Checksum
        {
            get { return mChecksum; }
        }

        public byte[] Key
        {
            get { return mKey; }
        }

        public cArpid()
        {
            mChecksum = new byte[4];
            mKey = new byte[16];
        }

        public cArpid(cArpid Value)
        {
            mChecksum = (byte[])(Value.Checksum.Clone());
            mKey = (byte[])(Value.Key.Clone());
        }

        /// <summary>
        /// The checksum is computed from the Guid's bytes, so the new instance passes the
        /// parameterless Validate.
        /// </summary>
        public cArpid(System.Guid Guid)
        {
            mKey = Guid.ToByteArray();
            mChecksum = GetChecksum(mKey);
        }

        public cArpid(byte[] Value)
        {
            SetBytes(Value);
        }

        public cArpid(string Value)
        {
            Parse(Value);
        }

        /// <summary>
        /// Moves each key byte down one place, XORing the byte at position i with i*16+i (0x00,
        /// 0x11 … 0xEE), and puts the old first byte, inverted with 0xFF, at the end.
        /// </summary>
        public void Age()
        {
            int i;
            byte b = mKey[0];
            for (i = 0; i < 15; i++)
                mKey[i] = (byte)(mKey[i + 1] ^ (i * 16 + i));
            mKey[15] = (byte)(b ^ 0xFF);
            mChecksum = GetChecksum(mKey);
        }

        /// <summary>
        /// Ages a copy and leaves this instance unchanged; a Level of zero or less returns an
        /// unaltered copy.
        /// </summary>
        public cArpid Age(int Level)
        {
            cArpid Result = new cArpid(this);
            for (int i = 0; i < Level; i++)
                Result.Age();
            return Result;
        }

        /// <summary>
        /// For example, key byte 5 lands at 5 + 5/4 = 6 and checksum byte 3 lands at 3*5 + 4 = 19.
        /// </summary>
        public byte[] GetBytes()
        {
            byte[] Result = new byte[20];
            int i = 0;
            for (; i < 16; i++)
                Result[i + (i / 4)] = mKey[i];
            i = 0;
            for (; i < 4; i++)
                Result[(i * 5) + 4] = mChecksum[i];
            return Result;
        }

        /// <summary>
        /// After the dashes are removed, key byte 4 is read at offset 4*2 + 1*2 = 10, and the
        /// checksum bytes are read at offsets 8, 18, 28 and 38.
        /// </summary>
        public void Parse(string Value)
        {
            Value = Value.Replace("-", "");
            mKey = new byte[16];
            mChecksum = new byte[4];
            try
            {
                int i = 0;
                for (; i < 16; i++)
                    mKey[i] = System.Convert.ToByte(Value.Substring((i * 2) + (i / 4 * 2), 2), 16); ;
                i = 0;
                for (; i < 4; i++)
                    mChecksum[i] = System.Convert.ToByte(Value.Substring((i * 10) + (8), 2), 16);
            }
            catch
            {
                // A short string or a non-hex digit throws, and any partly parsed bytes are
                // replaced with zeros.
                mKey = new byte[16];
                mChecksum = new byte[4];
            }
        }

        /// <summary>
        /// Reverses GetBytes and ignores bytes past index 19; a null or shorter array leaves both
        /// arrays zeroed.
        /// </summary>
        public void SetBytes(byte[] Value)
        {
            mKey = new byte[16];
            mChecksum = new byte[4];
            try
            {
                int i = 0;
                for (; i < 16; i++)
                    mKey[i] = Value[i + (i / 4)];
                i = 0;
                for (; i < 4; i++)
                    mChecksum[i] = Value[(i * 5) + 4];
            }
            catch
            {
                mChecksum = new byte[4];
                mKey = new byte[16];
            }
        }

        public bool Validate()
        {
            return Compare(mChecksum, GetChecksum(mKey));
        }

        public bool Validate(cArpid Value, int Level)
        {
            // True only when this instance matches Value aged Level times in both key and
            // checksum.
            cArpid myAgedValue = Value.Age(Level);
            if (Compare(mKey, myAgedValue.Key) && Compare(mChecksum, myAgedValue.Checksum))
                return true;
            else
                return false;
        }

        public bool Validate(string Value, int Level)
        {
            return Validate(new cArpid(Value), Level);
        }

        private bool Compare(byte[] Value1, byte[] Value2)
        {
            if (Value1.Length != Value2.Length)
                return false;
            else
            {
                for (int i = 0; i < Value1.Length; i++)
                    if (Value1[i] != Value2[i])
                        return false;
                return true;
            }
        }

        public override string ToString()
        {
            StringBuilder oResult = new StringBuilder(40);
            int i = 0;
            for (; i < 16; i++)
            {
                if (mKey[i] < 16)
                    oResult.Append('0');
                oResult.Append(Convert.ToString(mKey[i], 16));
            }
            i = 0;
            for (; i < 4; i++)
                if (i < 3)
                {
                    // Each checksum byte goes after a block of eight key digits, at offsets 8, 18
                    // and 28, because earlier insertions shift later text by two. The leading zero
                    // is inserted at the same offset, so it lands before the digit.
                    oResult.Insert((i * 10) + 8, System.Convert.ToString(mChecksum[i], 16));
                    if (mChecksum[i] < 16)
                        oResult.Insert((i * 10) + 8, '0');
                }
                else
                {
                    if (mChecksum[3] < 16)
                        oResult.Append('0');
                    oResult.Append(Convert.ToString(mChecksum[3], 16));
                }
            // Dashes are inserted from the right so that no insertion shifts a later position,
            // giving four groups of ten digits.
            oResult.Insert(30, '-');
            oResult.Insert(20, '-');
            oResult.Insert(10, '-');
            return oResult.ToString().ToLower();
        }
    }
}
