// Stand-in for the Unity engine: a particle system that holds its particles and play state; it
// does not simulate them.
using System;

namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        Particle[] particles = new Particle[0];
        int maxParticles = 1000;
        bool isPaused;

        public struct MainModule
        {
            readonly ParticleSystem system;

            internal MainModule(ParticleSystem system)
            {
                this.system = system;
            }

            public int maxParticles
            {
                get { return system.maxParticles; }
                set { system.maxParticles = value; }
            }
        }

        public struct Particle
        {
            public Vector3 position { get; set; }

            public float remainingLifetime { get; set; }
        }

        public MainModule main
        {
            get { return new MainModule(this); }
        }

        public bool isPlaying { get; private set; }

        public bool isStopped
        {
            get { return !isPlaying && !isPaused; }
        }

        public int GetParticles(Particle[] particles)
        {
            int count = Math.Min(this.particles.Length, particles.Length);
            Array.Copy(this.particles, particles, count);
            return count;
        }

        public void SetParticles(Particle[] particles, int size)
        {
            this.particles = new Particle[Math.Min(size, maxParticles)];
            Array.Copy(particles, this.particles, this.particles.Length);
        }

        public void Play()
        {
            Play(true);
        }

        /// <summary>
        /// withChildren is ignored, so child particle systems are not started, unlike Unity, where
        /// Play(true) also plays them.
        /// </summary>
        public void Play(bool withChildren)
        {
            isPlaying = true;
            isPaused = false;
        }

        public void Stop()
        {
            isPlaying = false;
            isPaused = false;
        }

        public void Pause()
        {
            isPlaying = false;
            isPaused = true;
        }
    }
}
