/*
 * Holds a public map from string keys to sprites, empty at creation.
 */
using System.Collections.Generic;
using UnityEngine;

public class DicSprite : MonoBehaviour
{
    public Dictionary<string,Sprite> AllSp=new Dictionary<string, Sprite>();
}
