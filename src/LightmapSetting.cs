/*
 * In Awake, replaces the scene's lightmaps with the assigned textures, and renderers pick from
 * them by their lightmap index.
 */
using UnityEngine;

public class LightmapSetting : MonoBehaviour
{
    public Texture2D[] lightmapTex = new Texture2D[4];
    public Texture2D[] lightmapDir = new Texture2D[4];
    void Awake()
    {
        //加载光照贴图
        var lightmaps = new LightmapData[lightmapTex.Length];

        for (int i = 0; i < lightmapTex.Length; i++)
        {
            LightmapData lightmapData = new LightmapData();
            //赋值光照贴图的亮度和方向
            lightmapData.lightmapColor = lightmapTex[i];
            // A missing direction entry becomes null, so lightmapDir may be shorter than
            // lightmapTex; slot i still pairs with color i.
            lightmapData.lightmapDir = i < lightmapDir.Length ? lightmapDir[i] : null;
            lightmaps[i] = lightmapData;
        }
        //加载好光照贴图以后，就会根据 MeshRenderer 的 lightmapIndex 和 lightmapScaleOffset 信息
        //来烘焙光照贴图的效果了
        LightmapSettings.lightmaps = lightmaps;
    }

}
