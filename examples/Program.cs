using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Generated;
using System.Threading.Tasks;
using ClassLibraryAllPlatform;
using ClassLibraryAllPlatform.NVT;
using ClassLibraryUWP.ServiceReferenceONVIF;

// Usage: dotnet run --project examples -- <job> <args>
//   sps <hex>                 H.265 SPS: width, height, chroma format, bit depths
//   hvc1 <vps> <sps> <pps>    hvc1 sample entry with hvcC, as hex
//   tkhd <id> <width> <height>  track header box, as hex
//   stsz <size> [<size>...]   sample size box, as hex
//   heaac <rate> <channels> <config hex>  HE-AAC wave format header, as hex
//   url <device host[:port]> <url>  ONVIF URL corrected to the device address
//   queue <size> <item>...    what a bounded queue keeps
//   pacs <door> <door> <area>  PACS calls through the proxy to the stand-in device
//   json|xml <contract> <file>  reads the contract from the file and writes it back
static class Program
{
    /// <summary>
    /// Gives uppercase hex with no separators. The bytes are copied into an array first because
    /// Convert.ToHexString takes an array or span, not a sequence.
    /// </summary>
    static string Hex(IEnumerable<byte> bytes) => Convert.ToHexString(bytes.ToArray());

    static int Main(string[] args)
    {
        if (args.Length == 0)
        {
            Console.Error.WriteLine("jobs: sps, hvc1, tkhd, stsz, heaac, url, queue, pacs, json, xml");
            return 1;
        }
        // a holds only the job's own arguments, so a[0] is the first argument after the job name.
        string[] a = args.Skip(1).ToArray();
        switch (args[0])
        {
            case "sps":
                var sps = new H265.SPS(new List<byte>(Convert.FromHexString(a[0])));
                // Each bit depth is the stored minus-8 field plus 8, so a field of 2 prints 10.
                Console.WriteLine($"width {sps.uiImageWidth} height {sps.uiImageHeight} chroma_format_idc {sps.chroma_format_idc} bit_depth_luma {sps.bit_depth_luma_minus8 + 8} bit_depth_chroma {sps.bit_depth_chroma_minus8 + 8}");
                break;
            case "hvc1":
                Console.WriteLine(Hex(new HEVCSampleEntry(Convert.FromHexString(a[0]), Convert.FromHexString(a[1]), Convert.FromHexString(a[2])).OutputData()));
                break;
            case "tkhd":
                // Width and height go into the box as 16.16 fixed point, so 1920 is written as
                // 0x07800000.
                Console.WriteLine(Hex(new MP4Box_TrackHeaderBox { track_ID = uint.Parse(a[0]), width = uint.Parse(a[1]) << 16, height = uint.Parse(a[2]) << 16 }.OutputData()));
                break;
            case "stsz":
                // sample_count is the number of sizes given, so it matches the list: "stsz 100
                // 200" gives a count of 2 and two entries.
                var stsz = new MP4BOX_SampleSizeBox { sample_count = (uint)a.Length };
                stsz.listSampleSize.AddRange(a.Select(uint.Parse));
                Console.WriteLine(Hex(stsz.OutputData()));
                break;
            case "heaac":
                var format = new HEAACWaveFormat { baAudioSpecificConfig = Convert.FromHexString(a[2]) };
                // 0x1610 is the HE-AAC format tag of the Windows wave format headers.
                format.wfInfo.wfx.wFormatTag = 0x1610;
                format.wfInfo.wfx.nSamplesPerSec = uint.Parse(a[0]);
                format.wfInfo.wfx.nChannels = ushort.Parse(a[1]);
                // cbSize counts the bytes that follow the 18-byte WAVEFORMATEX part, so a SizeOf
                // of 32 gives 14.
                format.wfInfo.wfx.cbSize = (ushort)(format.SizeOf - 18);
                Console.WriteLine(format.ToHexString());
                break;
            case "url":
                Console.WriteLine(NVTUtility.GetCorrectedONVIFHTTPUrl(a[0], a[1]));
                break;
            case "queue":
                var queue = new QueueLimitSize<string>(int.Parse(a[0]));
                foreach (string item in a.Skip(1))
                {
                    queue.Enqueue(item);
                }
                // Prints the items the queue still holds after every item was enqueued,
                // space-separated and in its enumeration order.
                Console.WriteLine(string.Join(" ", queue));
                break;
            case "pacs":
                // Blocks until the async sequence ends. GetAwaiter().GetResult() rethrows the
                // first failure itself rather than an AggregateException.
                Pacs(a).GetAwaiter().GetResult();
                break;
            case "json":
            case "xml":
                Contract(args[0] == "json", a[0], a[1]);
                break;
            default:
                Console.Error.WriteLine("unknown job " + args[0]);
                return 1;
        }
        return 0;
    }

