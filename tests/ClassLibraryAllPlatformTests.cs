/*
 * Builds MP4 boxes, sample entries and descriptors, parses H.265 headers and SPS data, and checks
 * the HE-AAC wave format, the ONVIF URL helper and the bounded queue, all by comparing exact bytes
 * or values. Most box tests set a few fields, call OutputData and compare its result as uppercase
 * hex, sometimes calling it twice to show that a second call gives the same bytes. Failure cases
 * use Assert.Throws with an exact exception type, so throwing a more specific exception would fail
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ClassLibraryAllPlatform;
using ClassLibraryAllPlatform.NVT;
using Xunit;

public class ClassLibraryAllPlatformTests
{
    // 1280x720 Main profile SPS at level 93, with emulation-prevention bytes.
    const string SpsHex = "42010101600000030090000003000003005DA00280802D16597B9364BB20";

    /// <summary>
    /// Convert.ToHexString gives two uppercase digits per byte, so the expected strings are
    /// uppercase and a byte count is half the string length.
    /// </summary>
    static string Hex(IEnumerable<byte> bytes) => Convert.ToHexString(bytes.ToArray());

    [Fact]
    public void TrackAndSampleTableBoxesToBytes()
    {
        // The width and height fields hold 16.16 fixed point, so 640 << 16 and 480 << 16 are
        // written as 0x0280 and 0x01E0 followed by zero fraction bytes, as the tail check shows.
        var tkhd = new MP4Box_TrackHeaderBox { track_ID = 1, width = 640u << 16, height = 480u << 16 };
        string hex = Hex(tkhd.OutputData());
        // 92 bytes give 184 hex digits, and the size field at the start (0x5C) must equal that
        // byte count.
        Assert.Equal(92 * 2, hex.Length);
        Assert.StartsWith("0000005C746B686400000007", hex);
        Assert.EndsWith("0280000001E00000", hex);
        // A second OutputData call must give identical bytes, so serializing may not leave behind
        // state that changes the next call.
        Assert.Equal(hex, Hex(tkhd.OutputData()));

        var stts = new MP4BOX_TimeToSampleBox();
        // One entry of 30 samples with delta 1000 is written as 0x1E and 0x3E8 after an entry
        // count of 1, making a 24-byte (0x18) box.
        stts.listTimeToSample.Add(new TimeToSample { sample_count = 30, sample_delta = 1000 });
        Assert.Equal("00000018737474730000000000000001" + "0000001E000003E8", Hex(stts.OutputData()));

        var vmhd = new MP4Box_VideoMediaHeaderBox();
        Assert.Equal("00000014766D6864000000010000000000000000", Hex(vmhd.OutputData()));

        // sample_count is set apart from the size list: with one size for a count of 2 OutputData
        // throws, and once both sizes are present it writes them as 0x64 and 0xC8.
        var stsz = new MP4BOX_SampleSizeBox { sample_count = 2 };
        stsz.listSampleSize.Add(100);
        Assert.Throws<Exception>(() => stsz.OutputData());
        stsz.listSampleSize.Add(200);
        Assert.Equal("0000001C7374737A00000000" + "00000000" + "00000002" + "00000064000000C8", Hex(stsz.OutputData()));
    }

    [Fact]
    public void HandlerTypeMustHaveFourCharacters()
    {
        // The name is written with a terminating zero byte: 8 header + 4 version/flags + 4
        // pre-defined + 4 type + 12 reserved + 1 name + 1 zero = 34 (0x22).
        var hdlr = new MP4Box_HandlerBox { sHandlerType = "vide", name = "V" };
        Assert.Equal("vide", hdlr.sHandlerType);
        Assert.Equal("0000002268646C7200000000" + "00000000" + "76696465" + "000000000000000000000000" + "5600", Hex(hdlr.OutputData()));
        // The length rule is enforced in the setter itself, so the bad value never reaches
        // OutputData.
        Assert.Throws<Exception>(() => hdlr.sHandlerType = "vid");
    }

    [Fact]
    public void AudioSampleEntryWithEsDescriptors()
    {
        // In the tail, 0x15 is streamType 5 shifted left two bits plus the low reserved bit. The
        // ES descriptor size 0x19 = 25 is 2 (ES_ID) + 1 (flags) + 19 (decoder config with header)
        // + 3 (SL config).
        var mp4a = new MP4BOX_MP4AudioSampleEntry { data_reference_index = 1 };
        mp4a.esds.esDescriptor.decConfigDescr.objectTypeIndication = 0x40;
        mp4a.esds.esDescriptor.decConfigDescr.streamType = 5;
        var info = new DecoderSpecificInfo();
        info.AddData(new byte[] { 0x12, 0x10 });
        mp4a.esds.esDescriptor.decConfigDescr.listDecoderSpecificInfo.Add(info);
        string hex = Hex(mp4a.OutputData());
        Assert.StartsWith("0000004B6D703461", hex);
        Assert.EndsWith("000000276573647300000000" + "03190000" + "00" + "04114015000000" + "0000000000000000" + "05021210" + "060102", hex);

        // The profile-level index descriptor (tag 0x14) goes inside the decoder config after the
        // decoder-specific info, and the SL config (tag 06) stays last.
        mp4a.esds.esDescriptor.decConfigDescr.listprofileLevelIndicationIndexDescr.Add(new ProfileLevelIndicationIndexDescriptor { profileLevelIndicationIndex = 7 });
        Assert.EndsWith("05021210" + "140107" + "060102", Hex(mp4a.OutputData()));
    }

    [Fact]
    public void DescriptorSizeUsesSevenBitGroups()
    {
        var info = new DecoderSpecificInfo();
        // A payload of 200 needs two 7-bit size groups: 200 = 1*128 + 72. They are written as 0x81
        // (continuation bit plus 1) and then 0x48, after tag 05.
        info.AddData(new byte[200]);
        Assert.Equal("058148", Hex(info.OutputData().Take(3)));
    }

    [Fact]
    public void AvcAndMp4vSampleEntries()
    {
        // The output is 86 bytes of visual sample entry, then a 22-byte avcC, then the 20-byte
        // btrt box supplied through mp4Bitrate.
        var avc1 = new AVCSampleEntry { width = 640, height = 480, compressorname = "x", mp4Bitrate = new MP4BOX_MPEG4BitRateBox { avgBitrate = 1 } };
        avc1.config.AVCConfig.AVCProfileIndication = 0x42;
        avc1.config.AVCConfig.lengthSizeMinusOne = 3;
        avc1.config.AVCConfig.listSPS.Add(new List<byte> { 0x67, 0x42 });
        avc1.config.AVCConfig.listPPS.Add(new List<byte> { 0x68 });
        string hex = Hex(avc1.OutputData());
        Assert.Equal(86 + 22 + 20, hex.Length / 2);
        // Inside avcC, 0xFF holds lengthSizeMinusOne 3 under set reserved bits, and 0xE1 holds one
        // SPS under three set bits. Each parameter set follows with a two-byte length: 8 + 5 + 1 +
        // 4 + 1 + 3 = 22.
        Assert.EndsWith("0000001661766343" + "01420000FF" + "E100026742" + "01000168" + "0000001462747274" + "000000000000000000000001", hex);
        Assert.Equal(hex, Hex(avc1.OutputData()));

        // This makes 32 SPS entries, more than the 5-bit count field can hold, so OutputData
        // throws.
        avc1.config.AVCConfig.listSPS.AddRange(Enumerable.Repeat(new List<byte>(), 31));
        Assert.Throws<Exception>(() => avc1.OutputData());

        var mp4v = new MP4BOX_MP4VisualSampleEntry();
        // Offset 90 is the 86-byte visual entry plus the esds child's 4-byte size field, which
        // puts the child's box type there.
        Assert.Equal("6D703476", Hex(mp4v.OutputData().Skip(4).Take(4)));
        Assert.Equal("65736473", Hex(mp4v.OutputData().Skip(90).Take(4)));
    }

    [Fact]
    public void HevcSampleEntryBuildsHvcCFromParameterSets()
    {
        byte[] vps = { 0x40, 0x01, 0x0C };
        // The SPS is passed with a 00000001 start code, but the hvcC array holds only the 30-byte
        // (0x1E) NAL unit without it.
        byte[] sps = Convert.FromHexString("00000001" + SpsHex);
        byte[] pps = { 0x44, 0x01, 0xC1 };
        var hvc1 = new HEVCSampleEntry(vps, sps, pps) { width = 1280, height = 720 };
        string hex = Hex(hvc1.OutputData());
        string hvcC = hex.Substring(86 * 2);
        // The general profile and level fields (level 0x5D = 93) come from the parsed SPS. 0x0B
        // packs one temporal layer with lengthSizeMinusOne 3, and 03 is the count of parameter-set
        // arrays.
        Assert.StartsWith("0000005268766343" + "01" + "01" + "60000000" + "000000000000" + "5D" + "F000" + "FC" + "FD" + "F8" + "F8" + "0000" + "0B" + "03", hvcC);
        // Each array starts with the completeness bit set above its NAL type: 0xA0, 0xA1 and 0xA2
        // carry types 32, 33 and 34.
        Assert.EndsWith("A00001000340010C" + "A1000100" + "1E" + SpsHex + "A200010003" + "4401C1", hvcC);
    }

    [Fact]
    public void FragmentBoxesFollowTheirFlags()
    {
        Assert.Equal("000000106D6668640000000000000005", Hex(new MP4BOX_MovieFragmentHeaderBox { sequence_number = 5 }.OutputData()));

        // sample_depends_on keeps only its low two bits (7 becomes 3). In 0x81,
        // sample_is_depended_on 2 takes the top two bits and the difference-sample flag is the
        // lowest bit.
        var trex = new MP4BOX_TrackExtendsBox { track_ID = 1, sample_is_depended_on = 2, sample_is_difference_sample = true, sample_depends_on = 7 };
        Assert.EndsWith("00000000" + "0381" + "0000", Hex(trex.OutputData()));

        var tfhd = new MP4BOX_TrackFragmentHeaderBox { track_ID = 1, base_data_offset = 2, default_sample_duration = 3 };
        // Flags 0x09 select base_data_offset (0x01) and default_sample_duration (0x08), so the box
        // is 8 + 4 + 4 + 8 + 4 = 28 (0x1C) bytes.
        tfhd.flags[2] = 0x09;
        Assert.Equal("0000001C74666864" + "00000009" + "00000001" + "0000000000000002" + "00000003", Hex(tfhd.OutputData()));

        var trun = new MP4BOX_TrackRunBox { sample_count = 2, data_offset = -1 };
        // Flags 0x000301 write data_offset plus the per-sample duration and size, but not
        // per-sample flags, so sample_flags 9 is left out. The offset -1 appears as FFFFFFFF.
        trun.flags = new byte[] { 0, 0x03, 0x01 };
        trun.listSampleRun.Add(new SampleRun { sample_duration = 1, sample_size = 2, sample_flags = 9 });
        trun.listSampleRun.Add(new SampleRun { sample_duration = 3, sample_size = 4 });
        Assert.Equal("000000247472756E" + "00000301" + "00000002" + "FFFFFFFF" + "0000000100000002" + "0000000300000004", Hex(trun.OutputData()));

        var group = new SampleGroup();
        group.listSamples.Add(new SliceData());
        Assert.Single(group.listSamples);
    }

    [Fact]
    public void H265HeaderAndSpsParsing()
    {
        // The type is (0x42 >> 1) & 0x3F = 33, and the temporal id comes from the low three bits
        // of the second byte.
        var header = new H265.NALUnitHeader(new byte[] { 0x42, 0x01 });
        Assert.Equal(33, header.nal_unit_type);
        Assert.Equal(1, header.nuh_temporal_id_plus1);

        // The parser takes an SPS with a leading start code, and the second SPS below is given
        // without one.
        var list = new List<byte>(Convert.FromHexString("00000001" + SpsHex));
        var sps = new H265.SPS(list);
        Assert.Equal(1280u, sps.uiImageWidth);
        Assert.Equal(720u, sps.uiImageHeight);
        Assert.Equal(1ul, sps.chroma_format_idc);
        Assert.Equal(0ul, sps.bit_depth_luma_minus8);
        Assert.Equal(1, sps.ProfileID);
        Assert.Equal(93, sps.general_level_idc);

        // Short-term sets 1 to 3 are each predicted from the set before (inter-RPS); the VUI after
        // them ends with min_spatial_segmentation_idc 5.
        var inter = new H265.SPS(new List<byte>(Convert.FromHexString("42010101600000030090000003000003005DA00A080F16595EE4D8ABFB4BE5C01466820108")));
        Assert.Equal(320u, inter.uiImageWidth);
        Assert.Equal(5ul, inter.min_spatial_segmentation_idc);

        // A type-32 header is rejected, and so is 0xC2, which has the forbidden zero bit set even
        // though its type is 33.
        Assert.Throws<Exception>(() => new H265.SPS(new List<byte> { 0x40, 0x01, 0x0C }));
        Assert.Throws<Exception>(() => new H265.SPS(new List<byte> { 0xC2, 0x01 }));
        Assert.Throws<NotImplementedException>(() => new H265.PPS(new List<byte> { 0x44, 0x01 }));
    }

    [Fact]
    public void HeAacWaveFormatToHex()
    {
        // Fields are written little-endian, so 0x1610 becomes 1016 and 44100 becomes 44AC0000.
        // SizeOf 30 is the 18-byte base format plus cbSize 12 and leaves out the two config bytes
        // that ToHexString appends.
        var format = new HEAACWaveFormat { baAudioSpecificConfig = new byte[] { 0x12, 0x10 } };
        format.wfInfo.wfx.wFormatTag = 0x1610;
        format.wfInfo.wfx.nChannels = 2;
        format.wfInfo.wfx.nSamplesPerSec = 44100;
        format.wfInfo.wfx.cbSize = 12;
        format.wfInfo.wStructType = 1;
        Assert.Equal("1016" + "0200" + "44AC0000" + "00000000" + "0000" + "0000" + "0C00" + "0000" + "0000" + "0100" + "0000" + "0000" + "1210", format.ToHexString());
        Assert.Equal(30u, format.SizeOf);
    }

    [Fact]
    public void OnvifUrlTakesTheDeviceHostAndPort()
    {
        // The host and port before the first slash replace the URL's authority, the path and query
        // are kept, and an empty host yields an empty string.
        Assert.Equal("http://camera.local:8080/onvif/media?x=1", NVTUtility.GetCorrectedONVIFHTTPUrl("camera.local:8080", "http://old.local/onvif/media?x=1"));
        Assert.Equal("http://camera.local/onvif", NVTUtility.GetCorrectedONVIFHTTPUrl("camera.local", "http://old.local:81/onvif"));
        Assert.Equal("http://camera.local/a", NVTUtility.GetCorrectedONVIFHTTPUrl("camera.local", "http://h:80:554/a"));
        Assert.Equal("", NVTUtility.GetCorrectedONVIFHTTPUrl("", "http://h/a"));
    }

    [Fact]
    public void QueueLimitSizeDropsTheOldest()
    {
        // With capacity 2, enqueueing a third item removes the oldest one.
        var queue = new QueueLimitSize<int>(2);
        queue.Enqueue(1);
        queue.Enqueue(2);
        queue.Enqueue(3);
        Assert.Equal(new[] { 2, 3 }, queue.ToArray());
    }
}
