/*
 * Offers the same hooks as the single-material Animator fish, but for a SkinnedMeshRenderer that
 * carries several materials. Awake stores one base color per material slot, indexed in step with
 * AllSkinned.materials. SetBeHitColor restores each slot from its own entry, but it works out the
 * hit tint from slot 0 alone and applies that tint to every slot.
 */
using System;
using UnityEngine;

public class CtGoFishAnimatorMts : CtGoFish
{
    public Animator Ani;
    public SkinnedMeshRenderer AllSkinned;
   
    void Awake()
    {
        if (Ani == null)
        {
            Ani = GetComponentInChildren<Animator>();
        }
        if (AllSkinned == null)
        {
            AllSkinned = GetComponentInChildren<SkinnedMeshRenderer>();           
        }
        // Sized from the material count at Awake. SetBeHitColor indexes it with the renderer's
        // current material count as the loop bound, so that count must not grow afterwards.
        beforColor = new Color[AllSkinned.materials.Length];
        for (int i = 0; i < AllSkinned.materials.Length; i++)
        {
            beforColor[i] = AllSkinned.materials[i].color;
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

    Color[] beforColor;
    Color hitColor;

    public override void SetBeHitColor(float fBeHitTime)
    {
        if (AllSkinned == null)
        {
            return;
        }
        if (fBeHitTime <= 0)
        {            
            for (int i = 0; i < AllSkinned.materials.Length; i++)
            {
                AllSkinned.materials[i].SetColor("_Color", beforColor[i]);
            }
            
        }
        else
        {
            // Only the first material's base color feeds the tint. A base of (0.9, 0.6, 0.4) with
            // 0.1 gives (0.7, 0.5, 0.3, 1) on every slot.
            hitColor.r = (beforColor[0].r - 0.2f);
            hitColor.g = beforColor[0].g - fBeHitTime;
            hitColor.b = beforColor[0].b - fBeHitTime;
            hitColor.a = 1;
            for (int i = 0; i < AllSkinned.materials.Length; i++)
            {
                AllSkinned.materials[i].SetColor("_Color", hitColor);
            }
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
            // The last material gets the ice value when there are several. An empty array raises
            // an index error, which the catch swallows.
            if (AllSkinned.materials.Length>1)
                AllSkinned.materials[AllSkinned.materials.Length-1].SetFloat("_CutoffIce", fCutoff);
            else
                AllSkinned.materials[0].SetFloat("_CutoffIce", fCutoff);
        }
        catch (Exception)
        {

        }
    }

    /// <summary>
    /// Toggles the renderer's GameObject, which also hides any child objects under it.
    /// </summary>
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
