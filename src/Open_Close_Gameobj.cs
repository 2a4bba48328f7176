/*
 * Private methods restart or hide three optional objects. Switching an object off and on again
 * reruns its OnDisable and OnEnable, and null fields are skipped.
 */
using UnityEngine;

public class Open_Close_Gameobj : MonoBehaviour
{
    public GameObject gameobj_WuTi ;
    public GameObject gameobj_WuTi_1 ;
    public GameObject gameobj_WuTi_2 ;
    void Open(){
        gameobj_WuTi?.SetActive(false);
        gameobj_WuTi?.SetActive(true);
    }    
    void Open1(){
        gameobj_WuTi_1?.SetActive(false);
        gameobj_WuTi_1?.SetActive(true);
    }
    void Open2(){
        gameobj_WuTi_2?.SetActive(false);
        gameobj_WuTi_2?.SetActive(true);
    }
    void Close(){
        gameobj_WuTi?.SetActive(false);
        gameobj_WuTi_1?.SetActive(false);
        gameobj_WuTi_2?.SetActive(false);

    }
}
