using Plugins.Netshield.impl;
namespace Plugins.Netshield
{
    public static class Netshield
    {
        static readonly INetshieldInterface NetshieldImpl;

        /// <summary>
        /// The static constructor always picks the Windows version, so on every platform calls go
        /// to the native "netshield" library and fail if it cannot be loaded.
        /// </summary>
        static Netshield()
        {
            NetshieldImpl = new Netshield4Windows();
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
