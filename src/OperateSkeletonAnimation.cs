/*
 * Wraps the SkeletonAnimation on the same object to play a named animation on track 0 and to tint
 * the skeleton.
 */
using UnityEngine;
using Spine;
using Spine.Unity;

public class OperateSkeletonAnimation : MonoBehaviour
{
    public SkeletonAnimation Graphic;   //获取动画对象
    private void Awake()
    {
        // Overwrites any value assigned in the inspector.
        Graphic = GetComponent<SkeletonAnimation>();
    }

    public void SetAniName(string strname,bool state)  //动画播放函数
    {

        Graphic.AnimationState.SetAnimation(0, strname, state);     //设置动画状态
    }

    public void SetAniColor(Color col)                          //设置动画颜色函数
    {
        Graphic.Skeleton.SetColor(col);     //获取动画对象的骨骼（设置颜色需要）
    }
}
