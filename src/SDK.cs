using System;
using Plugins.Netshield;
using WeChat;

/// <summary>
/// The game's bridge to the platform services.
/// </summary>
public class SDK
{
    /// <summary>
    /// Receives the code of each WeChat sign-in.
    /// </summary>
    public static Action<string> WeiXinResponeCode;

    public static void WxGetCode()
    {
        WeChatLogin.SendAuth(code => WeiXinResponeCode?.Invoke(code));
    }

    public static string NetshieldGetClentIp()
    {
        return Netshield.GetClientIP();
    }
}
