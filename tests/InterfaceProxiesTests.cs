/*
 * Drives an in-memory access-control device through the generated PACSPort proxy, whose Channel
 * receives each contract call. One set of tokens flows through creation, paging, lookup, changes,
 * enable and disable, an authorization decision and deletion, so each step depends on the ones
 * before it.
 */
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using __InterfaceProxies;
using ClassLibraryUWP.ServiceReferenceONVIF;
using Stubs;
using Xunit;

public class InterfaceProxiesTests
{
    [Fact]
    public async Task PacsCallsGoThroughTheProxy()
    {
        var device = new AccessControlDevice();
        // Channel must be set before the first call, because the calls go to whatever object it
        // holds.
        PACSPort port = new ServiceChannelProxy_PACSPort { Channel = device };

        string door = await port.CreateAccessPointAsync(new AccessPoint { Name = "Door", Entity = "D1" });
        string gate = await port.CreateAccessPointAsync(new AccessPoint { Name = "Gate" });
        string lobby = await port.CreateAreaAsync(new Area { Name = "Lobby" });
        Assert.NotEqual(door, gate);

        // A limit of 1 returns one point per page. Passing the first page's NextStartReference
        // fetches the second page, and the last page returns null.
        var list = await port.GetAccessPointInfoListAsync(new GetAccessPointInfoListRequest(1, null));
        Assert.Equal(new[] { "Door" }, list.AccessPointInfo.Select(a => a.Name));
        list = await port.GetAccessPointInfoListAsync(new GetAccessPointInfoListRequest(1, list.NextStartReference));
        Assert.Equal(new[] { "Gate" }, list.AccessPointInfo.Select(a => a.Name));
        Assert.Null(list.NextStartReference);
        // An unknown token is skipped rather than failing the call, so only the lobby comes back.
        Assert.Equal("Lobby", (await port.GetAreasAsync(new GetAreasRequest(new[] { lobby, "missing" }))).Area.Single().Name);

        // The token chooses which point to change, and its name and area are replaced.
        await port.ModifyAccessPointAsync(new AccessPoint { token = gate, Name = "Back gate", AreaTo = lobby });
        await port.SetAccessPointAuthenticationProfileAsync(gate, "Profile1");
        var points = (await port.GetAccessPointsAsync(new GetAccessPointsRequest(new[] { gate }))).AccessPoint;
        Assert.Equal("Back gate", points.Single().Name);
        Assert.Equal("Profile1", points.Single().AuthenticationProfileToken);

        await port.DisableAccessPointAsync(door);
        Assert.False((await port.GetAccessPointStateAsync(door)).Enabled);
        await port.EnableAccessPointAsync(door);
        Assert.True((await port.GetAccessPointStateAsync(door)).Enabled);

        await port.ExternalAuthorizationAsync(door, "Card7", "Visitor", Decision.Granted);
        Assert.Single(device.Decisions);

        // After the door is deleted only the gate remains, and a later lookup of the door fails.
        await port.DeleteAccessPointAsync(door);
        Assert.Single((await port.GetAccessPointListAsync(new GetAccessPointListRequest())).AccessPoint);
        Assert.True((await port.GetServiceCapabilitiesAsync()).ClientSuppliedTokenSupported);

        var fault = await Assert.ThrowsAsync<FaultException>(() => port.GetAccessPointStateAsync(door));
        // The NotFound name sits two subcode levels below the fault code.
        Assert.Equal("NotFound", fault.Code.SubCode.SubCode.Name);
    }
}
