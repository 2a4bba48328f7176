/*
 * Holds Inspector references to a treasure box's display root, its animation and its effects.
 */
using UnityEngine;
using DG.Tweening;

public class PirateShipBox : MonoBehaviour {
	public GameObject Go_Root;	//用来显示的Root
	public Animation BoxAni;
	public GameObject Go_LiZi;	//打开宝箱的特效
	public GameObject Go_Glow;	//宝箱底下的特效
}
