/*
 * ChangeEvent restarts the assigned object by deactivating and then reactivating it. DouPingEvent
 * caches the Animator on Root3D.Instance.cam3D on first use and plays its cattle_shaker state.
 */
using UnityEngine;

public class PlayBossEvent : MonoBehaviour
{
    public GameObject Go;
    private Animator AniShaker;

    public void ChangeEvent()
    {
        if (Go != null)
        {
            Go.SetActive(false);
            Go.SetActive(true);
        }
    }

    public void DouPingEvent()
    {
        if (AniShaker == null)
        {
            AniShaker = Root3D.Instance.cam3D.GetComponent<Animator>();
        }
        AniShaker.Play("cattle_shaker");
    }
}
