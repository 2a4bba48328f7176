using UnityEngine;

/// <summary>
/// Drives the light effect's material; ChangeLightPoint hands it the light's position each frame.
/// </summary>
public class BmController : MonoBehaviour
{
    public static BmController instance;
    public Renderer lightEffect;

    void Awake()
    {
        instance = this;
    }

    public void SetPoint(Vector3 point)
    {
        lightEffect.material.SetVector("_Point", point);
    }
}
