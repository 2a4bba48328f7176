/*
 * Pulls particles near the end of their life toward a target transform. Awake sizes a reusable
 * buffer to the system's maximum particle count. Each frame while the system plays, Update copies
 * live particles into the buffer, moves those under the remainingLifetime threshold, and writes
 * back exactly the copied count.
 */
using UnityEngine;

[RequireComponent(typeof(ParticleSystem))]
public class ParMove : MonoBehaviour
{
    ParticleSystem par;
    ParticleSystem.Particle[] arrPar;
    int arrCount;
    public RectTransform target;
    public float speed = 0.1f;
    public float remainingLifetime = 0.1f;
    void Awake()
    {
        par = GetComponent<ParticleSystem>();
        arrPar = new ParticleSystem.Particle[par.main.maxParticles];
    }
    private void OnEnable()
    {
    }
    void Update()
    {
        if (target != null && par != null && par.isPlaying)
        {
            arrCount = par.GetParticles(arrPar);
            for (int i = 0; i < arrCount; i++)
            {
                if (arrPar[i].remainingLifetime < remainingLifetime)
                {
                    // Covers a fixed fraction of the remaining gap each frame; with speed 0.1,
                    // that is 10%.
                    arrPar[i].position = Vector3.Lerp(arrPar[i].position, target.position, speed);
                }
            }
            par.SetParticles(arrPar, arrCount);
        }
    }
    public void Play()
    {
        if (par.isStopped)
        {
            par.Play(true);
        }
    }

}
