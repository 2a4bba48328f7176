/*
 * Wraps the same object's SkeletonAnimation to play named animations on chosen tracks, tint the
 * skeleton, and report each completed animation's name through an optional callback.
 */
using System;
using UnityEngine;
using Spine;
using Spine.Unity;


public class OperateSkeletonAnimationAc : MonoBehaviour
{
    public SkeletonAnimation Graphic;
    public System.Action<string> _SkeletonOver;
    void Awake()
    {
        Graphic = this.GetComponent<SkeletonAnimation>();
        // Subscribing here makes the handler run for every completion on any track; the handler is
        // never removed.
        this.Graphic.AnimationState.Complete += TrackEntryComplete;
    }


    //动画播放完成一次后返回动画名字
    private void TrackEntryComplete(TrackEntry trackEntry)
    {

        // Completions are ignored while no listener is set.
        if (_SkeletonOver != null)
        {
            _SkeletonOver(trackEntry.Animation.Name);
        }
    }

    /// <summary>
    /// 播放动画
    /// </summary>
    public void SetAniName(string strname,bool state)
    {
        // Track 0 is replaced, so whatever that track was playing stops.
        Graphic.AnimationState.SetAnimation(0, strname, state);
    }

    /// <summary>
    /// 在指定轨道播放动画
    /// </summary>
    /// <param name="index">轨道序号</param>
    /// <param name="strname">动画名称</param>
    /// <param name="isLoop">是否循环</param>
    public void SetAniNameAll(int index, string strname, bool isLoop)
    {
        Graphic.AnimationState.SetAnimation(index, strname, isLoop);
    }

    /// <summary>
    /// 设置骨骼动画颜色函数
    /// </summary>
    public void SetAniColor(Color col)
    {
        Graphic.Skeleton.SetColor(col);
    }
}
