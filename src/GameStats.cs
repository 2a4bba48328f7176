/*
 * Holds startup settings and, from Start, looks for a resource server whose index file downloads,
 * then passes that server's base address to Updater and starts the update once. With IpCsf set,
 * one fixed base is fetched directly. Otherwise each base in allLoclList is fetched, each reply is
 * flattened into a comma-separated list of further bases, and each of those is requested in turn.
 * The isStart flag lets the first successful second-stage response win and ignores later ones.
 * Start also keeps the screen awake and records the screen size and safe-area inset in
 * commonunity.
 */
using NetLib;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.U2D;
using UnityEngine.UI;
using UnityEngine.Networking;
using LitJson;
using System.Net;
using JEngine.Core;
public class GameStats : MonoBehaviour
{
    public bool IpCsf;

    public bool Debug;
    public bool GameDebug;
    public bool IsNeedHide;
    public bool isDun;
    
    public string ipString ;
    public  int ipPort ;
    public static GameStats Instance;
    
    /// <summary>
    /// FormerlySerializedAs lets Unity load values saved under the older field name into IpList.
    /// </summary>
    [FormerlySerializedAs("IPList 使用第一个")]
    public IpData[] IpList = new IpData[3];

    List<string> allLoclList;
    List<string> allTmpList;

    /// <summary>
    /// Fills the base addresses that are tried when IpCsf is off; allTmpList starts empty.
    /// </summary>
    public GameStats()
    {
        allLoclList = new List<string>();
        allLoclList.Add("https://res1.sample-game.example/appres");
        allLoclList.Add("https://mirror02.example/appres");
        allLoclList.Add("https://mirror03.example/appres");
        allLoclList.Add("https://mirror04.example/appres");
        allLoclList.Add("https://mirror05.example/appres");
        allLoclList.Add("https://mirror06.example/appres");
        allLoclList.Add("https://mirror07.example/appres");
        allLoclList.Add("https://mirror08.example/appres");
        allLoclList.Add("https://mirror09.example/appres");
        allLoclList.Add("https://mirror10.example/appres");
        allLoclList.Add("https://mirror11.example/appres");
        allTmpList = new List<string>() { };
    }
    private void Awake()
    {
        Instance = this;

        // When GameDebug is set, messages routed through DebugSystem are printed to the Unity
        // console.
        if (GameDebug)
        {
            DebugSystem.RegisterDebugFunc((object msg) =>
            {
                print(msg);
            });
        }
    }
    /// <summary>
    /// Shared by ReadWWWText and ReadText, which both set it before calling StartUpdate, so only
    /// the first success configures Updater.
    /// </summary>
    bool isStart = false;
    void Start()
    {
        if (IpCsf)
        {
            string urlBase = "https://res-bucket.example/appres";
            string url = string.Format("{0}/ResoursJson.txt", urlBase);
             
            SendGetRequest(urlBase, url);
        }
        else
        {
            // Starts one coroutine per mirror, all at once; they run side by side, and their
            // second-stage requests race for isStart.
            for (int m = 0; m < allLoclList.Count; m++)
            {
                string urlBase = allLoclList[m];
                string url = string.Format("{0}/ResoursJson.txt", urlBase);

                SendFirstGetRequest(urlBase, url);
            }
        }
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        StartCoroutine(InitNotchiOS());
    }
    public void SendGetRequest(string urlBase, string url)
    {
        StartCoroutine(ReadWWWText(urlBase, url));
    }

