using System;
using System.Collections.Generic;

namespace ClassLibraryAllPlatform.NVT
{
    /// <summary>
    /// Reads a byte array most significant bit first, as H.265 syntax elements are coded.
    /// </summary>
    public sealed class BitStream
    {
        private readonly byte[] _data;
        private long _bitPosition;

        public BitStream(byte[] data)
        {
            _data = data;
        }

        /// <summary>
        /// Reads an unsigned value of the given width, up to 64 bits. Throws past the end.
        /// </summary>
        public UInt64 u(int bits)
        {
            UInt64 value = 0;
            for (int i = 0; i < bits; i++)
            {
                long byteIndex = _bitPosition >> 3;
                if (byteIndex >= _data.Length)
                {
                    throw new Exception("Read past the end of the bit stream");
                }
                uint bit = (uint)(_data[byteIndex] >> (7 - (int)(_bitPosition & 7))) & 1;
                value = (value << 1) | (UInt64)bit;
                _bitPosition++;
            }
            return value;
        }

        /// <summary>
        /// Unsigned Exp-Golomb: n leading zeros, a one, then n bits; the value is 2^n - 1 plus
        /// those bits.
        /// </summary>
        public UInt64 ue()
        {
            int leadingZeroBits = 0;
            while (u(1) == 0)
            {
                leadingZeroBits++;
                if (leadingZeroBits > 63)
                {
                    throw new Exception("Exp-Golomb code is too long");
                }
            }
            return ((1UL << leadingZeroBits) - 1) + u(leadingZeroBits);
        }

        /// <summary>
        /// Signed Exp-Golomb: code numbers 1, 2, 3, 4 map to 1, -1, 2, -2.
        /// </summary>
        public Int64 se()
        {
            UInt64 codeNum = ue();
            Int64 magnitude = (Int64)((codeNum + 1) / 2);
            return (codeNum % 2 == 1) ? magnitude : -magnitude;
        }
    }
}

namespace ClassLibraryAllPlatforms.NVT
{
    using ClassLibraryAllPlatform.NVT;

    public static class H265Utility
    {
        /// <summary>
        /// Drops each emulation-prevention byte (the 03 in 00 00 03) and reads the rest.
        /// </summary>
        public static BitStream createBitStream(List<byte> listNALData)
        {
            List<byte> listRBSP = new List<byte>(listNALData.Count);
            int zeroCount = 0;
            foreach (byte b in listNALData)
            {
                if (zeroCount >= 2 && b == 0x03)
                {
                    zeroCount = 0;
                    continue;
                }
                zeroCount = (b == 0) ? zeroCount + 1 : 0;
                listRBSP.Add(b);
            }
            return new BitStream(listRBSP.ToArray());
        }
    }
}
