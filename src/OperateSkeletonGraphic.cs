/*
 * Controls the SkeletonGraphic on the same object. It plays or queues named animations on tracks,
 * sets the initial skin and the starting loop flag, and passes the name of each completed
 * animation to an optional callback. The component is looked up and subscribed in Awake, so the
 * other methods depend on Awake having run first. OnDestroy clears the graphic and drops the
 * reference.
 */
using System;
using UnityEngine;
using Spine;
using UnityEngine.UI;
using Spine.Unity;

public class OperateSkeletonGraphic : MonoBehaviour
{
    public SkeletonGraphic Graphic;   //获取Graphic对象
    /// <summary>
    /// 动画播放完成之后返回：通过这个返回的动画名字去进行一些其他的操作。
    /// </summary>
    public System.Action<string> _SkeletonOver;
    void Awake()
    {
        Graphic = this.GetComponent<SkeletonGraphic>();

        // This runs once for each completed loop or run on any track.
        this.Graphic.AnimationState.Complete += TrackEntryComplete;
    }


    //动画播放完成一次后返回动画名字
    private void TrackEntryComplete(TrackEntry trackEntry)
    {

        if (_SkeletonOver != null)
        {
            _SkeletonOver(trackEntry.Animation.Name);
        }
    }

    /// <summary>
    /// 销毁的时候把组件挂住的内存释放出来
    /// </summary>
    private void OnDestroy()
    {
        Graphic?.Clear();
        Graphic = null;
    }

    /// <summary>
    /// 播放循环动画函数
    /// </summary>
    public void SetAniName(string strname)
    {
        Graphic.AnimationState.SetAnimation(0, strname, true);
    }

    /// <summary>
    /// 设置换肤场景的换肤动画
    /// </summary>
    public void SetinitialSkinName(string strname)
    {
        // This only changes the field; Initialize below rebuilds the skeleton so the new skin
        // takes effect.
        Graphic.initialSkinName = strname;
    }

    /// <summary>
    /// 播放动画函数
    /// </summary>
    /// <param name="strname">动画名字</param>
    /// <param name="isLoop">循环状态：需要循环改为true</param>
    public void SetAnimation(int index, string strname, bool isLoop)
    {
        Graphic.AnimationState.SetAnimation(index, strname, isLoop);
    }

    /// <summary>
    /// 动画播放完成之后可以继续播放一个动画
    /// </summary>
    /// <param name="strname">动画名字</param>
    /// <param name="isLoop">循环状态：需要循环改为true</param>
    /// <param name="delay">延迟多少秒之后播放这个动画</param>
    public void AddAnimation(int index, string strname, bool isLoop, float delay)
    {
        // This queues behind the last entry on that track instead of replacing it, unlike
        // SetAnimation.
        Graphic.AnimationState.AddAnimation(index, strname, isLoop, delay);
    }

   


    #region 扩展：定义函数，目的是需要动画播放的时候播放，需要停止播放的时候关闭播放，用这个函数等效于挂在上Animation Player的时候的Play on wake效果
    /// <param name="isLoop">确定这个spine动画是否是循环播放的动画（有的动画的播放方式不是循环播放的方式：只会播放一次）</param>
    public void SetstartingLoop(bool isLoop)
    {
        Graphic.startingLoop = isLoop;
    }

    public bool GetstartingLoop()
    {
        return Graphic.startingLoop;
    }
    public void SetFeiself()
    {
        // This flips the starting loop flag relative to its current value.
        Graphic.startingLoop = !Graphic.startingLoop;
    }
    #endregion

    
    public void Initialize(bool overwrite)
    {        
        // This rebuilds the skeleton so settings such as initialSkinName and startingLoop are
        // applied again.
        this.Graphic.Initialize(true);
    }

}
