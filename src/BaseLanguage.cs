/*
 * Maps fixed text keys to display strings through one static dictionary, with LoadBase as the
 * lookup. The three empty MonoBehaviour classes carry Preserve, so Unity's code stripping keeps
 * them in builds.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Scripting;

public static class BaseLanguage
{
    public static Dictionary<string, string> AllLanguage = new Dictionary<string, string>(){
        {"ok","确定"},
        {"no","取消"},
        {"tips","提示"},
        {"error","错误"},
        {"back","返回"},
        {"quit","退出"},
        {"download","下载"},
        {"progess","进度"},
        {"Loading","下载中..."},
        {"jindu","进度"},
        {"needLoadsize","需要更新, 大小: "},
        {"numNeedload","个资源有更新，总计需要下载"},
        {"loadover","下载完成"},
        {"loadSence","加载场景"},
        {"wfhdfwq","无法获取服务器信息"},
        {"okdeleteCache","确定要删除缓存吗"},
        {"NbmIgnoVersion","非Build模式会忽略版本索引"},
        {"base_zybh","资源版本"},
        {"base_csbb","初始版本"},
        {"foundout","个资源有更新，总计需要下载"},
    };

    /// <summary>
    /// Returns the string mapped to an exact, case-sensitive key. An unknown key is logged and
    /// yields an empty string rather than throwing, so callers always get text back.
    /// </summary>
    public static string LoadBase(string key)
    {
        if (AllLanguage.ContainsKey(key))
        {
            return AllLanguage[key];
        }
        Debug.Log("LoadBase不存在的" + key);
        return "";
    }
}

[Preserve]
public class DicLanguage : MonoBehaviour
{
}

[Preserve]
public class QhLanguage : MonoBehaviour
{
}

[Preserve]
public class QhLanguageTextMesh : MonoBehaviour
{
}
