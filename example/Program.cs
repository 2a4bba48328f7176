// The engine's part of a start: Unity is not here, so this program boots the game's scripts as the
// engine would, steps frames until the resource update starts, and prints what the start found.
using System;
using ILRuntime.Runtime.Generated;
using JEngine.Core;
using Plugins.Netshield;
using UnityEngine;

class Program
{
    static void Main(string[] args)
    {
        Netshield.Init();
        var app = new ILRuntime.Runtime.Enviorment.AppDomain();
        CLRBindings.Initialize(app);

        // The boot object, loaded inactive so that its fields (the IpCsf switch from the command line)
        // are set before Awake.
        var boot = new GameObject("GameStats");
        boot.SetActive(false);
        boot.AddComponent<Updater>();
        var stats = boot.AddComponent<GameStats>();
        stats.GameDebug = true;
        stats.IpCsf = Array.IndexOf(args, "IpCsf") >= 0;
        boot.SetActive(true);

        var clock = System.Diagnostics.Stopwatch.StartNew();
        double last = 0;
        while (!Updater.Instance.started && clock.Elapsed.TotalSeconds < 10)
        {
            System.Threading.Thread.Sleep(20);
            double now = clock.Elapsed.TotalSeconds;
            Engine.Step((float)(now - last));
            last = now;
        }

        Console.WriteLine("Updater.ResourceUrl: " + Updater.ResourceUrl);
        Console.WriteLine("LoclURL: " + PlayerPrefs.GetString("LoclURL"));
        Console.WriteLine("commonunity: " + commonunity._width + " x " + commonunity._hight);
        Console.WriteLine("client IP: " + SDK.NetshieldGetClentIp());
        Netshield.Destroy();
    }
}
