using UnityEngine;

/// <summary>
/// Base of the fish kinds; the game drives any fish through these members.
/// </summary>
public abstract class CtGoFish : MonoBehaviour
{
    public abstract void SetAni(string aniName, bool isLoop);

    public abstract void SetAniTime(string aniName, float time);

    public abstract void SetAniTimeSpeed(float speed);

    public abstract void SetBeHitColor(float fBeHitTime);

    public abstract void SetCutoffIce(float fCutoff);

    public abstract void SetIsShowSkin(bool state);
}
