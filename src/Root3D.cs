/*
 * Publishes the most recently awakened instance through the static Instance field.
 */
using UnityEngine;

public class Root3D : MonoBehaviour
{
    public static Root3D Instance;
    public Camera cam3D;    //3D相机

    void Awake()
    {
        Instance = this;
    }
}
