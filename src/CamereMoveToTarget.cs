/*
 * Every frame, places this object at the target's position plus a fixed offset.
 */
using UnityEngine;

public class CamereMoveToTarget : MonoBehaviour
{ 
    public Transform Target;
    public Vector3 vOffest;
    void Start()
    {
    }
    void Update()
    {
        this.transform.position = Target.position+vOffest;
    }
}