    /// <summary>
    /// Maps the contract name given on the command line to the type to read. A name not listed
    /// here, other than UnsignedInts, makes the indexer throw KeyNotFoundException.
    /// </summary>
    static readonly Dictionary<string, Type> Contracts = new Dictionary<string, Type>
    {
        ["ExceptionDetail"] = typeof(System.ServiceModel.ExceptionDetail),
        ["AppVersions"] = typeof(List<Microsoft.HockeyApp.Model.AppVersion>),
        ["FeedbackResponseSingle"] = typeof(Microsoft.HockeyApp.Model.FeedbackResponseSingle),
        ["AdalUserInfo"] = typeof(Microsoft.Identity.Core.Cache.AdalUserInfo),
        ["IdToken"] = typeof(Microsoft.IdentityModel.Clients.ActiveDirectory.Internal.OAuth2.IdToken),
        ["Strings"] = typeof(List<string>),
        ["DeviceAuthPayload"] = typeof(Microsoft.IdentityModel.Clients.ActiveDirectory.Internal.OAuth2.DeviceAuthPayload),
        ["JWTPayload"] = typeof(Microsoft.IdentityModel.Clients.ActiveDirectory.Internal.ClientCreds.JsonWebToken.JWTPayload),
        ["JWTHeaderWithCertificate"] = typeof(Microsoft.IdentityModel.Clients.ActiveDirectory.Internal.ClientCreds.JsonWebToken.JWTHeaderWithCertificate),
        ["DeviceEntity"] = typeof(DeviceEntity),
        ["DataEntity"] = typeof(DataEntity),
        ["ConfigurationEntity"] = typeof(ConfigurationEntity),
    };

    static void Contract(bool json, string name, string file)
    {
        using var input = System.IO.File.OpenRead(file);
        // UnsignedInts is not looked up in the table. It is read into a list created here, and its
        // values are printed space-separated rather than written back.
        if (name == "UnsignedInts")
        {
            var list = new List<uint>();
            GeneratedContracts.ReadInto(input, list, json);
            Console.WriteLine(string.Join(" ", list));
            return;
        }
        using var output = Console.OpenStandardOutput();
        GeneratedContracts.Write(output, GeneratedContracts.Read(input, Contracts[name], json), json);
        // Flushes the raw standard output stream before the newline goes out through Console, so
        // the serialized bytes come ahead of it.
        output.Flush();
        Console.WriteLine();
    }

    static async Task Pacs(string[] names)
    {
        PACSPort port = new __InterfaceProxies.ServiceChannelProxy_PACSPort { Channel = new Stubs.AccessControlDevice() };
        string first = await port.CreateAccessPointAsync(new AccessPoint { Name = names[0] });
        string second = await port.CreateAccessPointAsync(new AccessPoint { Name = names[1] });
        string area = await port.CreateAreaAsync(new Area { Name = names[2] });
        foreach (AccessPointInfo info in (await port.GetAccessPointInfoListAsync(new GetAccessPointInfoListRequest())).AccessPointInfo)
        {
            Console.WriteLine($"access point {info.token} {info.Name}");
        }
        Console.WriteLine($"area {area} {(await port.GetAreasAsync(new GetAreasRequest(new[] { area }))).Area[0].Name}");
        // The second point's token is kept so the device replaces that entry; AreaTo links the
        // point to the new area.
        await port.ModifyAccessPointAsync(new AccessPoint { token = second, Name = names[1] + " (modified)", AreaTo = area });
        Console.WriteLine($"modified {(await port.GetAccessPointsAsync(new GetAccessPointsRequest(new[] { second }))).AccessPoint[0].Name}");
        await port.DisableAccessPointAsync(first);
        Console.WriteLine($"{first} enabled after disable: {(await port.GetAccessPointStateAsync(first)).Enabled}");
        await port.EnableAccessPointAsync(first);
        Console.WriteLine($"{first} enabled after enable: {(await port.GetAccessPointStateAsync(first)).Enabled}");
        await port.DeleteAccessPointAsync(first);
        Console.WriteLine($"access points left: {(await port.GetAccessPointListAsync(new GetAccessPointListRequest())).AccessPoint.Length}");
        Console.WriteLine($"max access points: {(await port.GetServiceCapabilitiesAsync()).MaxAccessPoints}");
        try
        {
            await port.GetAccessPointStateAsync(first);
        }
        catch (System.ServiceModel.FaultException fault)
        {
            Console.WriteLine($"deleted token: {fault.Message}");
        }
    }
}
