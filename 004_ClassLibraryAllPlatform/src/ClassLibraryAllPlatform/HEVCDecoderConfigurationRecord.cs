/*
 * Builds the bytes of an HEVC decoder configuration record from one VPS, SPS and PPS. Each NAL
 * loses its 00 00 00 01 start code, the SPS is parsed by H265.SPS for the header fields, and then
 * the three parameter sets follow in a fixed order. The result is left in listData, which callers
 * read after construction; nothing rebuilds it later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ClassLibraryAllPlatform.NVT;

namespace ClassLibraryAllPlatform
{
    /// <summary>
    /// The hvcC record: profile, level, chroma format and bit depths read from the SPS, then one
    /// array each for the VPS, SPS and PPS. NAL units use 4-byte length prefixes.
    /// </summary>
    public sealed class HEVCDecoderConfigurationRecord
    {
        public List<byte> listData = new List<byte>();

        public HEVCDecoderConfigurationRecord(byte[] abVPS, byte[] abSPS, byte[] abPPS)
        {
            List<byte> listVPS = WithoutStartCode(abVPS);
            List<byte> listSPS = WithoutStartCode(abSPS);
            List<byte> listPPS = WithoutStartCode(abPPS);
            // SPS gets a copy, so nothing it does to its list can reach listSPS, which is written
            // out below.
            H265.SPS sps = new H265.SPS(new List<byte>(listSPS));

            listData.Add(1); // configurationVersion
            listData.Add((byte)((sps.general_profile_space << 6) | (sps.general_tier_flag ? 0x20 : 0) | (sps.general_profile_idc & 0x1F)));
            uint compatibility = 0;
            // Flag 0 lands in the top bit: with only flags 1 and 2 set, compatibility is
            // 0x60000000.
            for (int j = 0; j < 32; j++)
            {
                if (sps.general_profile_compatibility_flag[j])
                {
                    compatibility |= 1u << (31 - j);
                }
            }
            listData.AddRange(PCLUtility.GetByteArrayBigEndian(compatibility));
            listData.AddRange(sps.general_constraint_indicator_flags);
            listData.Add(sps.general_level_idc);
            // The top four bits are reserved ones; Reverse gives big-endian order on a
            // little-endian host, so an idc of 0 gives F0 00.
            listData.AddRange(BitConverter.GetBytes((UInt16)(0xF000 | ((UInt16)sps.min_spatial_segmentation_idc & 0x0FFF))).Reverse());
            listData.Add(0xFC); // parallelismType unknown
            listData.Add((byte)(0xFC | ((byte)sps.chroma_format_idc & 0x03)));
            listData.Add((byte)(0xF8 | ((byte)sps.bit_depth_luma_minus8 & 0x07)));
            listData.Add((byte)(0xF8 | ((byte)sps.bit_depth_chroma_minus8 & 0x07)));
            listData.AddRange(new byte[] { 0, 0 }); // avgFrameRate unspecified
            // constantFrameRate 0, numTemporalLayers, temporalIdNested 0, lengthSizeMinusOne 3.
            listData.Add((byte)((((sps.sps_max_sub_layers_minus1 + 1) & 0x07) << 3) | 0x03));
            listData.Add(3); // numOfArrays
            AddArray(32, listVPS);
            AddArray(33, listSPS);
            AddArray(34, listPPS);
        }

        private void AddArray(byte nalUnitType, List<byte> listNAL)
        {
            // VPS type 32 becomes 0xA0.
            listData.Add((byte)(0x80 | nalUnitType)); // array_completeness
            listData.AddRange(BitConverter.GetBytes((UInt16)1).Reverse());
            // The length is a big-endian 16-bit count, so a NAL over 65535 bytes loses the high
            // bits of its length in the cast.
            listData.AddRange(BitConverter.GetBytes((UInt16)listNAL.Count).Reverse());
            listData.AddRange(listNAL);
        }

        private static List<byte> WithoutStartCode(byte[] abNAL)
        {
            List<byte> listNAL = new List<byte>(abNAL);
            // Only a 4-byte start code followed by at least one more byte is removed; a 3-byte 00
            // 00 01 prefix, or a bare 00 00 00 01, stays as it is.
            if (listNAL.Count > 4 && listNAL[0] == 0 && listNAL[1] == 0 && listNAL[2] == 0 && listNAL[3] == 1)
            {
                listNAL.RemoveRange(0, 4);
            }
            return listNAL;
        }
    }
}
