using Plugins.Netshield.impl;
namespace Plugins.Netshield
{
    public static class Netshield
    {
        static readonly INetshieldInterface NetshieldImpl;

        /// <summary>
        /// The Windows version calls the native "netshield" library; other systems get the no-op one.
        /// </summary>
        static Netshield()
        {
            if (System.OperatingSystem.IsWindows())
                NetshieldImpl = new Netshield4Windows();
            else
                NetshieldImpl = new Netshield4Others();
        }
        /// <summary>
        /// 初始化，在游戏启动时调用
        /// </summary>
        public static void Init()
        {
            NetshieldImpl.Init();
        }
        /// <summary>
        /// 释放
        /// </summary>
        public static void Destroy()
        {
            NetshieldImpl.Destroy();
        }
        /// <summary>
        /// 挂起
        /// </summary>
        public static void Suspend()
        {
            NetshieldImpl.Suspend();   
        }
        /// <summary>
        /// 恢复
        /// </summary>
        public static void Resume() 
        {
            NetshieldImpl.Resume();  
        }
        /// <summary>
        /// Returns an empty string when no address is available, never null.
        /// </summary>
        public static string GetClientIP() 
        {
            return  NetshieldImpl.GetClientIP();
        
        }
    }
}
