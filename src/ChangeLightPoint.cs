using UnityEngine;

public class ChangeLightPoint : MonoBehaviour
{

    // Update is called once per frame
    void Update()
    {
        // Sends the position every frame, so the point tracks movement.
        BmController.instance.SetPoint(transform.position);
    }
}
