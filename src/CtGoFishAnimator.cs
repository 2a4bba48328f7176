/*
 * Drives a fish that is animated by a Unity Animator and drawn by one SkinnedMeshRenderer, through
 * the CtGoFish hooks for animation, hit tint, ice cutoff and visibility. Awake fills unassigned
 * references from child objects and records the material's starting color. SetBeHitColor tints
 * from that color and restores it, so Awake has to run before the first hit tint.
 */
using System;
using UnityEngine;

public class CtGoFishAnimator : CtGoFish
{
    public Animator Ani;
    public SkinnedMeshRenderer AllSkinned;

    /// <summary>
    /// References set in the inspector are kept; only missing ones are searched for in children.
    /// </summary>
    void Awake()
    {
        if (Ani == null)
        {
            Ani = GetComponentInChildren<Animator>();
        }
        if (AllSkinned == null)
        {
            AllSkinned = GetComponentInChildren<SkinnedMeshRenderer>();
            beforColor = AllSkinned.material.color;
        }
        else
        {
            beforColor = AllSkinned.material.color;
        }


    }

    public override void SetAni(string aniName, bool isLoop)
    {
        if (AllSkinned == null)
        {
            return;
        }
        Ani.Play(aniName);
    }

    public override void SetAniTime(string aniName, float time)
    {
        if (Ani == null)
        {
            return;
        }
        // Plays on layer 0. The third argument of Animator.Play is normalized time, so 0.5 starts
        // halfway through the state.
        Ani.Play(aniName, 0, time);
    }

    public override void SetAniTimeSpeed(float speed)
    {
        if (Ani == null)
        {
            return;
        }
        Ani.speed = speed;
    }

    Color beforColor;
    Color hitColor;

    /// <summary>
    /// A positive value darkens from the stored color, with red always dropping by a fixed 0.2: a
    /// white base with 0.3 gives (0.8, 0.7, 0.7, 1). Zero or below puts the stored color back.
    /// </summary>
    public override void SetBeHitColor(float fBeHitTime)
    {
        if (AllSkinned == null)
        {
            return;
        }
        if (fBeHitTime <= 0)
        {
            AllSkinned.material.SetColor("_Color", beforColor);
        }
        else
        {
            hitColor.r = (beforColor.r - 0.2f);
            hitColor.g = beforColor.g - fBeHitTime;
            hitColor.b = beforColor.b - fBeHitTime;
            hitColor.a = 1;
            AllSkinned.material.SetColor("_Color", hitColor);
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
            // With several materials the ice value goes to the last one, otherwise to the only
            // one. An index error on an empty materials array is caught below and ignored.
            if (AllSkinned.materials.Length > 1)
                AllSkinned.materials[AllSkinned.materials.Length - 1].SetFloat("_CutoffIce", fCutoff);
            else
                AllSkinned.materials[0].SetFloat("_CutoffIce", fCutoff);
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
