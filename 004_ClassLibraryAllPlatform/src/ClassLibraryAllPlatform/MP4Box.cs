using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ClassLibraryAllPlatform
{
    /// <summary>
    /// Base of every MP4 box: a 32-bit big-endian size, the four-character type, the payload that
    /// PopulateData builds in listData, then each child box.
    /// </summary>
    public class MP4Box
    {
        public string type;
        protected List<byte> listData = new List<byte>();
        public List<MP4Box> listChildren = new List<MP4Box>();

        public MP4Box(string sType)
        {
            type = sType;
        }

        public virtual void PopulateData()
        {
            listData.Clear();
        }

        /// <summary>
        /// Rebuilds the payload on every call, so the size always matches the current fields and
        /// children.
        /// </summary>
        public List<byte> OutputData()
        {
            PopulateData();
            List<byte> listBody = new List<byte>(listData);
            foreach (MP4Box box in listChildren)
            {
                listBody.AddRange(box.OutputData());
            }
            List<byte> listByteOutput = new List<byte>();
            listByteOutput.AddRange(PCLUtility.GetByteArrayBigEndian((uint)(8 + listBody.Count)));
            listByteOutput.AddRange(Encoding.UTF8.GetBytes(type));
            listByteOutput.AddRange(listBody);
            return listByteOutput;
        }
    }

    /// <summary>
    /// A box whose payload starts with a one-byte version and three flag bytes.
    /// </summary>
    public class MP4BoxFull : MP4Box
    {
        public byte version;
        public byte[] flags = new byte[3];

        public MP4BoxFull(string sType) : base(sType)
        {
        }

        public override void PopulateData()
        {
            base.PopulateData();
            listData.Add(version);
            listData.AddRange(flags);
        }
    }

    /// <summary>
    /// One slice of a sample group: its NAL bytes.
    /// </summary>
    public sealed class SliceData
    {
        public List<byte> listData = new List<byte>();
    }

    public static class PCLUtility
    {
        public static byte[] GetByteArrayBigEndian(uint value)
        {
            return BitConverter.GetBytes(value).Reverse().ToArray();
        }

        public static byte[] GetByteArrayBigEndian(int value)
        {
            return BitConverter.GetBytes(value).Reverse().ToArray();
        }

        public static uint ToUIntBigEndian(byte[] array, int index)
        {
            return (uint)(array[index] << 24 | array[index + 1] << 16 | array[index + 2] << 8 | array[index + 3]);
        }

        /// <summary>
        /// Swaps the byte order of a hex string: "1234" becomes "3412".
        /// </summary>
        public static string ToLittleEndianString(string sHex)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = sHex.Length - 2; i >= 0; i -= 2)
            {
                sb.Append(sHex, i, 2);
            }
            return sb.ToString();
        }
    }
}
