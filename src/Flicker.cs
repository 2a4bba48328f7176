/*
 * Blinks a target object by toggling its active state each time the elapsed time passes the
 * interval, using the first child if no target is set.
 */
using UnityEngine;

public class Flicker : MonoBehaviour
{
    [Header("频率")]
    public float frequency = 0.1f;
    /// <summary>
    /// Starts at 1, so with an interval below one second the first frame toggles at once.
    /// </summary>
    private float time = 1f;
    public Transform Target;
    void Start()
    {
        if (Target == null)
        {
            Target = transform.GetChild(0);
        }
    }

    // Update is called once per frame
    void Update()
    {
        time += Time.deltaTime;
        if (time > frequency)
        {
            Target.gameObject.SetActive(!Target.gameObject.activeSelf);
            time = 0;
        }
    }
}
