/*
 * Drives the highlight effects of one prize slot by switching child objects on and off, and uses
 * DOTween delayed calls to turn brief highlights back off. The Set_ methods only turn effects on.
 * AllEffectClose resets the slot by hiding each assigned effect and showing the img_prize child,
 * so calling it between highlights stops effects from piling up. Slots named 0 and 9 are handled
 * differently.
 */
using DG.Tweening;
using UnityEngine;

public class ItemScript : MonoBehaviour
{
    public Transform img_choose_bg;
    public Transform eff_beijingglow;
    public Transform eff_light;
    public Transform eff_blinklight_loop;
    public Transform eff_blinklight_chose;
    public Transform eff_breath;
    public Transform eff_change;
    public Transform eff_change_close;

    /// <summary>
    /// Flashes the background and light for 0.05 seconds. The delayed call still runs if another
    /// method turns them on again in the meantime, so a later highlight can be cut short.
    /// </summary>
    public void Set_Choose_bg()
    {
        img_choose_bg.gameObject.SetActive(true);
        eff_light.gameObject.SetActive(true);
        DOVirtual.DelayedCall(0.05f, () =>
        {
            eff_light.gameObject.SetActive(false);
            img_choose_bg.gameObject.SetActive(false);
        });
    }

    /// <summary>
    /// Works like Set_Choose_bg, but the caller chooses the duration in seconds.
    /// </summary>
    public void Set_Choose_More_bg(float time)
    {
        img_choose_bg.gameObject.SetActive(true);
        eff_light.gameObject.SetActive(true);
        DOVirtual.DelayedCall(time, () =>
        {
            eff_light.gameObject.SetActive(false);
            img_choose_bg.gameObject.SetActive(false);
        });
    }

    public void Set_Choose_NoHide()
    {
        img_choose_bg.gameObject.SetActive(true);
        eff_light.gameObject.SetActive(true);
    }

    /// <summary>
    /// For the slot named 0 with eff_change assigned, it also shows eff_change, plays its named
    /// Animation clip and hides img_prize two seconds later; img_prize stays hidden until
    /// AllEffectClose runs.
    /// </summary>
    public void Set_Target()
    {
        img_choose_bg.gameObject.SetActive(true);
        eff_light.gameObject.SetActive(true);
        eff_blinklight_loop.gameObject.SetActive(true);
        if (name == "0" && eff_change != null)
        {
            eff_change.gameObject.SetActive(true);
            DOVirtual.DelayedCall(2f, () =>
            {
                transform.Find("img_prize").gameObject.SetActive(false);
            });
            eff_change.GetComponent<Animation>().Play("UIPSlotNezha_anim_wenhao");
        }
    }

    /// <summary>
    /// Works like Set_Target without the eff_change sequence; slots 0 and 9 also skip the looping
    /// blink.
    /// </summary>
    public void Set_TargetNoWen()
    {
        if (name == "0" || name == "9")
        {
            img_choose_bg.gameObject.SetActive(true);
            eff_light.gameObject.SetActive(true);
        }
        else
        {
            img_choose_bg.gameObject.SetActive(true);
            eff_light.gameObject.SetActive(true);
            eff_blinklight_loop.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Flashes for 0.2 seconds. Set_FlashTargetEnd leaves the same two effects on and adds the
    /// loop.
    /// </summary>
    public void Set_FlashTarget()
    {
        img_choose_bg.gameObject.SetActive(true);
        eff_light.gameObject.SetActive(true);
        DOVirtual.DelayedCall(0.2f, () =>
        {
            img_choose_bg.gameObject.SetActive(false);
            eff_light.gameObject.SetActive(false);
        });
    }

    public void Set_FlashTargetEnd()
    {
        img_choose_bg.gameObject.SetActive(true);
        eff_light.gameObject.SetActive(true);
        eff_blinklight_loop.gameObject.SetActive(true);
    }

    /// <summary>
    /// img_prize is found by name and must exist. Each effect field is null-checked here, while the
    /// Set_ methods need img_choose_bg, eff_light and eff_blinklight_loop to be assigned.
    /// </summary>
    public void AllEffectClose()
    {
        transform.Find("img_prize").gameObject.SetActive(true);
        if (img_choose_bg != null)
        {
            img_choose_bg.gameObject.SetActive(false);
        }

        if (eff_light != null)
        {
            eff_light.gameObject.SetActive(false);
        }

        if (eff_beijingglow != null)
        {
            eff_beijingglow.gameObject.SetActive(false);
        }
        if (eff_blinklight_loop != null)
        {
            eff_blinklight_loop.gameObject.SetActive(false);
        }
        if (eff_blinklight_chose != null)
        {
            eff_blinklight_chose.gameObject.SetActive(false);
        }

        if (eff_breath != null)
        {
            eff_breath.gameObject.SetActive(false);
        }
        if (eff_change != null)
        {
            eff_change.gameObject.SetActive(false);
        }
        if (eff_change_close != null)
        {
            eff_change_close.gameObject.SetActive(false);
        }

    }
}
