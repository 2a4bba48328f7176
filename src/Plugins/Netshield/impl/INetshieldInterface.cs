/*
 * Contract each backend implements: lifecycle calls and a client IP lookup.
 */
namespace Plugins.Netshield.impl
{
    public interface INetshieldInterface
    {
        void Init();
        void Destroy();
        void Suspend();
        void Resume();
        string GetClientIP();
    }
}
