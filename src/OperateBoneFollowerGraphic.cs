/*
 * Exposes a switch that enables or disables the Spine BoneFollowerGraphic on this object; Awake
 * fetches that component, replacing any Inspector assignment.
 */
using UnityEngine;

//骨骼跟随动画开关控制
public class OperateBoneFollowerGraphic : MonoBehaviour
{
    //骨骼动画插件相关组件
    public Spine.Unity.BoneFollowerGraphic BfGraphic;

    void Awake()
    {
        BfGraphic = GetComponent<Spine.Unity.BoneFollowerGraphic>();
    }

    /// <summary>
    /// 设置骨架动画的开启或关闭
    /// </summary>
    /// <param name="state"></param>
    public void SetBfGraphicEnable(bool state)
    {
        BfGraphic.enabled = state;
    }
}
