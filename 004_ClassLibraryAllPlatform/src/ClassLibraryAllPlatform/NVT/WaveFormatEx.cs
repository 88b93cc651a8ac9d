/*
 * Turns a WAVEFORMATEX header into hex text: each field is formatted as upper-case hex padded to
 * its width, and its byte pairs are then reversed so the text reads little-endian.
 */
using System;

namespace ClassLibraryAllPlatform.NVT
{
    /// <summary>
    /// The 18-byte WAVEFORMATEX header; ToHexString writes each field little-endian in
    /// declaration order.
    /// </summary>
    public sealed class WaveFormatEx
    {
        public UInt16 wFormatTag;
        public UInt16 nChannels;
        public UInt32 nSamplesPerSec;
        public UInt32 nAvgBytesPerSec;
        public UInt16 nBlockAlign;
        public UInt16 wBitsPerSample;
        public UInt16 cbSize;

        public String ToHexString()
        {
            String sRet = String.Empty;
            sRet += PCLUtility.ToLittleEndianString(String.Format("{0:X4}", wFormatTag));
            sRet += PCLUtility.ToLittleEndianString(String.Format("{0:X4}", nChannels));
            // The 32-bit fields take eight digits: 44100 (0xAC44) becomes 0000AC44 and then
            // 44AC0000.
            sRet += PCLUtility.ToLittleEndianString(String.Format("{0:X8}", nSamplesPerSec));
            sRet += PCLUtility.ToLittleEndianString(String.Format("{0:X8}", nAvgBytesPerSec));
            sRet += PCLUtility.ToLittleEndianString(String.Format("{0:X4}", nBlockAlign));
            sRet += PCLUtility.ToLittleEndianString(String.Format("{0:X4}", wBitsPerSample));
            sRet += PCLUtility.ToLittleEndianString(String.Format("{0:X4}", cbSize));
            return sRet;
        }
    }
}
