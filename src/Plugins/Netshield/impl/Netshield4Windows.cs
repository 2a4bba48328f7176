/*
 * Backend that forwards Init and Destroy to functions exported by the native netshield library,
 * and reads the client IP through a native ANSI string pointer; Suspend and Resume do nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace Plugins.Netshield.impl
{
    public class Netshield4Windows : INetshieldInterface
    {
        [DllImport("netshield", EntryPoint = "StartNetshieldService")]
        private static extern bool StartNetshieldService();

        [DllImport("netshield", EntryPoint = "StopNetshieldService")]
        private static extern void StopNetshieldService();

        /// <summary>
        /// May return a zero pointer, which GetClientIP checks before reading.
        /// </summary>
        [DllImport("netshield", EntryPoint = "GetRealClientIP")]
        private static extern IntPtr GetRealClientIP();

        public void Init()
        {
            StartNetshieldService();
        }

        public void Destroy()
        {
            StopNetshieldService();
        }
        public void Suspend()
        {
            
        }
        public void Resume()
        {
           
        }
        public string GetClientIP()
        {
            IntPtr ptr = GetRealClientIP();
            // A zero pointer cannot be read, so an empty string is returned instead, the same as
            // the no-op backend.
            if (IntPtr.Zero != ptr)
            {
                return Marshal.PtrToStringAnsi(ptr);
            }
            return "";
        }
    }
}
