/*
 * On each enable, tweens the main texture's horizontal offset from 0 to 1 over one second.
 */
using DG.Tweening;
using UnityEngine;

public class ArrowMove : MonoBehaviour
{
    public Renderer ma;

    private void OnEnable()
    {
        DOVirtual.Float(0, 1, 1, f =>
        {
            ma.material.SetTextureOffset("_MainTex", new Vector2(f, 0));
        });
    }
}
