using System;

namespace NetLib
{
    /// <summary>
    /// The library's messages go to the function that the game registers.
    /// </summary>
    public static class DebugSystem
    {
        static Action<object> debugFunc;

        public static void RegisterDebugFunc(Action<object> func)
        {
            debugFunc = func;
        }

        public static void Log(object msg)
        {
            debugFunc?.Invoke(msg);
        }
    }
}
