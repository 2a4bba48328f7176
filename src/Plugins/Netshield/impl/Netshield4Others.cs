/*
 * No-op backend: every lifecycle call does nothing and GetClientIP returns an empty string.
 */
namespace Plugins.Netshield.impl
{
    public class Netshield4Others : INetshieldInterface
    {
        public void Init()
        {
        }
        public void Destroy()
        {
        }  
        public void Suspend()
        {
        }
        public void Resume()
        {
        }
        public string GetClientIP() 
        {
            return "";
        }
    }
}
