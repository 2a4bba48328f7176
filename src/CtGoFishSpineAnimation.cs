/*
 * Drives a Spine SkeletonAnimation fish through the CtGoFish hooks. Playback uses animation track
 * 0, and the skeleton's tint color serves both the hit flash and the ice effect. Awake stores the
 * skeleton's starting color. SetBeHitColor and SetCutoffIce both write that one skeleton color, so
 * whichever is called last decides what is shown.
 */
using System;
using Spine;
using Spine.Unity;
using UnityEngine;

public class CtGoFishSpineAnimation : CtGoFish
{

    public SkeletonAnimation AllSkinned;

    void Awake()
    {
        if (AllSkinned == null)
        {
            AllSkinned = GetComponentInChildren<SkeletonAnimation>();
            beforColor = AllSkinned.Skeleton.GetColor();
        }
        else
        {
            beforColor = AllSkinned.Skeleton.GetColor();
        }
    }

    public override void SetAni(string aniName, bool isLoop)
    {
        if (AllSkinned == null)
        {
            return;
        }
        // Track 0 is replaced, so a new name cuts off the running animation.
        AllSkinned.AnimationState.SetAnimation(0, aniName, isLoop);
    }

    public override void SetAniTime(string aniName, float time)
    {
        if (AllSkinned == null)
        {
            return;
        }
        // The track time is in seconds.
        AllSkinned.AnimationState.SetAnimation(0, aniName, true).TrackTime = time;
    }

    public override void SetAniTimeSpeed(float speed)
    {
        if (AllSkinned.AnimationState == null)
        {
            return;
        }
        // timeScale multiplies the playback speed of the whole skeleton: 2 plays twice as fast and
        // 0 freezes it.
        AllSkinned.timeScale = speed;
    }




    Color beforColor;
    Color hitColor;

    public override void SetBeHitColor(float fBeHitTime)
    {
        if (AllSkinned == null)
        {
            return;
        }

        if (fBeHitTime <= 0)
        {
            AllSkinned.Skeleton.SetColor(beforColor);
        }
        else
        {
            // A white skeleton hit with 0.5 becomes (0.8, 0.5, 0.5, 1).
            hitColor.r = (beforColor.r - 0.2f);
            hitColor.g = beforColor.g - fBeHitTime;
            hitColor.b = beforColor.b - fBeHitTime;
            hitColor.a = 1;
            AllSkinned.Skeleton.SetColor(hitColor);
        }
    }

    public override void SetCutoffIce(float fCutoff)
    {
        try
        {
            if (AllSkinned == null)
            {
                return;
            }

            // Ice fades the skeleton rather than cutting it: alpha becomes 1 - fCutoff, so 0.25
            // gives 0.75. RGB is reset to white, which replaces the stored base color and any hit
            // tint.
            AllSkinned.Skeleton.SetColor(new Color(1, 1, 1, 1 - fCutoff));
        }
        catch (Exception)
        {

        }
    }

    public override void SetIsShowSkin(bool state)
    {
        if (state)
        {
            AllSkinned.gameObject.SetActive(true);
        }
        else
        {
            AllSkinned.gameObject.SetActive(false);
        }
    }
}
