/*
 * Builds the binary payloads of MP4 (ISO base media) boxes and the MPEG-4 elementary-stream
 * descriptors nested inside them. Each box class overrides PopulateData: it first calls the base
 * PopulateData and then appends its own fields, in spec order, to the inherited listData.
 * Multi-byte fields are written either as BitConverter bytes put through Reverse, which gives
 * big-endian order on little-endian hosts, or through the PCLUtility helpers. Descriptors are
 * serialized through BaseDescriptor.OutputData, which regenerates the payload and prefixes it with
 * a tag byte and a variable-length size. The esds box, carrying an ES descriptor tree, is attached
 * as a child of the mp4a and mp4v sample entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
namespace ClassLibraryAllPlatform
{
    /// <summary>
    /// ref: ISO_IEC_14496 - 1AddAmendment5PDAM5_Ammendment_.pdf
    /// ISO transport media: https://en.wikipedia.org/wiki/ISO_base_media_file_format
    /// 
    /// Atom Name in MP4: https://developer.apple.com/library/archive/documentation/QuickTime/QTFF/QTFFChap2/qtff2.html#//apple_ref/doc/uid/TP40000939-CH204-56313
    /// </summary>
    public sealed class MP4Box_TrackHeaderBox : MP4BoxFull
    {
        /// <summary>
        /// Written between track_ID and duration as four zero bytes. It is private, so callers
        /// cannot change it.
        /// </summary>
        uint reserved = 0;

        public uint creation_time { get; set; }
        public uint modification_time { get; set; }
        public uint track_ID { get; set; }
      
        public uint duration { get; set; }
        short layer = 0;
        short alternate_group = 0;
        /// <summary>
        /// Because it is written as a raw short, the default of 256 comes out as the two bytes 0x01
        /// 0x00.
        /// </summary>
        public short volume = 256; // fixed point 8.8, 256 == 1.0

        ushort reserved2=0;
      
        /// <summary>
        /// Two zero words, giving eight bytes that follow duration in the output.
        /// </summary>
        uint[] aui_reserved=new uint[2];
        /// <summary>
        /// These are the nine matrix entries in row order. 0x00010000 is 65536, which is 1.0 in
        /// 16.16, and 0x40000000 is 1.0 in the 2.30 format used for the last column, so the default
        /// is the identity transform.
        /// </summary>
        int[] matrix = new int[] { 0x00010000, 0, 0, 0, 0x00010000, 0, 0, 0, 0x40000000 };

        /// <summary>
        /// For example, a 640-pixel width is stored as 640 &lt;&lt; 16 = 0x02800000. The same shift
        /// applies to height.
        /// </summary>
        public uint width { get; set; } // fixed-point 16.16
        public uint height { get; set; } // fixed-point 16.16

        public MP4Box_TrackHeaderBox():base("tkhd")
        {
            version = 0;
            // The value 7 sets the three lowest flag bits. In the ISO format these mark the track
            // as enabled, used in the movie and used in the preview.
            flags = new byte[3] { 0, 0, 7 };


        }

        /// <summary>
        /// Appends 80 bytes after the base data: 5 words (20), 2 reserved words (8), 4 shorts (8),
        /// the 9 matrix words (36) and width and height (8). With version 0 every time and duration
        /// field is 32 bits wide, so values must fit in a uint.
        /// </summary>
        public sealed override  void PopulateData()
        {
            base.PopulateData();
            listData.AddRange(BitConverter.GetBytes (creation_time).Reverse());
            listData.AddRange(BitConverter.GetBytes (modification_time).Reverse());
            listData.AddRange(BitConverter.GetBytes (track_ID).Reverse());
            listData.AddRange(BitConverter.GetBytes(reserved).Reverse());
            listData.AddRange(BitConverter.GetBytes(duration).Reverse());

            foreach (uint ui in aui_reserved)
            {
                listData.AddRange(BitConverter.GetBytes(ui).Reverse());
            }

            listData.AddRange(BitConverter.GetBytes(layer).Reverse());
            listData.AddRange(BitConverter.GetBytes(alternate_group).Reverse());
            listData.AddRange(BitConverter.GetBytes(volume).Reverse());
            listData.AddRange(BitConverter.GetBytes(reserved2).Reverse());

            foreach (int i in matrix)
            {
                listData.AddRange(BitConverter.GetBytes(i).Reverse());
            }

            listData.AddRange(BitConverter.GetBytes(width).Reverse());
            listData.AddRange(BitConverter.GetBytes(height).Reverse());
        }

    }

    /// <summary>
    /// Media header (mdhd). The timescale sets the unit for duration. For example, timescale 90000
    /// with duration 900000 describes 10 seconds of media.
    /// </summary>
    public sealed class MP4Box_MediaHeaderBox : MP4BoxFull
    {
        ushort pre_defined = 0;
        ushort pad_language = 0x15C7; // und, undetermined
        public uint creation_time { get; set; }
        public uint modification_time { get; set; }
        public uint timescale { get; set; }
        public uint duration { get; set; }
      
        public MP4Box_MediaHeaderBox() : base("mdhd")
        {
            version = 0;
            flags = new byte[3];
        }
        /// <summary>
        /// Appends 20 bytes after the base data: four 32-bit words, then the 16-bit language field
        /// and the 16-bit pre_defined field, in that order.
        /// </summary>
        public sealed override void PopulateData()
        {
            base.PopulateData();
            listData.AddRange(BitConverter.GetBytes(creation_time).Reverse());
            listData.AddRange(BitConverter.GetBytes(modification_time).Reverse());
            listData.AddRange(BitConverter.GetBytes(timescale).Reverse());
            listData.AddRange(BitConverter.GetBytes(duration).Reverse());
            listData.AddRange(BitConverter.GetBytes(pad_language).Reverse());
            listData.AddRange(BitConverter.GetBytes(pre_defined).Reverse());
        }


    }

    public sealed class MP4Box_HandlerBox : MP4BoxFull
    {
        public uint pre_defined = 0;
        /// <summary>
        /// This field is private and is only set through sHandlerType. Until that setter runs, the
        /// value 0 is written.
        /// </summary>
        uint handler_type { get; set; }
       
        public string name { get; set; }
        uint[] reserved=new uint[] { 0, 0, 0 };

        public MP4Box_HandlerBox() : base("hdlr")
        {
            version = 0;
            flags = new byte[3] { 0, 0, 0 };
            name = "Mellavan Video Media Handler";
        }
        /// <summary>
        /// Exposes the 32-bit handler type as a four-character code, such as "vide" or "soun". The
        /// getter converts the stored value to bytes with the helper and decodes the first four as
        /// UTF-8. The setter does the reverse, starting at offset 0.
        /// </summary>
        public string sHandlerType
        {
            get
            {
                return Encoding.UTF8.GetString(PCLUtility.GetByteArrayBigEndian(handler_type), 0, 4);
            }
            set
            {
               
                // The check counts characters, not encoded bytes, and throws before handler_type
                // is changed.
                if (value.Length != 4)
                {
                    throw new Exception("The handler type must have exactly 4 character.  The current one is: " + value);
                }
                
                handler_type = PCLUtility.ToUIntBigEndian(Encoding.UTF8.GetBytes(value), 0);
            }
        }
        /// <summary>
        /// Payload layout after the base data: pre_defined (4 bytes), handler_type (4 bytes), three
        /// reserved words (12 bytes), then the name. For example, a 4-character name adds 5 bytes.
        /// </summary>
        public sealed override void PopulateData()
        {
            base.PopulateData();
            listData.AddRange(PCLUtility.GetByteArrayBigEndian(pre_defined));
            listData.AddRange(PCLUtility.GetByteArrayBigEndian(handler_type));
            foreach (uint u in reserved)
            {
                listData.AddRange(BitConverter.GetBytes(u).Reverse());
            }
            // The name is written as UTF-8 with one terminating zero byte appended, so its length
            // in the box is its byte count plus one.
            listData.AddRange(Encoding.UTF8.GetBytes(name + "\0"));
        }


    }

    /// <summary>
    /// Video media header (vmhd). Its payload after the base data is 8 bytes: graphicsmode followed
    /// by the three opcolor components, all zero.
    /// </summary>
    public sealed class MP4Box_VideoMediaHeaderBox : MP4BoxFull
    {
        ushort graphicsmode = 0;
        ushort[] opcolor = new ushort[3] { 0, 0, 0 };

        public MP4Box_VideoMediaHeaderBox() : base("vmhd")
        {
            version = 0;
            // This constructor indexes into flags instead of assigning a new array, so it needs
            // the array to exist once the base constructor has returned. Only the lowest flag byte
            // is set, to 1.
            flags[2] = 1;


        }
        public sealed override void PopulateData()
        {
            base.PopulateData();
            listData.AddRange(BitConverter.GetBytes(graphicsmode).Reverse());
            foreach (ushort u in opcolor)
            {
                listData.AddRange(BitConverter.GetBytes(u).Reverse());
            }

        }



    }
    public sealed class MP4Box_SoundMediaHeaderBox : MP4BoxFull
    {
        /// <summary>
        /// Balance is a signed value where 0 means centered. Together with the reserved short, the
        /// payload after the base data is 4 bytes.
        /// </summary>
        private short balance = 0;
        private ushort reserved = 0;
        public MP4Box_SoundMediaHeaderBox() : base("smhd")
        {
            version = 0;
            flags[2] = 0;


        }
        public sealed override void PopulateData()
        {
            base.PopulateData();
            listData.AddRange(BitConverter.GetBytes(balance).Reverse());
            listData.AddRange(BitConverter.GetBytes(reserved).Reverse());

        }


    }

    public sealed class MP4Box_DataReferenceBox : MP4BoxFull
    {
        /// <summary>
        /// The caller sets this count and it is written as given. Unlike the sample table boxes
        /// below, nothing here derives it from a list.
        /// </summary>
        public uint entry_count { get; set; }
        public MP4Box_DataReferenceBox() : base("dref")
        {
            version = 0;

        }
        public sealed override void PopulateData()
        {
            base.PopulateData();
            listData.AddRange(BitConverter.GetBytes(entry_count).Reverse());

        }



    }

    public sealed class MP4Box_SampleDescription : MP4BoxFull
    {
        /// <summary>
        /// Written as given, like the count in the data reference box. The sample entries it counts
        /// are built as separate boxes, such as the mp4a and mp4v entries below.
        /// </summary>
        public uint entry_count { get; set; }
        public MP4Box_SampleDescription() : base("stsd")
        {
            version = 0;

        }
        public sealed override void PopulateData()
        {
            base.PopulateData();
            listData.AddRange(BitConverter.GetBytes(entry_count).Reverse());

        }
    }

    /// <summary>
    /// Common prefix of every sample entry: six zero bytes, then data_reference_index, which
    /// selects an entry of the data reference box. Derived entries append their own fields after
    /// these 8 bytes.
    /// </summary>
    public class MP4BOX_SampleEntry : MP4Box
    {       
        byte[] reserved = new byte[6] { 0, 0, 0, 0, 0, 0 };
        public ushort data_reference_index { get; set; }
        public MP4BOX_SampleEntry(string sType) : base(sType)
        {


        }
        public override void PopulateData()
        {
            base.PopulateData();
            foreach (byte b in reserved)
            {
                listData.Add(b);
            }
            listData.AddRange(BitConverter.GetBytes(data_reference_index).Reverse());

        }



    }
    public class MP4BOX_AudioSampleEntry : MP4BOX_SampleEntry
    {
        int[] areserved = new int[2] { 0, 0 };
        ushort channelcount = 2;
        ushort samplesize = 0;
        ushort pre_defined = 0;
        /// <summary>
        /// The sample rate is stored as 16.16 fixed point. The upper half, 0x1F40, is 8000, and the
        /// fraction is zero.
        /// </summary>
        uint samplerate = 0x1F400000;
        public MP4BOX_AudioSampleEntry(string sType) : base(sType)
        {
        }

        /// <summary>
        /// Layout after the 8-byte sample entry prefix: two reserved words (8 bytes), channelcount,
        /// samplesize, pre_defined, one reserved zero short, then the 32-bit samplerate. That is 20
        /// bytes in all.
        /// </summary>
        public sealed override void PopulateData()
        {
            base.PopulateData();
            foreach (int i in areserved)
            {
                listData.AddRange(BitConverter.GetBytes(i).Reverse());

            }
            listData.AddRange(BitConverter.GetBytes(channelcount).Reverse());
            listData.AddRange(BitConverter.GetBytes(samplesize).Reverse());
            listData.AddRange(BitConverter.GetBytes(pre_defined).Reverse());
            listData.AddRange(BitConverter.GetBytes((ushort)0).Reverse());
            listData.AddRange(BitConverter.GetBytes(samplerate).Reverse());

        }

    }

    #region ES
    /// <summary>
    /// Base for MPEG-4 descriptors. A subclass fills listData in PopulateData, and OutputData wraps
    /// that payload as tag, size and data. The tag is fixed by each subclass constructor.
    /// </summary>
    public abstract class BaseDescriptor
    {
    
        public byte tag;
        /// <summary>
        /// This is rebuilt on every OutputData call, because BaseDescriptor.PopulateData clears it
        /// first. Repeated calls therefore do not accumulate bytes.
        /// </summary>
        protected List<byte> listData = new List<byte>();

        public BaseDescriptor(byte bTag)
        {
            
            tag = bTag;
        }
        public virtual void PopulateData()
        {
            listData.Clear();
        }
        public List<byte> OutputData()
        {
            List<byte> listByteOutput = new List<byte>();
            // The payload must be rebuilt before the size is computed, since the size is taken
            // from listData.Count. Nested descriptors are regenerated the same way when a parent
            // calls their OutputData.
            PopulateData();
            listByteOutput.Add(tag);
            List<byte> listSizeData = new List<byte>();
            //https://en.wikipedia.org/wiki/Variable-length_quantity#Modern_method
            for (uint ui = (uint)listData.Count(); ui > 0; ui >>= 7)
            {
                listSizeData.Add((byte)(ui & 0x7F));

            }
            // An empty payload still takes one size byte, 0.
            if (listSizeData.Count == 0)
            {
                listSizeData.Add(0);
            }
            // Sets the continuation bit on every group except the first one collected. After the
            // reversal that follows, this is every byte but the last. Continuing the example, [44,
            // 2] becomes [44, 0x82].
            for (int j = 1; j < listSizeData.Count; j++)
            {
                listSizeData[j] = (byte)(listSizeData[j] | (0x80));
            }

            // Puts the most significant group first, so 300 is emitted as 0x82 0x2C, which decodes
            // as 2 * 128 + 44.
            listSizeData.Reverse();
            listByteOutput.AddRange(listSizeData);
            listByteOutput.AddRange(listData);
            return listByteOutput;

        }
    }

    

    /// <summary>
    /// Decoder configuration descriptor, tag 4. After the fixed 13 bytes, it appends each
    /// DecoderSpecificInfo and then each profile-level descriptor in list order. Each of these
    /// carries its own tag and size.
    /// </summary>
    public sealed class DecoderConfigDescriptor : BaseDescriptor
    {
        public List<DecoderSpecificInfo> listDecoderSpecificInfo = new List<DecoderSpecificInfo>();
        public List<ProfileLevelIndicationIndexDescriptor> listprofileLevelIndicationIndexDescr = new List<ProfileLevelIndicationIndexDescriptor>();
        public DecoderConfigDescriptor() : base(4)
        {
        }
        public byte objectTypeIndication { get; set; }
        public byte streamType { get; set; }
        public bool upStream { get; set; }
        public uint bufferSizeDB { get; set; }
        public uint maxBitrate { get; set; }
        public uint avgBitrate { get; set; }
        public sealed override void PopulateData()
        {
            base.PopulateData();
            listData.Add(objectTypeIndication);
            // Packs the second byte as streamType in the upper six bits, the upStream bit, then a
            // reserved bit that is always 1. For example, streamType 5 with upStream false gives
            // 20 | 1 = 0x15. Any streamType above 63 loses its high bits in the byte cast.
            byte bval = (byte)(streamType << 2);
            bval = (byte)(bval | (upStream ? 0x02 : 0));
            bval = (byte)(bval | 0x01);
            listData.Add(bval);
            // Only the last three of the helper's four bytes are kept, matching the 24-bit buffer
            // size field. Any value above 0xFFFFFF therefore has its top byte dropped.
            listData.AddRange(PCLUtility.GetByteArrayBigEndian(bufferSizeDB).Skip(1));
            listData.AddRange(PCLUtility.GetByteArrayBigEndian(maxBitrate));
            listData.AddRange(PCLUtility.GetByteArrayBigEndian(avgBitrate));
            foreach (DecoderSpecificInfo decoderSpecific in listDecoderSpecificInfo)
            {
                listData.AddRange(decoderSpecific.OutputData());

            }

            foreach (ProfileLevelIndicationIndexDescriptor profileLevelIndicatorDecr in listprofileLevelIndicationIndexDescr)
            {
                listData.AddRange(profileLevelIndicatorDecr.OutputData());

            }

        }



    }
    public sealed class SLConfigDescriptor : BaseDescriptor
    {
        public SLConfigDescriptor() : base(6)
        {
        }
        /// <summary>
        /// The default of 0x02 is also set explicitly by the mp4a entry constructor. The
        /// descriptor's payload is this one byte.
        /// </summary>
        public byte predefined = 0x02;
        public sealed override void PopulateData()
        {
            base.PopulateData();
            listData.Add(predefined);
        }
    }

    public sealed class ES_Descriptor:BaseDescriptor
    {        
        public ushort ES_ID { get; set; }
        public bool streamDependenceFlag { get; set; }
        public bool URL_Flag { get; set; }
        public bool OCRstreamFlag { get; set; }
        public byte streamPriority { get; set; }
        public ushort dependsOn_ES_ID { get; set; }
        /// <summary>
        /// This is recomputed from URLstring each time URL_Flag is set during PopulateData. It is
        /// never read anywhere else.
        /// </summary>
        byte URLlength;

        public string URLstring { get; set; }
        public ushort OCR_ES_Id { get; set; }
        public DecoderConfigDescriptor decConfigDescr = new DecoderConfigDescriptor();
        public SLConfigDescriptor slConfigDescr = new SLConfigDescriptor();

        public ES_Descriptor() : base(3)
        {
            
        }
        public sealed override void PopulateData()
        {            
            base.PopulateData();
            listData.AddRange(BitConverter.GetBytes(ES_ID).Reverse());
            // Builds the flag byte with bit 7 for stream dependence, bit 6 for URL, bit 5 for OCR,
            // and the low five bits for priority. For example, URL_Flag with priority 3 gives 0x40
            // | 0x03 = 0x43. A priority above 31 is masked.
            byte bval = (byte)((streamDependenceFlag ? 1 : 0) << 7);
            bval = (byte)(bval | (URL_Flag ? 1 : 0) << 6);
            bval = (byte)(bval | (OCRstreamFlag ? 1 : 0) << 5);
            bval = (byte)(bval | (streamPriority  & 0x1f));
            listData.Add(bval);
            // Each optional field is written only when its flag is set, and in this fixed order.
            // Changing the order would misalign every byte that follows.
            if (streamDependenceFlag)
            {
                listData.AddRange(BitConverter.GetBytes(dependsOn_ES_ID).Reverse());

            }
            if (URL_Flag)
            {
                // URLstring must be non-null whenever URL_Flag is true. The length byte is taken
                // from the string's character count, and the cast keeps only its low 8 bits.
                URLlength = (byte)URLstring.Length;
                listData.Add(URLlength);
                listData.AddRange(Encoding.UTF8.GetBytes(URLstring));

            }
            if (OCRstreamFlag)
            {
                listData.AddRange(BitConverter.GetBytes(OCR_ES_Id).Reverse());
            }
            // The two nested descriptors always follow the optional fields. Each is wrapped with
            // its own tag and size by OutputData.
            listData.AddRange(decConfigDescr.OutputData());
            listData.AddRange(slConfigDescr.OutputData());
        }


    }
    public sealed class MP4BOX_ESDBox : MP4BoxFull
    {
        public ES_Descriptor esDescriptor = new ES_Descriptor();
        public MP4BOX_ESDBox() : base("esds")
        {
            version = 0;
         

        }
        public sealed override void PopulateData()
        {
            base.PopulateData();
            // The box payload after the base data is the ES descriptor's full output, including
            // its tag and variable-length size.
            listData.AddRange(esDescriptor.OutputData());

        }


    }
    public sealed class DecoderSpecificInfo : BaseDescriptor
    {
        private List<byte> listDecoderSpecificInfoData = new List<byte>();
        public DecoderSpecificInfo() : base(5)
        {
        }
        /// <summary>
        /// http://lists.freebsd.org/pipermail/svn-src-projects/2012-August/005012.html
        /// 5 bits soundtype -> Sample rate table index
        /// 4 bits               -> channel cfg table index
        /// configfile (mp4.es.cfg.aac)
        /// Basically 2 possiblity
        /// audioObjectType = 2, sampleRateIndex=4, channelConfigurationt=2, frameLenghtFlag=x;dependsOnCoder=0xxx
        /// --> 0x12, 0x10
        /// audioObjectType = 2, sampleRateIndex=11, channelConfigurationt=2, frameLenghtFlag=x;dependsOnCoder=0xxx
        /// ---> 0x12, 0x90
        /// </summary>
        /// <param name="data"></param>
        public void AddData(IEnumerable<byte> data)
        {
            // Each call appends to the stored bytes, and PopulateData never clears them. Calling
            // this twice makes both chunks part of the descriptor.
            listDecoderSpecificInfoData.AddRange(data);
        }
        public sealed override void PopulateData()
        {
            base.PopulateData();
            // The payload is exactly the bytes collected by AddData. An empty list yields a
            // descriptor with size 0.
            listData.AddRange(listDecoderSpecificInfoData);


        }
    }

    public sealed class ProfileLevelIndicationIndexDescriptor: BaseDescriptor
    {
        /// <summary>
        /// A single byte that forms the whole payload of this tag 0x14 descriptor.
        /// </summary>
        public byte profileLevelIndicationIndex;
        public ProfileLevelIndicationIndexDescriptor() : base(0x14)

        {
        }
        public sealed override void PopulateData()
        {
            base.PopulateData();
            listData.Add(profileLevelIndicationIndex);
            
        }
    }


    public sealed class MP4BOX_MP4AudioSampleEntry:MP4BOX_AudioSampleEntry
    {
        //must add esds box
        public MP4BOX_ESDBox esds = new MP4BOX_ESDBox();
        public MP4BOX_MP4AudioSampleEntry():base("mp4a") 
        {
            // These values match the ES descriptor's field defaults. Because esds is a public
            // field referring to the same instance that is added to listChildren, callers can
            // still change it before serialization.
            esds.esDescriptor.ES_ID = 0;
            esds.esDescriptor.streamDependenceFlag = false;
            esds.esDescriptor.URL_Flag = false;
            esds.esDescriptor.slConfigDescr.predefined = 0x02;
            esds.esDescriptor.OCRstreamFlag = false;
            esds.esDescriptor.OCR_ES_Id = 0;
            // Adds the esds box to the inherited child list, so it belongs to this entry's
            // children rather than to its own listData.
            listChildren.Add(esds);
        }

    }

    /// <summary>
    /// Visual sample entry. width and height are plain 16-bit pixel counts here, unlike the 16.16
    /// values in the track header.
    /// </summary>
    public class MP4BOX_VisualSampleEntry : MP4BOX_SampleEntry
    {
        //width, height, 72
        ushort pre_defined1 = 0;
        
        uint[] pre_defined_array = new uint[] { 0, 0, 0 };
        uint horizresolution = 0x00480000;
        uint vertresolution = 0x00480000;
        ushort frame_count = 1;
        /// <summary>
        /// Fixed 32-byte field. Byte 0 holds the name's length and the name starts at byte 1. All
        /// 32 bytes are written regardless of the name's length.
        /// </summary>
        byte[] _compressorname = new byte[32];
        ushort depth = 24;
        short pre_defined2 = -1;
        public ushort width { get; set; }
        public ushort height { get; set; }
        public string compressorname
        {
            get
            {
                // Reads only as many bytes as byte 0 records, so trailing bytes are ignored. With
                // the default all-zero array, this returns an empty string.
                return Encoding.UTF8.GetString(_compressorname,1, _compressorname[0]);
            }
            set
            {
                // The check is on characters, and it throws before the array is touched.
                if (value.Length >= 31)
                {
                    throw new Exception("The compressorname must have less than 31 characters.  The current one is: " + value);
                }
                byte[] array = Encoding.UTF8.GetBytes(value);
                _compressorname[0] = (byte)array.Length;
                array.CopyTo(_compressorname, 1);
            }
        }
        public MP4BOX_VisualSampleEntry(string sType) : base(sType)
        {
        }
        /// <summary>
        /// Layout after the 8-byte prefix: pre_defined and a reserved short, three pre_defined
        /// words, width, height, both resolutions, one reserved zero word, frame_count, the 32-byte
        /// name, depth and pre_defined2. That is 70 bytes in all.
        /// </summary>
        public override void PopulateData()
        {
            base.PopulateData();
            listData.AddRange(BitConverter.GetBytes(pre_defined1).Reverse());
            listData.AddRange(BitConverter.GetBytes((ushort)0).Reverse());
            foreach (uint pre_defined_element in pre_defined_array)
            {
                listData.AddRange(BitConverter.GetBytes(pre_defined_element).Reverse());
            }
            listData.AddRange(BitConverter.GetBytes(width).Reverse());
            listData.AddRange(BitConverter.GetBytes(height).Reverse());
            listData.AddRange(BitConverter.GetBytes(horizresolution).Reverse());
            listData.AddRange(BitConverter.GetBytes(vertresolution).Reverse());
            listData.AddRange(BitConverter.GetBytes((uint)0).Reverse());
            listData.AddRange(BitConverter.GetBytes(frame_count).Reverse());
            foreach (byte b in _compressorname)
            {
                listData.Add(b);

            }
            listData.AddRange(BitConverter.GetBytes(depth).Reverse());
            listData.AddRange(BitConverter.GetBytes(pre_defined2).Reverse());

        }

    }

    public sealed class MP4BOX_MP4VisualSampleEntry : MP4BOX_VisualSampleEntry
    {
        //must add esds box
        public MP4BOX_ESDBox esds = new MP4BOX_ESDBox();
        public MP4BOX_MP4VisualSampleEntry() : base("mp4v")

        {
            // The esds box is added as a child with the ES descriptor's default field values,
            // since this constructor sets none of them.
            listChildren.Add(esds);
        }
    }
    #endregion
    /// <summary>
    /// Decoding time-to-sample table (stts). Each entry covers a run of consecutive samples that
    /// share one duration.
    /// </summary>
    public sealed class MP4BOX_TimeToSampleBox : MP4BoxFull
    {
        public uint entry_count { get; set; }
        public List<TimeToSample> listTimeToSample = new List<TimeToSample>();
        public MP4BOX_TimeToSampleBox() : base("stts")
        {
            version = 0;

        }

        public sealed override void PopulateData()
        {
            base.PopulateData();
            // entry_count is overwritten from the list every time, so any value a caller assigned
            // is replaced.
            entry_count = (uint)listTimeToSample.Count;
            listData.AddRange(BitConverter.GetBytes(entry_count).Reverse());
            // Each entry adds 8 bytes. For example, 300 samples that each last 1000 timescale
            // units need only the single entry (300, 1000).
            foreach (TimeToSample timeToSample in listTimeToSample)
            {
                listData.AddRange(PCLUtility.GetByteArrayBigEndian(timeToSample.sample_count));
                listData.AddRange(PCLUtility.GetByteArrayBigEndian(timeToSample.sample_delta));
            }

        }

    }

    /// <summary>
    /// A sync sample extends sample.  Each sample has its own meta data.  Sync sample is the sample where you can jump to it from another
    /// random places.  If you jump to the sample which is sync sample, the render can proper decode this media data to media presentation
    /// </summary>
    public sealed class MP4BOX_SyncSampleBox : MP4BoxFull
    {
        /// <summary>
        /// Private and derived from the list on each PopulateData call. It exists only to be
        /// written.
        /// </summary>
        uint entry_count { get; set; }
        public List<uint> listSampleNumber = new List<uint>();
        public MP4BOX_SyncSampleBox() : base("stss")
        {
            version = 0;

        }
        public sealed override void PopulateData()
        {
            base.PopulateData();
            // The payload is the entry count followed by one 32-bit number per sync sample, in
            // list order. An empty list writes just the count of 0.
            entry_count = (uint)listSampleNumber.Count;
            listData.AddRange(PCLUtility.GetByteArrayBigEndian(entry_count));
            foreach (uint sampleNumber in listSampleNumber)
            {
                listData.AddRange(PCLUtility.GetByteArrayBigEndian(sampleNumber));
            }

        }

    }

    public sealed class MP4BOX_SampleSizeBox : MP4BoxFull
    {
        public uint sample_size { get; set; }
        public uint sample_count { get; set; }
        public List<uint> listSampleSize = new List<uint>();
        public MP4BOX_SampleSizeBox() : base("stsz")
        {
            version = 0;

        }
        public sealed override void PopulateData()
        {
            base.PopulateData();
            listData.AddRange(PCLUtility.GetByteArrayBigEndian(sample_size));
            listData.AddRange(PCLUtility.GetByteArrayBigEndian(sample_count));
            // A nonzero sample_size means every sample has that size, and listSampleSize is
            // ignored. With zero, each size is written, so for example sample_count 3 with sizes
            // {10, 20, 30} adds 12 table bytes after the 8 header bytes.
            if (sample_size == 0)
            {
                //We need to spell out each sample's size. The length of array "listSampleSize" will be same as sample_count
                if (sample_count != (uint)listSampleSize.Count)
                {
                    // Throws after the size and count are already in listData. A later successful
                    // call still starts over, because the base call runs first.
                    throw new Exception("sample_count must equal to the count of sample size list in SampleSizeBox.  Currenlty sample_count: " + sample_count + ", count of sample size list:" + listSampleSize.Count);
                }
                foreach (uint sampleSize in listSampleSize)
                {
                    listData.AddRange(PCLUtility.GetByteArrayBigEndian(sampleSize));
                }

            }

        }

    }

    public sealed class MP4BOX_SampleToChunkBox : MP4BoxFull
    {
        private uint entry_count;
        public List<SampleToChunk> listSampleToChunk = new List<SampleToChunk>();
        public MP4BOX_SampleToChunkBox() : base("stsc")
        {
            version = 0;

        }
        public sealed override void PopulateData()
        {
            base.PopulateData();
            // Recomputed from the list on each call, so the list alone decides the count.
            entry_count = (uint)listSampleToChunk.Count;

            listData.AddRange(PCLUtility.GetByteArrayBigEndian(entry_count));
            // Each entry adds 12 bytes. For example, (1, 10, 1) means that from chunk 1 onward
            // each chunk holds 10 samples and uses sample description 1, until the next entry's
            // first_chunk.
            foreach (SampleToChunk sampleToChunk in listSampleToChunk)
            {
                listData.AddRange(PCLUtility.GetByteArrayBigEndian(sampleToChunk.first_chunk));
                listData.AddRange(PCLUtility.GetByteArrayBigEndian(sampleToChunk.samples_per_chunk));
                listData.AddRange(PCLUtility.GetByteArrayBigEndian(sampleToChunk.sample_description_index));
            }


        }

    }

    public sealed class MP4BOX_ChunkOffsetBox : MP4BoxFull
    {
        private uint entry_count;
        public List<uint> listChunkOffset = new List<uint>();
        public MP4BOX_ChunkOffsetBox() : base("stco")
        {
            version = 0;

        }
        public sealed override void PopulateData()
        {
            base.PopulateData();
            entry_count = (uint)listChunkOffset.Count;
            // The count comes from the list, followed by one 32-bit offset per chunk. Offsets are
            // uint, so each must fit in 32 bits.
            listData.AddRange(BitConverter.GetBytes(entry_count).Reverse());
            foreach (uint chunkOffset in listChunkOffset)
            {
                listData.AddRange(BitConverter.GetBytes(chunkOffset).Reverse());
            }



        }

    }

    public sealed class MP4BOX_MediaDataBox : MP4Box
    {
        public List<byte> listMediaData = new List<byte>();
        public MP4BOX_MediaDataBox() : base("mdat")
        {

        }
        /// <summary>
        /// Copies the raw media bytes into the payload unchanged. This box derives from MP4Box
        /// rather than MP4BoxFull, so it has no version or flags fields of its own.
        /// </summary>
        public sealed override void PopulateData()
        {
            base.PopulateData();
            foreach (byte b in listMediaData)
            {
                listData.Add(b);
            }

        }


    }


}
