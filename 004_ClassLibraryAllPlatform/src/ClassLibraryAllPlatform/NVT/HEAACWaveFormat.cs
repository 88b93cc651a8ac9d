/*
 * Holds an HE-AAC wave format header plus its AudioSpecificConfig bytes and renders both as one
 * hex string. HEAACWaveFormat.ToHexString writes the HEAACWaveInfo text first, then each config
 * byte as two uppercase hex digits. HEAACWaveInfo.ToHexString starts with the WaveFormatEx text,
 * then adds its five 16-bit fields in declaration order, each formatted as four hex digits and
 * passed through PCLUtility.ToLittleEndianString.
 */
using System;

namespace ClassLibraryAllPlatform.NVT
{
    public sealed class HEAACWaveFormat
    {
        #region Public Member Variables
        public HEAACWaveInfo wfInfo = new HEAACWaveInfo();
        public byte[] baAudioSpecificConfig = new byte[0];
        public UInt32 SizeOf
        {
            get
            {
                // The fixed info size plus the config length; for example, a 2-byte config gives
                // 28 + 2 = 30.
                return HEAACWaveInfo.SizeOf + (UInt32)(baAudioSpecificConfig.Length);
            }
        }
        #endregion

        public String ToHexString()
        {
            String sRet = String.Empty;
            sRet += wfInfo.ToHexString();
            foreach (var baInstance in baAudioSpecificConfig)
            {
                sRet += baInstance.ToString("X2");
            }

            return sRet;
        }
    }

    public sealed class HEAACWaveInfo
    {
        #region Public Member Variables
        public WaveFormatEx wfx = new WaveFormatEx();
        public UInt16 wPayloadType, wAudioProfileLevelIndication, wStructType, wReserved1, dwReserved2;
        public static UInt32 SizeOf
        {
            get
            {
                // Fixed at 28 whatever wfx holds; the five UInt16 fields make up 10 of it.
                return 28;
            }
        }
        #endregion

        public String ToHexString()
        {
            String sRet = String.Empty;
            sRet += wfx.ToHexString();
            // For example, wPayloadType 1 is formatted as 0001 before conversion.
            sRet += PCLUtility.ToLittleEndianString(String.Format("{0:X4}", wPayloadType));
            sRet += PCLUtility.ToLittleEndianString(String.Format("{0:X4}", wAudioProfileLevelIndication));
            sRet += PCLUtility.ToLittleEndianString(String.Format("{0:X4}", wStructType));
            sRet += PCLUtility.ToLittleEndianString(String.Format("{0:X4}", wReserved1));
            sRet += PCLUtility.ToLittleEndianString(String.Format("{0:X4}", dwReserved2));
            return sRet;
        }
    }
}
