/*
 * Checks the Windows Netshield life cycle, the facade's fallback when not on Windows, and the
 * codes and address that SDK hands to its callback.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Plugins.Netshield;
using Plugins.Netshield.impl;
using Xunit;

public class NetshieldTests
{
    [Fact]
    public void WindowsVersionGivesTheAddressOnlyWhileTheServiceRuns()
    {
        var shield = new Netshield4Windows();
        // Lists this machine's IPv4 unicast addresses; a running service must report one of them.
        List<string> own = NetworkInterface.GetAllNetworkInterfaces()
            .SelectMany(nic => nic.GetIPProperties().UnicastAddresses)
            .Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork)
            .Select(a => a.Address.ToString()).ToList();

        // Before Init, and again after Destroy, GetClientIP returns the empty string.
        Assert.Equal("", shield.GetClientIP());
        shield.Init();
        shield.Suspend();
        shield.Resume();
        Assert.Contains(shield.GetClientIP(), own);
        shield.Destroy();
        Assert.Equal("", shield.GetClientIP());
    }

    [Fact]
    public void FacadeRunsTheNoOpVersionOffWindows()
    {
        // When not on Windows, the facade's version reports an empty address.
        Netshield.Init();
        Assert.Equal("", Netshield.GetClientIP());
        Netshield.Destroy();
    }

    [Fact]
    public void SdkHandsEachSignInAFreshCodeAndTheShieldAddress()
    {
        var codes = new List<string>();
        // The callback collects each code, and two sign-ins must give two different non-empty
        // codes.
        SDK.WeiXinResponeCode = codes.Add;

        SDK.WxGetCode();
        SDK.WxGetCode();

        Assert.Equal(2, codes.Count);
        Assert.All(codes, code => Assert.NotEmpty(code));
        Assert.NotEqual(codes[0], codes[1]);
        Assert.Equal(Netshield.GetClientIP(), SDK.NetshieldGetClentIp());
    }
}
