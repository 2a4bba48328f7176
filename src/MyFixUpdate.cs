using System;
using UnityEngine;

public class MyFixUpdate : MonoBehaviour
{
    public Action MyFixAc;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        // Runs once per physics step. With no subscriber, nothing is invoked.
        MyFixAc?.Invoke();
    }
}
