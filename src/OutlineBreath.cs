using UnityEngine;

/// <summary>
/// 六边形选框的呼吸灯效果
/// </summary>
public class OutlineBreath : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// 呼吸灯亮度变化速度
    /// </summary>
    [Range(0,50)]
    public float outlightBreathSpeed=20;
    
    /// <summary>
    /// 呼吸灯最大亮度
    /// </summary>
    [Range(0,1)]
    public float breathMaxLight=1;
    /// <summary>
    /// 呼吸灯最小亮度
    /// </summary>
    [Range(0,1)]
    public float breathMinLight;    

    /// <summary>
    /// 外轮廓线光的亮度
    /// </summary>
    [Range(0,1)]
    public float outLightStrengh;

    // Update is called once per frame
    void Update()
    {
        
    }
}
