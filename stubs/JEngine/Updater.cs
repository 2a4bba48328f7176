// Stand-in for JEngine's resource Updater: it records where the update starts from and that it
// started; no package is downloaded.
using UnityEngine;

namespace JEngine.Core
{
    public class Updater : MonoBehaviour
    {
        public static Updater Instance;
        public static string ResourceUrl;
        public static string FallbackUrl;

        public bool started;

        void Awake()
        {
            Instance = this;
        }

        public void StartUpdate()
        {
            Debug.Log("Updater: update starts from " + ResourceUrl);
            started = true;
        }
    }
}