    public void SendTwoGetRequest(string urlBase, string url)
    {
        StartCoroutine(ReadWWWText(urlBase, url));
    }
    public void SendFirstGetRequest(string urlBase, string url)
    {
        StartCoroutine(ReadFirstWWWText(urlBase, url));
    }
    /// <summary>
    /// First stage: downloads a mirror's index and strips line breaks, brackets, quotes and spaces,
    /// so a reply such as ["a", "b"] becomes a,b. The flattened text is stored under LoclURL, then
    /// each entry is treated as a base and its own index is requested through ReadWWWText. A failed
    /// download starts nothing.
    /// </summary>
    IEnumerator ReadFirstWWWText(string urlBase, string url)
    {
        WWW www = new WWW(url);
        while (!www.isDone)
        {
            yield return new WaitForSeconds(0.02f);
        }
        if (string.IsNullOrEmpty(www.error))
        {
            UnityEngine.Debug.Log("Response: " + www.text);
            string strtext = www.text;
            strtext = strtext.Replace("\r", "");
            strtext = strtext.Replace("\n", "");
            strtext = strtext.Replace("[", "");
            strtext = strtext.Replace("]", "");
            strtext = strtext.Replace("\"", "");
            strtext = strtext.Replace(" ", "");
            strtext = strtext.Trim();
            PlayerPrefs.SetString("LoclURL", strtext);

            // An empty reply splits into a single empty entry, so one request for
            // "/ResoursJson.txt" is still sent.
            string[] arr = strtext.Split(',');
            if (arr != null)
            {

                for (int m = 0; m < arr.Length; m++)
                {
                    SendTwoGetRequest(arr[m], string.Format("{0}/ResoursJson.txt", arr[m]));
                }
            }
        }
        www.Dispose();
    }
    /// <summary>
    /// Second stage: polls once per second until the download finishes, cleans and stores the text
    /// as the first stage does, and on the first success points both Updater URLs at urlBase and
    /// starts the update. The content itself is not checked, so any reachable index counts as
    /// success.
    /// </summary>
    IEnumerator ReadWWWText(string urlBase, string url)
    {
        WWW www = new WWW(url);
        while (!www.isDone)
        {
            yield return new WaitForSeconds(1);
        }
        if (string.IsNullOrEmpty(www.error))
        {
            UnityEngine.Debug.Log("Response: " + www.text);
            string strtext = www.text;
            strtext = strtext.Replace("\r", "");
            strtext = strtext.Replace("\n", "");
            strtext = strtext.Replace("[", "");
            strtext = strtext.Replace("]", "");
            strtext = strtext.Replace("\"", "");
            strtext = strtext.Replace(" ", "");
            strtext = strtext.Trim();
            PlayerPrefs.SetString("LoclURL", strtext);
            string[] arr = strtext.Split(',');
            if (arr != null)
            {
                if (!isStart)
                {
                    isStart = true;
                    Updater.ResourceUrl = urlBase;
                    Updater.FallbackUrl = urlBase;
                    Updater.Instance.StartUpdate();
                }
            }
        }
        www.Dispose();
    }
    /// <summary>
    /// Gives the same result as ReadWWWText but uses UnityWebRequest. It skips the first three
    /// bytes, as for a UTF-8 byte-order mark, and parses the rest as JSON; the text is stored and
    /// Updater started only when parsing succeeds. Only ConnectionError stops it early.
    /// </summary>
    IEnumerator ReadText(string urlBase, string url)
    {
        UnityEngine.Debug.LogError("连" + url);
        var webRequest = UnityWebRequest.Get(url);
        yield return webRequest.SendWebRequest();
        while (!webRequest.isDone)
        {
            yield return new WaitForSeconds(1);
        }
        if (webRequest.result == UnityWebRequest.Result.ConnectionError)
        {
            UnityEngine.Debug.LogError("没连上");
            yield break;
        }
        string strtext = System.Text.Encoding.UTF8.GetString(webRequest.downloadHandler.data, 3, webRequest.downloadHandler.data.Length - 3);
        JsonData data = GetJsonData(strtext);
        if (data != null)
        {
            PlayerPrefs.SetString("LoclURL", strtext);
            for (int i = 0; i < data.Count; i++)
            {
                UnityEngine.Debug.Log("更新：" + data[i]);
            }
            if (!isStart)
            {
                isStart = true;
                Updater.ResourceUrl = urlBase;
                Updater.FallbackUrl = urlBase;
                Updater.Instance.StartUpdate();
            }
        }
    }

    /// <summary>
    /// Returns null instead of throwing when LitJson cannot parse the text, so callers treat
    /// malformed input as no data.
    /// </summary>
    JsonData GetJsonData(string strtext)
    {
        try
        {
            return JsonMapper.ToObject(strtext);
        }
        catch (Exception)
        {
            return null;
        }
    }

    public void tmp()
    {
        new SpriteAtlas().GetSprite("0");
        new Stack();
        new HashSet<int>();
        ((Animator)null).SetLayerWeight(1,0);
    }

    public void InitDun()
    {

    }

    /// <summary>
    /// A positive safeArea.x, the left inset in pixels, becomes the notch size; otherwise it is
    /// zero. Width and height are the full screen size in pixels.
    /// </summary>
    IEnumerator InitNotchiOS()
    {
        float xIOs = UnityEngine.Screen.safeArea.x;
        commonunity._width = UnityEngine.Screen.width;
        commonunity._hight = UnityEngine.Screen.height;
        if (xIOs > 0)
        {
            commonunity._notchSize = xIOs;
        }
        else
        {
            commonunity._notchSize = 0;
        }
        yield return null;
    }


    /// <summary>
    /// Resolves a host name and keeps only the first returned address, as text. Dns.GetHostEntry
    /// blocks until the lookup completes.
    /// </summary>
    public void DnsJx(string strIp)
    {
        ipString = Dns.GetHostEntry(strIp).AddressList[0].ToString();
    }
}
