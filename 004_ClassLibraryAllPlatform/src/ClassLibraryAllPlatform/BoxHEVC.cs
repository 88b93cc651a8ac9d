/*
 * Builds the byte payloads of ISO base media (MP4) boxes for fragmented AVC and HEVC output:
 * fragment and track headers, track extends and track runs, codec configuration records, bitrate
 * boxes and sample entries. Each box class overrides PopulateData, calls the base version first,
 * then appends its own fields to listData. Multi-byte integers come from BitConverter bytes
 * reversed, which on a little-endian host gives big-endian order. Sample entries instead rebuild
 * listChildren from their config, bitrate, descriptor and extra boxes. Optional tfhd and trun
 * fields are written only when matching flags bits are set, so flags must be set before
 * PopulateData runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ClassLibraryAllPlatform
{
    /// <summary>
    /// The payload after the base header is only the 32-bit sequence number; for 5 the bytes are 00
    /// 00 00 05.
    /// </summary>
    public sealed class MP4BOX_MovieFragmentHeaderBox: MP4BoxFull
    {
        public MP4BOX_MovieFragmentHeaderBox() : base("mfhd")
        {
            version = 0;
        }

        public sealed override void PopulateData()
        {
            base.PopulateData();

            listData.AddRange(BitConverter.GetBytes(this.sequence_number).Reverse());
        }

        public uint sequence_number {get;set;}
    };

    /// <summary>
    /// Writes track_ID, default description index, duration and size as 32-bit values, then a
    /// 32-bit default sample flags word built from two packed bytes and the 16-bit priority.
    /// </summary>
    public sealed class MP4BOX_TrackExtendsBox: MP4BoxFull
    {
        public MP4BOX_TrackExtendsBox() : base("trex")
        {
            version = 0;
        }

        public sealed override void PopulateData()
        {
            base.PopulateData();

            listData.AddRange(BitConverter.GetBytes(this.track_ID).Reverse());
            listData.AddRange(BitConverter.GetBytes(this.default_sample_description_index).Reverse());
            listData.AddRange(BitConverter.GetBytes(this.default_sample_duration).Reverse());
            listData.AddRange(BitConverter.GetBytes(this.default_sample_size).Reverse());
            // The first flags byte keeps only the low two bits of sample_depends_on; its six
            // higher bits are written as zero.
            byte val = (byte)(0x03 & this.sample_depends_on);
            listData.Add(val);
            // Packs is_depended_on (2 bits), has_redundancy (2), padding (3) and the difference
            // bit (1); for 1, 0, 0 and true this gives 0x40 | 0x01 = 0x41. Out-of-range values are
            // masked, not rejected.
            val = (byte)(((this.sample_is_depended_on & 0x03) << 6) | ((this.sample_has_redundancy & 0x03) << 4) | ((this.sample_padding_value & 0x07) << 1) | (this.sample_is_difference_sample ? 0x01 : 0x00));
            listData.Add(val);
            // The 16-bit priority fills the last two bytes of the flags word, big-endian.
            listData.AddRange(BitConverter.GetBytes(this.sample_degradation_priority).Reverse());
        }

        public UInt32 track_ID { get; set; }

        public UInt32 default_sample_description_index { get; set; }

        public UInt32 default_sample_duration
        {
            get;
            set;
        }

        public UInt32 default_sample_size
        {
            get;
            set;
        }

        public byte sample_depends_on
        {
            get;
            set;
        }

        public byte sample_is_depended_on
        {
            get;
            set;
        }

        public byte sample_has_redundancy
        {
            get;
            set;
        }

        public byte sample_padding_value
        {
            get;
            set;
        }

        public bool sample_is_difference_sample
        {
            get;
            set;
        }

        public UInt16 sample_degradation_priority
        {
            get;
            set;
        }
    };

    /// <summary>
    /// Plain holder for avcC fields; each inner list of listSPS and listPPS is one parameter set's
    /// raw bytes, serialized by MP4BOX_AVCConfigurationBox.
    /// </summary>
    public sealed class AVCDecoderConfigurationRecord
    {
        public AVCDecoderConfigurationRecord()
        {
        }

        public byte configurationVersion = 1;

        public byte AVCProfileIndication;
        public byte profile_compatibility;
        public byte AVCLevelIndication;
        public byte lengthSizeMinusOne;

        public List<List<byte>> listSPS = new List<List<byte>>();
        public List<List<byte>> listPPS = new List<List<byte>>();
    };

    public sealed class MP4BOX_AVCConfigurationBox: MP4Box
    {
        public MP4BOX_AVCConfigurationBox() : base("avcC")
        {
        }

        public sealed override void PopulateData()
        {
            base.PopulateData();

            listData.Add(AVCConfig.configurationVersion);
            listData.Add(AVCConfig.AVCProfileIndication);
            listData.Add(AVCConfig.profile_compatibility);
            listData.Add(AVCConfig.AVCLevelIndication);
            // Only two bits are kept, under six reserved one bits, and 3 means NAL units carry
            // 4-byte length prefixes.
            listData.Add((byte)(0xFC | (AVCConfig.lengthSizeMinusOne & 0x03)));
            // The SPS count shares a byte with three reserved one bits, so only 31 fit; more
            // throws, after the first five bytes are already in listData.
            if (AVCConfig.listSPS.Count > 0x1F)
            {
                throw new Exception("numOfSequenceParameterSets in AVCDecoderConfigurationRecord cannot be greater than 0x1F (i.e. 31)");
            }
            // With two SPS entries this byte is 0xE0 | 0x02 = 0xE2.
            listData.Add((byte)(0xE0 | (AVCConfig.listSPS.Count & 0x1F)));
            foreach (List<byte> listTemp in AVCConfig.listSPS)
            {
                // Each parameter set is preceded by its length as a big-endian 16-bit value.
                listData.AddRange(BitConverter.GetBytes((UInt16)listTemp.Count).Reverse());
                foreach (byte val in listTemp)
                {
                    listData.Add(val);
                }
            }

            // The PPS count takes a whole byte, so up to 255 are allowed.
            if (AVCConfig.listPPS.Count > 0xFF)
            {
                throw new Exception("numOfPictureParameterSets in AVCDecoderConfigurationRecord cannot be greater than 0xFF (i.e. 255)");
            }

            listData.Add((byte)AVCConfig.listPPS.Count);
            foreach (List<byte> listTemp in AVCConfig.listPPS)
            {
                listData.AddRange(BitConverter.GetBytes((UInt16)listTemp.Count).Reverse());
                foreach (byte val in listTemp)
                {
                    listData.Add(val);
                }
            }
        }

        /// <summary>
        /// Created with the box so callers fill its fields and lists in place before PopulateData.
        /// </summary>
        public AVCDecoderConfigurationRecord AVCConfig = new AVCDecoderConfigurationRecord();
    }

    public sealed class MP4BOX_MPEG4BitRateBox: MP4Box
    {
        public MP4BOX_MPEG4BitRateBox() : base("btrt")
        {
        }

        public UInt32 bufferSizeDB { get; set; }

        public UInt32 maxBitrate { get; set; }

        public UInt32 avgBitrate { get; set; }

        /// <summary>
        /// Writes bufferSizeDB, maxBitrate and avgBitrate in that order, 12 bytes in all.
        /// </summary>
        public sealed override void PopulateData()
        {
            base.PopulateData();

            listData.AddRange(BitConverter.GetBytes(this.bufferSizeDB).Reverse());
            listData.AddRange(BitConverter.GetBytes(this.maxBitrate).Reverse());
            listData.AddRange(BitConverter.GetBytes(this.avgBitrate).Reverse());
        }
    };

    public sealed class MP4BOX_MPEG4ExtensionDescriptorsBox: MP4Box
    {
        public MP4BOX_MPEG4ExtensionDescriptorsBox() : base("m4ds")
        {
        }

        /// <summary>
        /// Adds nothing beyond the base output, so this box carries no descriptors.
        /// </summary>
        public sealed override void PopulateData()
        {
            base.PopulateData();
        }
    };

    public sealed class AVCSampleEntry: MP4BOX_VisualSampleEntry
    {
        public AVCSampleEntry() : base("avc1")
        {
        }

        public sealed override void PopulateData()
        {
            base.PopulateData();

            // Clearing first lets PopulateData run more than once without adding the same children
            // twice; config always comes first, then m4ds and btrt only when set.
            listChildren.Clear();
            listChildren.Add(config);
            if (extDescriptor != null)
            {
                listChildren.Add(extDescriptor);
            }
            if (mp4Bitrate != null)
            {
                listChildren.Add(mp4Bitrate);
            }
        }

        public MP4BOX_MPEG4ExtensionDescriptorsBox extDescriptor;
        public MP4BOX_MPEG4BitRateBox mp4Bitrate;
        public MP4BOX_AVCConfigurationBox config = new MP4BOX_AVCConfigurationBox();
    };

    public sealed class MP4BOX_HEVCConfigurationBox: MP4Box
    {
        public MP4BOX_HEVCConfigurationBox(byte[] abVPS, byte[] abSPS, byte[] abPPS) : base("hvcC")
        {
            // The record is built once here from the three parameter-set arrays; PopulateData
            // appends its listData as it stands.
            HEVCConfig = new HEVCDecoderConfigurationRecord(abVPS, abSPS, abPPS);
        }

        public sealed override void PopulateData()
        {
            base.PopulateData();

            listData.AddRange(HEVCConfig.listData);
        }

        public HEVCDecoderConfigurationRecord HEVCConfig;
    };

    public sealed class HEVCSampleEntry: MP4BOX_VisualSampleEntry
    {
        public HEVCSampleEntry(byte[] abVPS, byte[] abSPS, byte[] abPPS) : base("hvc1")
        {
            config = new MP4BOX_HEVCConfigurationBox(abVPS, abSPS, abPPS);
        }

        public sealed override void PopulateData()
        {
            base.PopulateData();

            // Rebuilt each call in the order config, btrt, m4ds, then extra_boxes in array order;
            // btrt precedes m4ds here, the reverse of AVCSampleEntry.
            listChildren.Clear();
            listChildren.Add(config);
            if (mp4Bitrate != null)
            {
                listChildren.Add(mp4Bitrate);
            }
            if (extDescriptor != null)
            {
                listChildren.Add(extDescriptor);
            }
            if (extra_boxes != null)
            {
                foreach (MP4Box box in extra_boxes)
                {
                    listChildren.Add(box);
                }
            }
        }

        public MP4BOX_HEVCConfigurationBox config;
        public MP4BOX_MPEG4BitRateBox mp4Bitrate;
        public MP4BOX_MPEG4ExtensionDescriptorsBox extDescriptor;
        /// <summary>
        /// Null adds no extra children.
        /// </summary>
        public MP4Box[] extra_boxes;
    };

    // HEVC FMP4

    public sealed class MP4BOX_TrackFragmentHeaderBox: MP4BoxFull
    {
        public MP4BOX_TrackFragmentHeaderBox() : base("tfhd")
        {
            version = 0;
        }

        public sealed override void PopulateData()
        {
            base.PopulateData();

            listData.AddRange(BitConverter.GetBytes(this.track_ID).Reverse());
            // flags[2] is read as the low byte of the 24-bit flags: 0x01 adds the 8-byte
            // base_data_offset, 0x02 the description index, 0x08 duration, 0x10 size, 0x20 sample
            // flags. With flags[2] = 0x18 the payload is track_ID, duration and size, 12 bytes.
            if ((flags[2] & 0x01) > 0)
            {
                listData.AddRange(BitConverter.GetBytes(this.base_data_offset).Reverse());
            }
            if ((flags[2] & 0x02) > 0)
            {
                listData.AddRange(BitConverter.GetBytes(this.sample_description_index).Reverse());
            }
            if ((flags[2] & 0x08) > 0)
            {
                listData.AddRange(BitConverter.GetBytes(this.default_sample_duration).Reverse());
            }
            if ((flags[2] & 0x10) > 0)
            {
                listData.AddRange(BitConverter.GetBytes(this.default_sample_size).Reverse());
            }
            if ((flags[2] & 0x20) > 0)
            {
                listData.AddRange(BitConverter.GetBytes(this.default_sample_flags).Reverse());
            }
        }

        public UInt32 track_ID;
        public UInt64 base_data_offset
        {
            get;
            set;
        }

        public UInt32 sample_description_index
        {
            get;
            set;
        }

        public UInt32 default_sample_duration
        {
            get;
            set;
        }

        public UInt32 default_sample_size
        {
            get;
            set;
        }

        public UInt32 default_sample_flags
        {
            get;
            set;
        }
    };

    public sealed class MP4BOX_TrackRunBox: MP4BoxFull
    {
        public MP4BOX_TrackRunBox() : base("trun")
        {
            version = 0;
        }

        public sealed override void PopulateData()
        {
            base.PopulateData();

            // sample_count is written as stored and is not taken from listSampleRun.Count, so
            // callers keep the two in step.
            listData.AddRange(BitConverter.GetBytes(this.sample_count).Reverse());
            // In the low byte, 0x01 writes the signed 32-bit data_offset and 0x04 the first
            // sample's flags.
            if ((flags[2] & 0x01) > 0)
            {
                listData.AddRange(BitConverter.GetBytes(this.data_offset).Reverse());
            }
            if ((flags[2] & 0x04) > 0)
            {
                listData.AddRange(BitConverter.GetBytes(this.first_sample_flags).Reverse());
            }
            // Middle-byte bits choose the same fields for every run: 0x01 duration, 0x02 size,
            // 0x04 flags, 0x08 composition time offset.
            foreach (SampleRun run in listSampleRun)
            {
                if ((flags[1] & 0x01) > 0)
                {
                    listData.AddRange(BitConverter.GetBytes(run.sample_duration).Reverse());
                }
                if ((flags[1] & 0x02) > 0)
                {
                    listData.AddRange(BitConverter.GetBytes(run.sample_size).Reverse());
                }
                if ((flags[1] & 0x04) > 0)
                {
                    listData.AddRange(BitConverter.GetBytes(run.sample_flags).Reverse());
                }
                if ((flags[1] & 0x08) > 0)
                {
                    listData.AddRange(BitConverter.GetBytes(run.sample_composition_time_offset).Reverse());
                }
            }
        }

        public uint sample_count;

        /* Optional Fields Depending on Flags Above */
        public Int32 data_offset
        {
            get;
            set;
        }

        public UInt32 first_sample_flags
        {
            get;
            set;
        }

        public List<SampleRun> listSampleRun = new List<SampleRun>();
    };

    public sealed class SampleGroup
    {
        public SampleGroup()
        {
            // Stamped with local time when the group is created.
            dtTimeStamp = System.DateTime.Now;
            // iSampleGroupCount counts instances not yet finalized: raised atomically here and
            // lowered only in the finalizer, so it falls when the garbage collector finalizes a
            // group, not when the group stops being used.
            System.Threading.Interlocked.Increment(ref iSampleGroupCount);
        }

        ~SampleGroup()
        {
            System.Threading.Interlocked.Decrement(ref iSampleGroupCount);
        }

        public static int iSampleGroupCount = 0;

        public UInt32 uiDeltaTime { get; set; }

        public DateTime dtTimeStamp { get; set; }

        public List<SliceData> listSamples = new List<SliceData>();

        public List<int> listSampleSize = new List<int>();

        public List<int> listIDR = new List<int>();
    };
}
