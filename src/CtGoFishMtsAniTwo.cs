/*
 * Drives a fish built from several SkinnedMeshRenderers and two legacy Animation components that
 * play in step. Nothing is looked up from children, so every reference comes from the inspector.
 * Awake records each renderer's starting color in beforColor and gives hitColor the same length.
 * The two arrays share their indexing with AllSkinned, and SetBeHitColor walks all three together.
 */
using UnityEngine;

public class CtGoFishMtsAniTwo : CtGoFish
{
    public SkinnedMeshRenderer[] AllSkinned;

    void Awake()
    {
        if (AllSkinned != null)
        {
            hitColor = new Color[AllSkinned.Length];
            beforColor = new Color[AllSkinned.Length];
            for (int i = 0; i < beforColor.Length; i++)
            {
                beforColor[i] = AllSkinned[i].material.color;
            }
        }
    }

    Color[] beforColor;
    Color[] hitColor;

    public Animation Ani;
    public Animation Ani2;

    /// <summary>
    /// The same clip name is started on both components so that the two parts stay in step.
    /// </summary>
    public override void SetAni(string aniName, bool isLoop)
    {
        if (Ani == null)
        {
            return;
        }
        Ani.Play(aniName);
        Ani2.Play(aniName);
    }

    public override void SetAniTime(string aniName, float time)
    {
        if (Ani == null)
        {
            return;
        }
        // The legacy AnimationState time is in seconds. It is set after Play so that it applies to
        // the state that was just started.
        Ani.Play(aniName);
        Ani[aniName].time = time;
    }

    public override void SetAniTimeSpeed(float speed)
    {
        if (Ani == null)
        {
            return;
        }
        // Speed goes to each component's default clip, not to whichever clip SetAni last started.
        Ani[Ani.clip.name].speed = speed;
        Ani2[Ani2.clip.name].speed = speed;
    }

    public override void SetBeHitColor(float fBeHitTime)
    {
        if (AllSkinned.Length == 0)
        {
            return;
        }
        if (fBeHitTime <= 0)
        {
            for (int i = 0; i < AllSkinned.Length; i++)
            {
                AllSkinned[i].materials[0].SetColor("_Color", beforColor[i]);
            }
        }
        else
        {
            for (int i = 0; i < AllSkinned.Length; i++)
            {
                // Unlike the other variants, red is kept: a base of (1, 1, 1) with 0.4 gives (1,
                // 0.6, 0.6, 1). Each renderer tints from its own base color, and only its first
                // material is set.
                hitColor[i].r = beforColor[i].r;
                hitColor[i].g = beforColor[i].g - fBeHitTime;
                hitColor[i].b = beforColor[i].b - fBeHitTime;
                hitColor[i].a = 1;
                AllSkinned[i].materials[0].SetColor("_Color", hitColor[i]);
            }
        }
    }

    public override void SetCutoffIce(float fCutoff)
    {
        if (AllSkinned.Length == 0)
        {
            return;
        }
        for (int i = 0; i < AllSkinned.Length; i++)
        {
            // Renderers with a single material are skipped. On a renderer with several materials,
            // only the last one gets the ice value.
            Material[] mats = AllSkinned[i].materials;
            if (mats.Length > 1)
                mats[mats.Length - 1].SetFloat("_CutoffIce", fCutoff);
        }
    }

    public override void SetIsShowSkin(bool state)
    {
        if (state)
        {
            for (int i = 0; i < AllSkinned.Length; i++)
            {
                AllSkinned[i].gameObject.SetActive(true);
            }
        }
        else
        {
            for (int i = 0; i < AllSkinned.Length; i++)
            {
                AllSkinned[i].gameObject.SetActive(false);
            }
        }
    }
}
