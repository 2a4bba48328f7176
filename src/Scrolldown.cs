/*
 * Hides this object when its child button named btn_mask is clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scrolldown : MonoBehaviour
{
    Button btn_mask;

    void Awake()
    {

        btn_mask = transform.Find("btn_mask").GetComponent<Button>();
        btn_mask.onClick.AddListener(() =>
         {

             // This deactivates the whole object, not just the button.
             gameObject.SetActive(false);
         });
    }
}
