/*
 * Tests GameStats start-up together with Updater. A mirror list is fetched over HTTP through a
 * process-wide proxy that points at a local Python resource server. The chosen mirror becomes
 * Updater.ResourceUrl and FallbackUrl, the list is saved to PlayerPrefs under "LoclURL", and the
 * screen size and safe-area notch are copied into commonunity. Boot clears the static URL and the
 * saved list, then activates both components together. Run pumps engine frames until a condition
 * holds or a wall-clock limit passes. Each test sets the shared proxy's Address before it calls
 * Boot.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using JEngine.Core;
using NetLib;
using UnityEngine;
using Xunit;

public class GameStatsTests
{
    // The fixed mirror hosts reach the stand-in resource server through this proxy.
    static readonly WebProxy proxy = new WebProxy();

    /// <summary>
    /// The static constructor runs before any test in the class, so every HttpClient created later
    /// goes through proxy, and changing proxy.Address redirects all of them.
    /// </summary>
    static GameStatsTests()
    {
        HttpClient.DefaultProxy = proxy;
    }

    static int FreePort()
    {
        // Port 0 lets the OS pick a free port. The listener is stopped again, so the port can be
        // given to the server, or left with nothing listening so that connections are refused.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    static GameStats Boot()
    {
        // Clearing the static URL and the saved list keeps a previous test's result from leaking
        // into this one.
        Updater.ResourceUrl = null;
        PlayerPrefs.SetString("LoclURL", "");
        // Both components are added while the object is inactive, so neither starts until both
        // exist.
        GameObject boot = Scene.Make("GameStats", active: false);
        boot.AddComponent<Updater>();
        var stats = boot.AddComponent<GameStats>();
        stats.GameDebug = true;
        boot.SetActive(true);
        return stats;
    }

    static void Run(double seconds, Func<bool> done)
    {
        var clock = Stopwatch.StartNew();
        // Each loop sleeps 10 ms of real time and advances the engine by 0.1 s. It stops as soon
        // as done returns true or the wall clock passes the limit.
        while (!done() && clock.Elapsed.TotalSeconds < seconds)
        {
            System.Threading.Thread.Sleep(10);
            Engine.Step(0.1f);
        }
    }

    [Fact]
    public void StartUpTakesTheFirstListedServerThatAnswers()
    {
        string root = AppContext.BaseDirectory;
        // Walks up from the test binaries to the directory that holds the server script. TrimEnd
        // makes GetDirectoryName step to the parent instead of only stripping a trailing slash.
        while (!Directory.Exists(Path.Combine(root, "stubs")))
        {
            root = Path.GetDirectoryName(root.TrimEnd('/'));
        }
        int port = FreePort();
        // The mirrors answer over TLS with a short-lived certificate that this user trusts meanwhile.
        using RSA key = RSA.Create(2048);
        // The mirror host name goes in both the subject and the SAN, and the certificate is valid
        // from a day ago to a day ahead.
        var request = new CertificateRequest("CN=res1.sample-game.example", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        var names = new SubjectAlternativeNameBuilder();
        names.AddDnsName("res1.sample-game.example");
        request.CertificateExtensions.Add(names.Build());
        using X509Certificate2 cert = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1));
        string pem = Path.GetTempFileName();
        // A single PEM file holds the certificate followed by its private key, and its path is
        // passed to the script twice.
        File.WriteAllText(pem, cert.ExportCertificatePem() + "\n" + key.ExportPkcs8PrivateKeyPem());
        using Process server = Process.Start(new ProcessStartInfo("python3", $"stubs/ResourceServer/server.py example/data {port} {pem} {pem}") { WorkingDirectory = root, RedirectStandardError = true });
        // Trusting the certificate in the current user's root store lets the TLS check pass; the
        // finally block removes it again.
        using var trusted = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
        trusted.Open(OpenFlags.ReadWrite);
        trusted.Add(cert);
        try
        {
            // Waits up to 5 s until a TCP connect succeeds, so requests are sent only once the
            // server is listening.
            Run(5, () => { try { new TcpClient("127.0.0.1", port).Dispose(); return true; } catch (SocketException) { return false; } });
            proxy.Address = new Uri("http://127.0.0.1:" + port);
            // With a 1920x1080 screen and a safe area starting at x = 44, commonunity is expected
            // to record width 1920, height 1080 and a notch of 44.
            Screen.SetResolution(1920, 1080, true);
            Screen.safeArea = new Rect(44, 0, 1832, 1080);

            Boot();
            // Log captures console output, which shows that DebugSystem.Log writes to the console.
            string log = Scene.Log(() => DebugSystem.Log("from the library"));
            Run(10, () => Updater.Instance.started);

            Assert.Contains("from the library", log);
            // The saved list keeps both mirrors in order, while the chosen URL is the second one.
            Assert.Equal("http://b.sample-game.example/appres", Updater.ResourceUrl);
            Assert.Equal(Updater.ResourceUrl, Updater.FallbackUrl);
            Assert.Equal("http://a.sample-game.example/appres,http://b.sample-game.example/appres", PlayerPrefs.GetString("LoclURL"));
            Assert.Equal((1920, 1080, 44f), (commonunity._width, commonunity._hight, commonunity._notchSize));
        }
        finally
        {
            server.Kill();
            trusted.Remove(cert);
            File.Delete(pem);
            Screen.SetResolution(1280, 720, true);
            Screen.safeArea = default;
        }
    }

    [Fact]
    public void StartUpStartsNothingWhenNoMirrorAnswers()
    {
        // The proxy points at a port with no listener, so every mirror request fails.
        proxy.Address = new Uri("http://127.0.0.1:" + FreePort());

        Boot();
        // Runs a full second of frames with no early stop, giving a failed start-up time to
        // settle.
        Run(1, () => false);

        Assert.False(Updater.Instance.started);
        Assert.Null(Updater.ResourceUrl);
        // The saved list stays as the empty string that Boot wrote.
        Assert.Equal("", PlayerPrefs.GetString("LoclURL"));
    }

    [Fact]
    public void DnsJxResolvesAHostName()
    {
        var stats = Scene.Make("dns", active: false).AddComponent<GameStats>();

        // Works on an inactive object; the address stored in ipString may be IPv4 or IPv6
        // loopback.
        stats.DnsJx("localhost");

        Assert.True(IPAddress.IsLoopback(IPAddress.Parse(stats.ipString)));
    }
}
