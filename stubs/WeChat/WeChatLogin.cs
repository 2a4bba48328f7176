// Stand-in for the WeChat login SDK, a sign-in service: no account and no network; each
// authorisation request is answered with a new one-time code made here.
using System;

namespace WeChat
{
    public static class WeChatLogin
    {
        public static void SendAuth(Action<string> onCode)
        {
            onCode(Guid.NewGuid().ToString("N"));
        }
    }
}
