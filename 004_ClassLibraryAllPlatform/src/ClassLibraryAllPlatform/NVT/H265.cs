/*
 * Parses H.265 NAL unit headers and sequence parameter sets, so callers can read picture size,
 * profile, level, chroma format and bit depths. The SPS constructor strips a four-byte start code
 * and builds one reader kept in _bs. It then checks the NAL header and walks
 * seq_parameter_set_rbsp, which calls profile_tier_level, scaling_list_data, st_ref_pic_set and
 * vui_parameters, and through that hrd_parameters and sub_layer_hrd_parameters, at the points the
 * syntax places them. Every method consumes fields from that shared reader, so each must read
 * exactly the fields the syntax defines, in order, or every later value shifts. A few values are
 * kept on the object, and the rest are read only to move past them. NALUnitHeader decodes a header
 * on its own, and out-of-range counts or a non-SPS type end parsing with an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ClassLibraryAllPlatform.NVT
{
    /// <summary>
    /// Serves only as a container for the nested parser classes; an instance holds no state.
    /// </summary>
    public sealed class H265
    {
        #region Constructor
        public H265()
        { }
        #endregion

        #region Nested Classes
        /// <summary>
        /// Holds the four NAL header fields as public values, all filled by the constructor.
        /// </summary>
        public sealed class NALUnitHeader
        {
            #region Public Member Variables
            public Boolean forbidden_zero_bit;
            public byte nal_unit_type;
            public byte nuh_layer_id;
            public byte nuh_temporal_id_plus1;
            #endregion

            #region Constructor
            /// <summary>
            /// Decodes the header fields in syntax order from the given bytes; unlike
            /// SPS.nal_unit_header, it stores a set forbidden_zero_bit instead of throwing.
            /// </summary>
            public NALUnitHeader(byte[] abHeader)
            {
                BitStream bs = new BitStream(abHeader);

                // The read order must match the header layout, since swapping any two reads would
                // shift every field after them.
                forbidden_zero_bit = bs.u(1) != 0;
                nal_unit_type = (byte)bs.u(6);
                nuh_layer_id = (byte)bs.u(6);
                nuh_temporal_id_plus1 = (byte)bs.u(3);
            }
            #endregion
        }

        /// <summary>
        /// Parses one SPS NAL unit entirely inside the constructor, so a constructed object always
        /// holds a completely read SPS; its public fields and properties then expose the kept
        /// values.
        /// </summary>
        public sealed class SPS
        {
            #region Private Member Variables
            static List<byte> listSpecialGoud;
            byte nuh_temporal_id_plus1;
            /// <summary>
            /// Comes from the SPS payload, not the NAL header, and sizes the sub-layer arrays in
            /// seq_parameter_set_rbsp, profile_tier_level and hrd_parameters.
            /// </summary>
            public byte sps_max_sub_layers_minus1;
            /// <summary>
            /// Kept as parsed and exposed, cast to 32 bits, through uiImageWidth and uiImageHeight.
            /// </summary>
            UInt64 pic_width_in_luma_samples, pic_height_in_luma_samples;
            /// <summary>
            /// Single reader shared by every parse method, created in the constructor before any
            /// field is read.
            /// </summary>
            BitStream _bs;
            /// <summary>
            /// Stays 0 until seq_parameter_set_rbsp assigns it; only the value 3 adds an extra
            /// field before the picture size.
            /// </summary>
            public UInt64 chroma_format_idc = 0;
            /// <summary>
            /// Stored minus 8, so a 10-bit stream reports 2 here.
            /// </summary>
            public UInt64 bit_depth_luma_minus8 = 0,
            bit_depth_chroma_minus8 = 0;
            public byte
            general_profile_space;
            public Boolean
            general_tier_flag;
            public byte
            general_profile_idc;
            /// <summary>
            /// Index j holds the j-th compatibility flag in stream order, and profile_tier_level
            /// tests indices 1 to 7 to choose which fields follow.
            /// </summary>
            public Boolean[]
            general_profile_compatibility_flag = new Boolean[32]{false, false, false, false,
            false, false, false, false,
            false, false, false, false,
            false, false, false, false,
            false, false, false, false,
            false, false, false, false,
            false, false, false, false,
            false, false, false, false};
            public byte[]
            general_constraint_indicator_flags = new byte[6] { 0, 0, 0, 0, 0, 0 };
            public byte
            general_level_idc;
            /// <summary>
            /// Stays 0 unless the VUI is present with bitstream_restriction_flag set.
            /// </summary>
            public UInt64
            min_spatial_segmentation_idc;
            /// <summary>
            /// Set by hrd_parameters before its per-sub-layer loop, where each true flag adds one
            /// sub_layer_hrd_parameters block per sub-layer, giving zero, one or two.
            /// </summary>
            private bool nal_hrd_parameters_present_flag;
            private bool vcl_hrd_parameters_present_flag;
            // DeltaPocS0 then DeltaPocS1 of each short-term set read so far; inter-RPS sets are
            // predicted from them.
            private List<Int64[]> listDeltaPocs = new List<Int64[]>();
            #endregion

            #region Public Member Variables
            /// <summary>
            /// Filled by nal_unit_header; the constructor throws on anything but 33, so a
            /// constructed SPS holds 33 unless set later through the public setter.
            /// </summary>
            public byte nal_unit_type { get; set; }
            /// <summary>
            /// Returns general_profile_idc as read by profile_tier_level.
            /// </summary>
            public byte ProfileID
            {
                get
                {
                    return general_profile_idc;
                }
            }
            /// <summary>
            /// Full decoded luma width; the conformance window offsets are skipped during parsing
            /// and never subtracted.
            /// </summary>
            public UInt32 uiImageWidth
            {
                get
                {
                    return (UInt32)pic_width_in_luma_samples;
                }
            }
            /// <summary>
            /// Full decoded luma height, uncropped, for the same reason as uiImageWidth.
            /// </summary>
            public UInt32 uiImageHeight
            {
                get
                {
                    return (UInt32)pic_height_in_luma_samples;
                }
            }
            #endregion

            static SPS()
            {
                List<byte> il = new List<byte>();
                il.Add((byte)0x64);
                il.Add((byte)0x6E);
                il.Add((byte)0x7A);
                il.Add((byte)0xF4);
                il.Add((byte)0x2C);
                il.Add((byte)0x53);
                il.Add((byte)0x56);
                il.Add((byte)0x76);
                il.Add((byte)0x80);
                listSpecialGoud = il;
            }

            #region Constructor
            /// <summary>
            /// Parses at once, so the argument is consumed during construction and any failure
            /// surfaces as an exception from new SPS(...).
            /// </summary>
            public SPS(List<byte> listNALData)
            {
                // Removes a leading 00 00 00 01 from the caller's own list in place, so the caller
                // sees it shortened; a three-byte prefix, or a list of exactly four bytes, is left
                // as is.
                if (listNALData.Count > 4 && listNALData[0] == 0 && listNALData[1] == 0 && listNALData[2] == 0 && listNALData[3] == 1)
                {
                    listNALData.RemoveRange(0, 4);
                }

                // The header is read first because the type check below depends on nal_unit_type.
                _bs = ClassLibraryAllPlatforms.NVT.H265Utility.createBitStream(listNALData);

                nal_unit_header();

                // Other NAL types throw before any payload field is touched.
                if (nal_unit_type == 33) //SPS_NUT
                {
                    seq_parameter_set_rbsp();
                }
                else
                {
                    throw new Exception("Non SPS NAL for SPS processing");
                }
            }
            #endregion

            #region Private Methods
            /// <summary>
            /// Reads the four header fields in order and throws if forbidden_zero_bit is set; it
            /// must run before seq_parameter_set_rbsp, because the payload begins right after
            /// nuh_temporal_id_plus1. Only nal_unit_type and nuh_temporal_id_plus1 are kept.
            /// </summary>
            public void nal_unit_header()
            {
                byte forbidden_zero_bit, nuh_layer_id;

                forbidden_zero_bit = (byte)_bs.u(1);
                if (forbidden_zero_bit > 0)
                {
                    throw new Exception("forbidden_zero_bit is not set to zero");
                }

                nal_unit_type = (byte)_bs.u(6);
                nuh_layer_id = (byte)_bs.u(6);
                nuh_temporal_id_plus1 = (byte)_bs.u(3);
            }

            /// <summary>
            /// Walks the SPS payload field by field, keeping picture size, chroma format, bit
            /// depths and the sub-layer count, and hands nested structures to the helper methods at
            /// their place in the syntax. Parsing stops after the VUI.
            /// </summary>
            private void seq_parameter_set_rbsp()
            {
                UInt64 sps_video_parameter_set_id, sps_seq_parameter_set_id,
                num_long_term_ref_pics_sps;
                UInt32 strp_idx, j;
                byte sub_layer_ordering_info_present_flag;

                sps_video_parameter_set_id = _bs.u(4);
                sps_max_sub_layers_minus1 = (byte)_bs.u(3);
                // sps_temporal_id_nesting_flag, read and not kept.
                _bs.u(1);
                // Always called with profilePresentFlag true, so the general profile fields are
                // filled here.
                profile_tier_level(true, sps_max_sub_layers_minus1);
                sps_seq_parameter_set_id = _bs.ue();
                chroma_format_idc = _bs.ue();

                if (chroma_format_idc == 3)
                {
                    _bs.u(1); //separate_colour_plane_flag
                }
                pic_width_in_luma_samples = _bs.ue();
                pic_height_in_luma_samples = _bs.ue();

                // conformance_window_flag; when set, the four window offsets follow and are
                // skipped, so the stored width and height stay the full decoded size.
                if (_bs.u(1) != 0)
                {
                    _bs.ue();
                    _bs.ue();
                    _bs.ue();
                    _bs.ue();
                }

                bit_depth_luma_minus8 = _bs.ue();
                bit_depth_chroma_minus8 = _bs.ue();
                // Kept locally because the long-term POC LSB fields below take their width from it
                // plus 4; for example, a value of 4 gives 8-wide fields.
                var log2_max_pic_order_cnt_lsb_minus4 = _bs.ue();

                sub_layer_ordering_info_present_flag = (byte)_bs.u(1);

                // Sized sps_max_sub_layers_minus1 + 1, one slot per sub-layer including the
                // highest.
                UInt64[] sps_max_dec_pic_buffering_minus1 = new UInt64[sps_max_sub_layers_minus1 + 1];
                UInt64[] sps_max_latency_increase_plus1 = new UInt64[sps_max_sub_layers_minus1 + 1];
                UInt64[] sps_max_num_reorder_pics = new UInt64[sps_max_sub_layers_minus1 + 1];

                // With sub_layer_ordering_info_present_flag 0, only the entry for the highest
                // sub-layer is coded, so the loop starts there; for example, with
                // sps_max_sub_layers_minus1 2 and flag 0, only index 2 is read.
                int i = sub_layer_ordering_info_present_flag > 0 ? 0 : sps_max_sub_layers_minus1;
                for (; i <= sps_max_sub_layers_minus1; i++)
                {
                    sps_max_dec_pic_buffering_minus1[i] = _bs.ue();
                    sps_max_num_reorder_pics[i] = _bs.ue();
                    sps_max_latency_increase_plus1[i] = _bs.ue();
                }

                _bs.ue(); //log2_min_luma_coding_block_size_minus3
                _bs.ue(); //log2_diff_max_min_luma_coding_block_size
                _bs.ue(); //log2_min_luma_transform_block_size_minus2
                _bs.ue(); //log2_diff_max_min_luma_transform_block_size
                _bs.ue(); //max_transform_hierarchy_depth_inter
                _bs.ue(); //max_transform_hierarchy_depth_intra

                // scaling_list_enabled_flag, then sps_scaling_list_data_present_flag; explicit
                // lists are read only when both are set.
                if (_bs.u(1) != 0)
                {
                    if (_bs.u(1) != 0)
                    {
                        scaling_list_data();
                    }
                }

                _bs.u(1); //amp_enabled_flag
                _bs.u(1); //sample_adaptive_offset_enabled_flag

                // pcm_enabled_flag; the five PCM fields exist only when it is set.
                if (_bs.u(1) != 0)
                {
                    _bs.u(4); //pcm_sample_bit_depth_luma_minus1
                    _bs.u(4); //pcm_sample_bit_depth_chroma_minus1
                    _bs.ue(); //log2_min_pcm_luma_coding_block_size_minus3
                    _bs.ue(); //log2_diff_max_min_pcm_luma_coding_block_size
                    _bs.u(1); //pcm_loop_filter_disabled_flag
                }

                UInt64 num_short_term_ref_pic_sets = _bs.ue();
                // Capped at 64 before the loop; each st_ref_pic_set call appends exactly one array
                // to listDeltaPocs, so the list index of a set equals its strp_idx.
                if (num_short_term_ref_pic_sets > 64)
                {
                    throw new Exception("num_short_term_ref_pic_sets is out of range");
                }
                for (strp_idx = 0; strp_idx < num_short_term_ref_pic_sets; strp_idx++)
                {
                    // Sets must be parsed in index order, because a predicted set reads an earlier
                    // entry of listDeltaPocs.
                    st_ref_pic_set(strp_idx, (int)num_short_term_ref_pic_sets);
                }

                // long_term_ref_pics_present_flag; counts above 32 throw before the arrays are
                // sized.
                if (_bs.u(1) != 0)
                {
                    num_long_term_ref_pics_sps = _bs.ue();
                    if (num_long_term_ref_pics_sps > 32)
                    {
                        throw new Exception("num_long_term_ref_pics_sps is out of range");
                    }
                    UInt64[] lt_ref_pic_poc_lsb_sps = new UInt64[num_long_term_ref_pics_sps];
                    Boolean[] used_by_curr_pic_lt_sps = new Boolean[num_long_term_ref_pics_sps];
                    for (j = 0; j < num_long_term_ref_pics_sps; j++)
                    {
                        // Each field is log2_max_pic_order_cnt_lsb_minus4 + 4 wide, and the values
                        // are held only in local arrays.
                        lt_ref_pic_poc_lsb_sps[j] = _bs.u((int)log2_max_pic_order_cnt_lsb_minus4 + 4);
                        used_by_curr_pic_lt_sps[j] = _bs.u(1) != 0;
                    }
                }

                _bs.u(1); //sps_temporal_mvp_enabled_flag
                _bs.u(1); //strong_intra_smoothing_enabled_flag
                // vui_parameters_present_flag; without it, min_spatial_segmentation_idc stays 0.
                if (_bs.u(1) != 0)
                {
                    vui_parameters();
                }
            }

            /// <summary>
            /// Reads the general profile block when profilePresentFlag is true, then
            /// general_level_idc, the per-sub-layer presence flags, alignment padding and each
            /// present sub-layer block. Only general fields are stored on the object, and sub-layer
            /// values live in local arrays sized by maxNumSubLayersMinus1. A single-layer stream
            /// passes 0, which skips every sub-layer loop.
            /// </summary>
            private void profile_tier_level(Boolean profilePresentFlag, byte maxNumSubLayersMinus1)
            {

                if (profilePresentFlag)
                {
                    general_profile_space = (byte)_bs.u(2);
                    general_tier_flag = _bs.u(1) != 0;
                    general_profile_idc = (byte)_bs.u(5);

                    // Flag j lands at index j, which the profile checks below rely on.
                    for (int j = 0; j < 32; j++)
                    {
                        general_profile_compatibility_flag[j] = _bs.u(1) != 0;
                    }
                    _bs.u(1); //general_progressive_source_flag
                    _bs.u(1); //general_interlaced_source_flag
                    _bs.u(1); //general_non_packed_constraint_flag
                    _bs.u(1); //general_frame_only_constraint_flag

                    // The argument widths in both branches total 43 (nine single flags plus 34),
                    // so the reads that follow line up whichever branch runs.
                    if (general_profile_idc == 4 || general_profile_compatibility_flag[4] ||
                        general_profile_idc == 5 || general_profile_compatibility_flag[5] ||
                        general_profile_idc == 6 || general_profile_compatibility_flag[6] ||
                        general_profile_idc == 7 || general_profile_compatibility_flag[7])
                    {
                        _bs.u(1); //max_12bit_constraint_flag
                        _bs.u(1); //max_10bit_constraint_flag
                        _bs.u(1); //max_8bit_constraint_flag
                        _bs.u(1); //max_422chroma_constraint_flag
                        _bs.u(1); //max_420chroma_constraint_flag
                        _bs.u(1); //max_monochrome_constraint_flag
                        _bs.u(1); //intra_constraint_flag
                        _bs.u(1); //one_picture_only_constraint_flag
                        _bs.u(1); //lower_bit_rate_constraint_flag
                        _bs.u(34); //general reserved zero 34 bits 
                    }
                    else
                    {
                        _bs.u(43); //general reserved zero 43 bits
                    }

                    // Each branch takes one single-width read, and only the meaning of that bit
                    // differs.
                    if (
                        (general_profile_idc >= 1 && general_profile_idc <= 5) ||
                            general_profile_compatibility_flag[1] ||
                            general_profile_compatibility_flag[2] ||
                            general_profile_compatibility_flag[3] ||
                            general_profile_compatibility_flag[4] ||
                            general_profile_compatibility_flag[5]
                        )
                    {
                        _bs.u(1); //general_inbld_flag
                    }
                    else
                    {
                        _bs.u(1); //general_reserved_zero_bit
                    }
                }

                // Read whether or not profilePresentFlag is true.
                general_level_idc = (byte)_bs.u(8);

                // One entry per sub-layer below the highest, since the highest sub-layer uses the
                // general fields.
                Boolean[] sub_layer_profile_present_flag = new Boolean[maxNumSubLayersMinus1];
                Boolean[] sub_layer_level_present_flag = new Boolean[maxNumSubLayersMinus1];
                for (uint i = 0; i < maxNumSubLayersMinus1; i++)
                {
                    sub_layer_profile_present_flag[i] = _bs.u(1) != 0;
                    sub_layer_level_present_flag[i] = _bs.u(1) != 0;
                }

                // Padding runs from index maxNumSubLayersMinus1 to 7, so flag pairs and padding
                // together make eight 2-wide reads; for example, 3 gives three flag pairs plus
                // five padding entries. Nothing is read for 0.
                if (maxNumSubLayersMinus1 > 0)
                {
                    byte[] reserved_zero_2bits = new byte[8];
                    for (int i = maxNumSubLayersMinus1; i < 8; i++)
                    {
                        reserved_zero_2bits[i] = (byte)_bs.u(2);
                    }
                }

                // These locals hold sub-layer values only while this method runs.
                byte[] sb_layer_profile_space = new byte[maxNumSubLayersMinus1];
                Boolean[] sb_layer_tier_flag = new Boolean[maxNumSubLayersMinus1];
                byte[] sb_layer_profile_idc = new byte[maxNumSubLayersMinus1];
                Boolean[,] sb_layer_profile_compatibility_flag = new Boolean[maxNumSubLayersMinus1, 32];
                Boolean[] sb_layer_progressive_source_flag = new bool[maxNumSubLayersMinus1];
                bool[] sb_layer_interlaced_source_flag = new bool[maxNumSubLayersMinus1];
                bool[] sb_layer_non_packed_constraint_flag = new bool[maxNumSubLayersMinus1];
                bool[] sb_layer_frame_only_constraint_flag = new bool[maxNumSubLayersMinus1];
                bool[] sb_layer_max_12bit_constraint_flag = new bool[maxNumSubLayersMinus1];
                bool[] sb_layer_max_10bit_constraint_flag = new bool[maxNumSubLayersMinus1];
                bool[] sb_layer_max_8bit_constraint_flag = new bool[maxNumSubLayersMinus1];
                bool[] sb_layer_max_422chroma_constraint_flag = new bool[maxNumSubLayersMinus1];
                bool[] sb_layer_max_420chroma_constraint_flag = new bool[maxNumSubLayersMinus1];
                bool[] sb_layer_max_monochrome_constraint_flag = new bool[maxNumSubLayersMinus1];
                bool[] sb_layer_intra_constraint_flag = new bool[maxNumSubLayersMinus1];
                bool[] sb_layer_one_picture_only_constraint_flag = new bool[maxNumSubLayersMinus1];
                bool[] sb_layer_lower_bit_rate_constraint_flag = new bool[maxNumSubLayersMinus1];
                bool[] sb_layer_inbld_flag = new bool[maxNumSubLayersMinus1];
                bool[] sb_layer_reserved_zero_bit = new bool[maxNumSubLayersMinus1];

                byte[] sb_layer_level_idc = new byte[maxNumSubLayersMinus1];

                // A sub-layer profile block is read only if its presence flag was set above, and
                // its layout mirrors the general block.
                for (int i = 0; i < maxNumSubLayersMinus1; i++)
                {
                    if (sub_layer_profile_present_flag[i])
                    {
                        sb_layer_profile_space[i] = (byte)_bs.u(2);
                        sb_layer_tier_flag[i] = _bs.u(1) != 0;
                        sb_layer_profile_idc[i] = (byte)_bs.u(5);
                        for (UInt32 j = 0; j < 32; j++)
                        {
                            sb_layer_profile_compatibility_flag[i,j] = _bs.u(1) != 0;
                        }
                        sb_layer_progressive_source_flag[i] = _bs.u(1) != 0;
                        sb_layer_interlaced_source_flag[i] = _bs.u(1) != 0;
                        sb_layer_non_packed_constraint_flag[i] = _bs.u(1) != 0;
                        sb_layer_frame_only_constraint_flag[i] = _bs.u(1) != 0;
                        // Same 43-wide total in either branch as in the general block.
                        if (sb_layer_profile_idc[i] == 4 || sb_layer_profile_compatibility_flag[i,4] ||
                            sb_layer_profile_idc[i] == 5 || sb_layer_profile_compatibility_flag[i,5] ||
                            sb_layer_profile_idc[i] == 6 || sb_layer_profile_compatibility_flag[i,6] ||
                            sb_layer_profile_idc[i] == 7 || sb_layer_profile_compatibility_flag[i,7])
                        {
                            sb_layer_max_12bit_constraint_flag[i] = _bs.u(1) != 0;
                            sb_layer_max_10bit_constraint_flag[i] = _bs.u(1) != 0;
                            sb_layer_max_8bit_constraint_flag[i] = _bs.u(1) != 0;
                            sb_layer_max_422chroma_constraint_flag[i] = _bs.u(1) != 0;
                            sb_layer_max_420chroma_constraint_flag[i] = _bs.u(1) != 0;
                            sb_layer_max_monochrome_constraint_flag[i] = _bs.u(1) != 0;
                            sb_layer_intra_constraint_flag[i] = _bs.u(1) != 0;
                            sb_layer_one_picture_only_constraint_flag[i] = _bs.u(1) != 0;
                            sb_layer_lower_bit_rate_constraint_flag[i] = _bs.u(1) != 0;
                            _bs.u(34); //sub layer reserved zero 34 bits
                        }
                        else
                        {
                            _bs.u(43); //sub layer reserved zero 43 bits
                        }

                        if ((sb_layer_profile_idc[i] >= 1 && sb_layer_profile_idc[i] <= 5) ||
                            sb_layer_profile_compatibility_flag[i,1] ||
                            sb_layer_profile_compatibility_flag[i,2] ||
                            sb_layer_profile_compatibility_flag[i,3] ||
                            sb_layer_profile_compatibility_flag[i,4] ||
                            sb_layer_profile_compatibility_flag[i,5])
                        {
                            sb_layer_inbld_flag[i] = _bs.u(1) != 0;//sub_layer_inbld_flag()
                        }
                        else
                        {
                            sb_layer_reserved_zero_bit[i] = _bs.u(1) != 0;//sub_layer_reserved_zero_bit()
                        }
                    }

                    // The level is read independently of the profile presence flag.
                    if (sub_layer_level_present_flag[i])
                    {
                        sb_layer_level_idc[i] = (byte)_bs.u(8);
                    }
                }
            }

            /// <summary>
            /// Reads explicit scaling lists for four size classes, where each matrix is either
            /// predicted from another through a delta index or coded as a run of signed deltas. All
            /// results stay in local arrays, so the call serves to reach the fields that follow.
            /// </summary>
            private void scaling_list_data()
            {
                Boolean[,] scaling_list_pred_mode_flag = new Boolean[4, 6];
                UInt64[,] scaling_list_pred_matrix_id_delta = new UInt64[4, 6];
                Int64[,] scaling_list_dc_coef_16_8 = new Int64[4, 6];
                Int64[,,] ScalingList = new Int64[4, 6, 64];

                for (int sizeId = 0; sizeId < 4; sizeId++)
                {
                    // For sizeId 3 the step is 3, so only matrixId 0 and 3 are visited; other
                    // sizes visit all six, for 6 + 6 + 6 + 2 = 20 matrices.
                    for (int matrixId = 0; matrixId < 6; matrixId += ((sizeId == 3) ? 3 : 1))
                    {
                        scaling_list_pred_mode_flag[sizeId, matrixId] = _bs.u(1) != 0;
                        if (!scaling_list_pred_mode_flag[sizeId, matrixId])
                        {
                            scaling_list_pred_matrix_id_delta[sizeId, matrixId] = _bs.ue();
                        }
                        else
                        {
                            Int64 nextCoef = 8;
                            // coefNum is 16 for sizeId 0 (1 << 4) and 64 otherwise; sizeId 2 would
                            // give 256 and is capped at 64.
                            int coefNum = Math.Min(64, (1 << (4 + (sizeId << 1))));
                            // Sizes 2 and 3 carry a DC value first, which seeds nextCoef as DC +
                            // 8; sizeId - 2 maps them to rows 0 and 1.
                            if (sizeId > 1)
                            {
                                scaling_list_dc_coef_16_8[sizeId - 2, matrixId] = _bs.se();
                                nextCoef = scaling_list_dc_coef_16_8[sizeId - 2, matrixId] + 8;
                            }
                            for (int i = 0; i < coefNum; i++)
                            {
                                Int64 scaling_list_delta_coef = _bs.se();
                                // Adding 256 before the modulo keeps the result in 0..255 for
                                // deltas of -256 or more, since C# % keeps the sign of the left
                                // operand; for example, nextCoef 8 with delta -10 gives (8 - 10 +
                                // 256) % 256 = 254.
                                nextCoef = (nextCoef + scaling_list_delta_coef + 256) % 256;
                                ScalingList[sizeId, matrixId, i] = nextCoef;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Parses short-term reference picture set stRpsIdx and appends its delta POCs,
            /// negatives first, to listDeltaPocs. Set 0 is always coded explicitly, while later
            /// sets may instead be predicted from an earlier set by shifting its deltas by
            /// deltaRps.
            /// </summary>
            private void st_ref_pic_set(UInt32 stRpsIdx, Int32 num_short_term_ref_pic_sets)
            {
                Boolean inter_ref_pic_set_prediction_flag = false;
                if (stRpsIdx != 0)
                {
                    inter_ref_pic_set_prediction_flag = _bs.u(1) != 0;
                }
                if (inter_ref_pic_set_prediction_flag)
                {
                    UInt64 delta_idx_minus1 = 0;
                    // Inside the SPS loop, stRpsIdx is always below the count, so delta_idx_minus1
                    // stays 0 and the reference is the set just before; for example, set 3
                    // predicts from set 2.
                    if (stRpsIdx == num_short_term_ref_pic_sets)
                    {
                        delta_idx_minus1 = _bs.ue();
                    }
                    // delta_rps_sign, then abs_delta_rps_minus1.
                    Int64 deltaRps = (1 - 2 * (Int64)_bs.u(1)) * ((Int64)_bs.ue() + 1);
                    // The reference entry exists because every earlier call appended one array.
                    // deltaRps, for example sign 1 with abs_delta_rps_minus1 0 giving (1 - 2) * (0
                    // + 1) = -1, is added to each of its deltas below.
                    Int64[] refDeltaPocs = listDeltaPocs[(int)(stRpsIdx - (delta_idx_minus1 + 1))];
                    List<Int64> listDPoc = new List<Int64>();
                    // One entry per picture of the reference set, and one for deltaRps itself.
                    for (int j = 0; j <= refDeltaPocs.Length; j++)
                    {
                        Boolean used_by_curr_pic_flag = _bs.u(1) != 0;
                        // use_delta_flag is sent only when used_by_curr_pic_flag is 0.
                        Boolean use_delta_flag = used_by_curr_pic_flag || _bs.u(1) != 0;
                        // The final pass, with j equal to the length, contributes deltaRps alone.
                        // For example, reference [-1, -3, 2] with deltaRps -1 gives candidates -2,
                        // -4, 1 and -1, which the sort below turns into [-1, -2, -4, 1].
                        Int64 dPoc = (j < refDeltaPocs.Length ? refDeltaPocs[j] : 0) + deltaRps;
                        // A zero delta would point at the current picture and is dropped, as is
                        // any entry whose use_delta_flag is 0.
                        if (use_delta_flag && dPoc != 0)
                        {
                            listDPoc.Add(dPoc);
                        }
                    }
                    // Negatives nearest first, then positives nearest first.
                    listDeltaPocs.Add(listDPoc.Where(d => d < 0).OrderByDescending(d => d).Concat(listDPoc.Where(d => d > 0).OrderBy(d => d)).ToArray());
                }
                else
                {
                    // Explicit set: both counts are capped at 16 before the arrays are sized.
                    UInt64 num_negative_pics = _bs.ue();
                    UInt64 num_positive_pics = _bs.ue();
                    if (num_negative_pics > 16 || num_positive_pics > 16)
                    {
                        throw new Exception("num_negative_pics or num_positive_pics is out of range");
                    }
                    Int64[] deltaPocs = new Int64[num_negative_pics + num_positive_pics];
                    UInt64[] delta_poc_s0_minus1 = new UInt64[num_negative_pics];
                    Boolean[] used_by_curr_pic_s0_flag = new Boolean[num_negative_pics];
                    for (UInt64 i = 0; i < num_negative_pics; i++)
                    {
                        delta_poc_s0_minus1[i] = _bs.ue();
                        // Negative deltas accumulate downward from 0; for example,
                        // delta_poc_s0_minus1 values 0 and 1 give -1, then -1 - 1 - 1 = -3.
                        deltaPocs[i] = (i == 0 ? 0 : deltaPocs[i - 1]) - (Int64)delta_poc_s0_minus1[i] - 1;
                        used_by_curr_pic_s0_flag[i] = _bs.u(1) != 0;
                    }
                    UInt64[] delta_poc_s1_minus1 = new UInt64[num_positive_pics];
                    Boolean[] used_by_curr_pic_s1_flag = new Boolean[num_positive_pics];
                    for (UInt64 i = 0; i < num_positive_pics; i++)
                    {
                        delta_poc_s1_minus1[i] = _bs.ue();
                        // Positive deltas accumulate upward after the negatives in the same array;
                        // a first delta_poc_s1_minus1 of 1 gives +2, so the example set is stored
                        // as [-1, -3, 2].
                        deltaPocs[num_negative_pics + i] = (i == 0 ? 0 : deltaPocs[num_negative_pics + i - 1]) + (Int64)delta_poc_s1_minus1[i] + 1;
                        used_by_curr_pic_s1_flag[i] = _bs.u(1) != 0;
                    }
                    // Appended so that its index in listDeltaPocs equals stRpsIdx.
                    listDeltaPocs.Add(deltaPocs);
                }
            }

            /// <summary>
            /// Reads the VUI fields in syntax order and keeps only min_spatial_segmentation_idc;
            /// the timing block may call hrd_parameters, which updates the two HRD presence fields
            /// on the object.
            /// </summary>
            private void vui_parameters()
            {
                // aspect_ratio_info_present_flag; when set, an aspect_ratio_idc follows, and only
                // the value 255 adds two 16-wide fields.
                if (_bs.u(1) != 0)
                {
                    if (_bs.u(8) == 255)
                    {
                        _bs.u(16);
                        _bs.u(16);
                    }
                }

                // overscan_info_present_flag, followed when set by overscan_appropriate_flag.
                if (_bs.u(1) != 0)
                {
                    _bs.u(1);
                }

                // video_signal_type_present_flag; the colour description triple inside has its own
                // presence flag.
                if (_bs.u(1) != 0)
                {
                    _bs.u(3); //video_format
                    _bs.u(1); //video_full_range_flag

                    if (_bs.u(1) != 0)
                    {
                        _bs.u(8); //colour_primaries 
                        _bs.u(8); //transfer_characteristics 
                        _bs.u(8); //matrix_coeffs
                    }
                }

                if (_bs.u(1) != 0)
                {
                    _bs.ue(); //chroma_sample_loc_type_top_field
                    _bs.ue(); //chroma_sample_loc_type_bottom_field
                }

                _bs.u(1); //neutral_chroma_indication_flag
                _bs.u(1); //field_seq_flag
                _bs.u(1); //frame_field_info_present_flag

                // default_display_window_flag; the four offsets are skipped and do not change
                // uiImageWidth or uiImageHeight.
                if (_bs.u(1) != 0)
                {
                    _bs.ue(); //def_disp_win_left_offset
                    _bs.ue(); //def_disp_win_right_offset
                    _bs.ue(); //def_disp_win_top_offset
                    _bs.ue(); //def_disp_win_bottom_offset
                }

                // vui_timing_info_present_flag; inside it, one flag guards the tick count and the
                // next guards the HRD block, which gets commonInfPresentFlag true and the SPS
                // sub-layer count.
                if (_bs.u(1) != 0)
                {
                    _bs.u(32); //vui_num_units_in_tick
                    _bs.u(32); //vui_time_scale
                    if (_bs.u(1) != 0)
                    {
                        _bs.ue(); //vui_num_ticks_poc_diff_one_minus1
                    }
                    if (_bs.u(1) != 0)
                    {
                        hrd_parameters(true, sps_max_sub_layers_minus1);
                    }
                }

                if (_bs.u(1) != 0)//bitstream_restriction_flag
                {
                    _bs.u(1); //tiles_fixed_structure_flag 
                    _bs.u(1); //motion_vectors_over_pic_boundaries_flag 
                    _bs.u(1); //restricted_ref_pic_lists_flag 
                    min_spatial_segmentation_idc = _bs.ue(); //min_spatial_segmentation_idc 
                    _bs.ue(); //max_bytes_per_pic_denom 
                    _bs.ue(); //max_bits_per_min_cu_denom 
                    _bs.ue(); //log2_max_mv_length_horizontal 
                    _bs.ue(); //log2_max_mv_length_vertical 
                }
            }

            /// <summary>
            /// Reads HRD parameters. With commonInfPresentFlag it first reads the NAL and VCL
            /// presence flags and the shared sizes, then one block per sub-layer with picture-rate
            /// flags, a CPB count and up to two sub_layer_hrd_parameters calls. The presence flags
            /// are stored on the object before the loop reads them; when commonInfPresentFlag is
            /// false, the loop uses whatever those fields already hold.
            /// </summary>
            private void hrd_parameters(Boolean commonInfPresentFlag, UInt32 maxNumSubLayersMinus1)
            {
                Boolean sub_pic_hrd_params_present_flag = false;
                if (commonInfPresentFlag)
                {
                    nal_hrd_parameters_present_flag = _bs.u(1) != 0; //nal_hrd_parameters_present_flag 
                    vcl_hrd_parameters_present_flag = _bs.u(1) != 0; //vcl_hrd_parameters_present_flag 
                    // The common block exists only if at least one HRD type is present; otherwise
                    // neither sub_layer_hrd_parameters call runs in the loop.
                    if (nal_hrd_parameters_present_flag || vcl_hrd_parameters_present_flag)
                    {
                       // sub_pic_hrd_params_present_flag adds fields here and in each sub-layer
                       // block.
                       sub_pic_hrd_params_present_flag = _bs.u(1) != 0;

                        if (sub_pic_hrd_params_present_flag)
                        {
                            _bs.u(8);//tick_divisor_minus2 
                            _bs.u(5);//du_cpb_removal_delay_increment_length_minus1 
                            _bs.u(1);//sub_pic_cpb_params_in_pic_timing_sei_flag 
                            _bs.u(5);//dpb_output_delay_du_length_minus1 
                        }

                        _bs.u(4);//bit_rate_scale 
                        _bs.u(4);//cpb_size_scale 
                        if (sub_pic_hrd_params_present_flag)
                        {
                            _bs.u(4);//cpb_size_du_scale 
                        }
                        _bs.u(5);//initial_cpb_removal_delay_length_minus1 
                        _bs.u(5);//au_cpb_removal_delay_length_minus1 
                        _bs.u(5);//dpb_output_delay_length_minus1 
                    }
                }

                // Per-sub-layer arrays hold maxNumSubLayersMinus1 + 1 entries, so a value of 0
                // gives one pass.
                Boolean[] fixed_pic_rate_general_flag = new Boolean[maxNumSubLayersMinus1 + 1];
                Boolean[] fixed_pic_rate_within_cvs_flag = new Boolean[maxNumSubLayersMinus1 + 1];
                UInt64[] elemental_duration_in_tc_minus1 = new UInt64[maxNumSubLayersMinus1 + 1];
                Boolean[] low_delay_hrd_flag = new Boolean[maxNumSubLayersMinus1 + 1];
                UInt64[] cpb_cnt_minus1 = new UInt64[maxNumSubLayersMinus1 + 1];

                for (int i = 0; i <= maxNumSubLayersMinus1; i++)
                {
                    fixed_pic_rate_general_flag[i] = _bs.u(1) != 0;

                    if (!fixed_pic_rate_general_flag[i])
                    {
                        fixed_pic_rate_within_cvs_flag[i] = _bs.u(1) != 0;
                    }
                    else
                    {
                        fixed_pic_rate_within_cvs_flag[i] = true; // inferred when the general flag is set
                    }
                    // With a fixed rate, the elemental duration is read and low_delay_hrd_flag is
                    // not, so it stays false.
                    if (fixed_pic_rate_within_cvs_flag[i])
                    {
                        elemental_duration_in_tc_minus1[i] = _bs.ue();
                    }
                    else
                    {
                        low_delay_hrd_flag[i] = _bs.u(1) != 0;
                    }

                    // cpb_cnt_minus1 is read whenever low_delay_hrd_flag is false, and values
                    // above 31 throw; when it is skipped it stays 0, giving one CPB entry per call
                    // below.
                    if (!low_delay_hrd_flag[i])
                    {
                        cpb_cnt_minus1[i] = _bs.ue();
                        if (cpb_cnt_minus1[i] > 31)
                        {
                            throw new Exception("cpb_cnt_minus1 is out of range");
                        }
                    }

                    // NAL and VCL blocks share one layout and are read back to back, NAL first.
                    if (nal_hrd_parameters_present_flag)
                    {
                        sub_layer_hrd_parameters(i, (int)cpb_cnt_minus1[i], sub_pic_hrd_params_present_flag);
                    }

                    if (vcl_hrd_parameters_present_flag)
                    {
                        sub_layer_hrd_parameters(i, (int)cpb_cnt_minus1[i], sub_pic_hrd_params_present_flag);
                    }
                }
            }

            /// <summary>
            /// Reads CpbCnt + 1 CPB entries for one sub-layer, each a bit rate and a CPB size, two
            /// more values when sub-picture HRD parameters are present, and cbr_flag; for example,
            /// CpbCnt 1 reads two entries.
            /// </summary>
            private void sub_layer_hrd_parameters(Int32 subLayerId, Int32 CpbCnt, Boolean sub_pic_hrd_params_present_flag)
            {
                UInt64[] bit_rate_value_minus1 = new UInt64[CpbCnt + 1]; 
                UInt64[] cpb_size_value_minus1 = new UInt64[CpbCnt + 1]; 
                UInt64[] cpb_size_du_value_minus1 = new UInt64[CpbCnt + 1]; 
                UInt64[] bit_rate_du_value_minus1 = new UInt64[CpbCnt + 1]; 
                Boolean[] cbr_flag = new Boolean[CpbCnt + 1];

                for (int i = 0; i <= CpbCnt; i++)
                {
                    bit_rate_value_minus1[i] = _bs.ue();
                    cpb_size_value_minus1[i] = _bs.ue();
                    if (sub_pic_hrd_params_present_flag)
                    {
                        cpb_size_du_value_minus1[i] = _bs.ue();
                        bit_rate_du_value_minus1[i] = _bs.ue();
                    }
                    cbr_flag[i] = _bs.u(1) != 0;
                }
            }
            #endregion
        }

        public sealed class PPS
        {
            #region Public Member Variables
            public UInt64 pic_parameter_set_id { get; set; }
            public UInt64 seq_parameter_set_id { get; set; }
            public Boolean entropy_coding_mode_flag { get; set; }
            public Boolean pic_order_present_flag { get; set; }
            public UInt64 num_slice_groups_minus1 { get; set; }
            #endregion

            #region Constructor
            public PPS(List<byte> listData)
            {
                ClassLibraryAllPlatforms.NVT.H265Utility.createBitStream(listData);
                throw new NotImplementedException("Picture Parameter Set class has not been implemented");
            }
            #endregion
        }
        #endregion
    }
}
