/*
 * Switches a multiplier cell between a lit look and a reset look by activating and deactivating
 * its child objects. The lit state shows the light background, the normal multiplier text and the
 * burst effect, and hides the gray background and the grand-slam text. The reset state swaps the
 * backgrounds back.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class ShowBeiScript : MonoBehaviour
{
    public Transform img_light;            //亮的背景
    public Transform img_gray;            //灰色背景

    public Transform text_bet_normal;        //上面的普通倍率
    public Transform text_bet_grand_slam;    //上面的全图倍率

    public Transform eff_bao_dian;         //爆点特效
   
    /// <summary>
    /// 单个的点亮
    /// </summary>
    public void SetOneLight()
    {
        eff_bao_dian.gameObject.SetActive(true);
        img_light.gameObject.SetActive(true);
        text_bet_normal.gameObject.SetActive(true);
        img_gray.gameObject.SetActive(false);
        text_bet_grand_slam.gameObject.SetActive(false);

    }
    /// <summary>
    /// Does the same as the parameterless version, then writes the label to both texts, so n = 3
    /// gives x3.
    /// </summary>
    public void SetOneLight(int nGeShu)
    {
        eff_bao_dian.gameObject.SetActive(true);
        img_light.gameObject.SetActive(true);
        text_bet_normal.gameObject.SetActive(true);
        img_gray.gameObject.SetActive(false);
        text_bet_grand_slam.gameObject.SetActive(false);
        text_bet_normal.GetComponent<Text>().text="x"+ nGeShu.ToString();
        // The grand-slam text is hidden here but still receives the label, so it already reads the
        // same value if it is shown later.
        text_bet_grand_slam.GetComponent<Text>().text= "x" + nGeShu.ToString();
    }
    public void AllRest()
    {

        img_light.gameObject.SetActive(false);
        img_gray.gameObject.SetActive(true);
        text_bet_normal.gameObject.SetActive(true);
        text_bet_grand_slam.gameObject.SetActive(false);
        // Both states leave the effect active; only the backgrounds and texts differ.
        eff_bao_dian.gameObject.SetActive(true);
    }
}
