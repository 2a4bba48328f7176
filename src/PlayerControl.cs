/*
 * Moves Main_Character in steps while W, S, A or D is held, and each step is a short linear
 * DOTween on one local axis. W and S shift local x by plus and minus main_Speed, A and D shift
 * local z the same way, and every step pins local y to 0.53. Each key has a flag that stays set
 * while that key's tween runs. Holding a key therefore starts the next step only after the
 * previous one completes, and a running opposite-direction step blocks a new one.
 */
using UnityEngine;
using DG.Tweening;
public class PlayerControl : MonoBehaviour
{
    public GameObject Main_Character;
    public float main_Speed;
    public float main_Time;
    /// <summary>
    /// Set when a step starts and cleared in the tween's OnComplete; Update reads these flags to
    /// avoid stacking steps on one axis and to keep opposite keys apart.
    /// </summary>
    bool isWDown = false;
    bool isSDown = false;
    bool isADown = false;
    bool isDDown = false;
    void Start()
    {
        // These assignments replace whatever the Inspector held, so each step covers 5 units in
        // 0.05 seconds.
        main_Speed = 5;
        main_Time = 0.05f;
        Debug.Log("KAISHI");
    }
    // Update is called once per frame
    void Update()
    {
       if(Input.GetKey(KeyCode.W)&&isWDown==false)
        {
            Debug.Log("KAISHI");
            if(isSDown==true)
            {
                // return leaves Update entirely, so while S is moving, a held W also stops A and D
                // from being checked this frame.
                return;
            }
            isWDown = true;
            DOTween.To(endValue =>
            {
                // The setter rebuilds the whole position on each tick and reads the current z, so
                // a concurrent A or D step on z is kept; the start value is the x captured when
                // the step began. From x = 0 the step runs x from 0 to 5, and the next held frame
                // after it completes starts 5 to 10.
                Main_Character.transform.localPosition = new Vector3(endValue, 0.53f, Main_Character.transform.localPosition.z);
            }, Main_Character.transform.localPosition.x, Main_Character.transform.localPosition.x+ main_Speed, main_Time).SetEase(Ease.Linear).OnComplete(() => {
               isWDown = false;
            });
        }
       if (Input.GetKey(KeyCode.S)&&isSDown==false)
        {
            Debug.Log("KAISHI");
            if (isWDown == true)
            {
                return;
            }
            isSDown = true;
            DOTween.To(endValue =>
            {
                Main_Character.transform.localPosition = new Vector3(endValue, 0.53f, Main_Character.transform.localPosition.z);
            }, Main_Character.transform.localPosition.x, Main_Character.transform.localPosition.x - main_Speed, main_Time).SetEase(Ease.Linear).OnComplete(() => {
                isSDown = false;
            });
        }
        if (Input.GetKey(KeyCode.A) && isADown == false)
        {
            Debug.Log("KAISHI");
            if (isDDown == true)
            {
                return;
            }
            isADown = true;
            DOTween.To(endValue =>
            {
                Main_Character.transform.localPosition = new Vector3(Main_Character.transform.localPosition.x, 0.53f, endValue);
            }, Main_Character.transform.localPosition.z, Main_Character.transform.localPosition.z + main_Speed, main_Time).SetEase(Ease.Linear).OnComplete(() => {
                isADown = false;
            });
        }
        if (Input.GetKey(KeyCode.D) && isDDown == false)
        {
            Debug.Log("KAISHI");
            if (isADown == true)
            {
                return;
            }
            isDDown = true;
            DOTween.To(endValue =>
            {
                Main_Character.transform.localPosition = new Vector3(Main_Character.transform.localPosition.x, 0.53f, endValue);
            }, Main_Character.transform.localPosition.z, Main_Character.transform.localPosition.z - main_Speed, main_Time).SetEase(Ease.Linear).OnComplete(() => {
                isDDown = false;
            });
        }
    }
}
