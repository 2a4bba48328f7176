/*
 * A component holding one public integer, LastTarget, for other code.
 */
using UnityEngine;

public class ScrollNumber : MonoBehaviour
{
    public int LastTarget;
}
