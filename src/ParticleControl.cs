/*
 * Forwards play, stop and pause calls to the particle system assigned in the Inspector.
 */
using UnityEngine;

public class ParticleControl : MonoBehaviour
{
    public ParticleSystem particalSys;
    void Awake()
    {
        
    }

    public void Play()
    {
        particalSys.Play();
    }
    
    public void Stop()
    {
        particalSys.Stop();
    }
    
    public void Pause()
    {
        particalSys.Pause();
    }
}
