// Stand-in for the Spine runtime: skeleton data with animation durations set up by the host,
// tracks of animations whose time advances and whose completions are reported; nothing is posed or
// drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Spine
{
    // The durations of the skeleton's animations, by name.
    public class SkeletonData
    {
        public readonly Dictionary<string, float> animations = new Dictionary<string, float>();
    }

    public class SpineAnimation
    {
        public SpineAnimation(string name, float duration)
        {
            Name = name;
            Duration = duration;
        }

        public string Name { get; }

        public float Duration { get; }
    }

    public class TrackEntry
    {
        public SpineAnimation Animation { get; internal set; }

        public bool Loop { get; internal set; }

        public float Delay { get; internal set; }

        public float TrackTime { get; set; }
    }

    public class Skeleton
    {
        Color color = Color.white;

        public Skeleton(string skin)
        {
            Skin = skin;
        }

        public string Skin { get; }

        public Color GetColor()
        {
            return color;
        }

        public void SetColor(Color color)
        {
            this.color = color;
        }
    }

    public class AnimationState
    {
        readonly SkeletonData data;
        // Per track: the current entry first, then the queued ones.
        readonly Dictionary<int, List<TrackEntry>> tracks = new Dictionary<int, List<TrackEntry>>();

        public AnimationState(SkeletonData data)
        {
            this.data = data;
        }

        public event Action<TrackEntry> Complete;

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            TrackEntry entry = NewEntry(animationName, loop);
            tracks[trackIndex] = new List<TrackEntry> { entry };
            return entry;
        }

        // A delay of 0 or less counts from the end of the entry before it; on an empty track the
        // entry starts once its delay is over.
        public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay)
        {
            if (GetCurrent(trackIndex) == null)
            {
                TrackEntry first = SetAnimation(trackIndex, animationName, loop);
                first.Delay = delay;
                first.TrackTime = -Math.Max(delay, 0);
                return first;
            }
            List<TrackEntry> queue = tracks[trackIndex];
            TrackEntry entry = NewEntry(animationName, loop);
            entry.Delay = delay > 0 ? delay : queue[queue.Count - 1].Animation.Duration + delay;
            queue.Add(entry);
            return entry;
        }

        public TrackEntry GetCurrent(int trackIndex)
        {
            return tracks.TryGetValue(trackIndex, out List<TrackEntry> queue) ? queue[0] : null;
        }

        public void ClearTracks()
        {
            tracks.Clear();
        }

        public void Update(float delta)
        {
            foreach (List<TrackEntry> queue in tracks.Values.ToList())
            {
                TrackEntry current = queue[0];
                int before = Loops(current);
                current.TrackTime += delta;
                if (Loops(current) > before)
                {
                    Complete?.Invoke(current);
                }
                if (queue.Count > 1 && current.TrackTime >= queue[1].Delay)
                {
                    queue.RemoveAt(0);
                }
            }
        }

        // How many times the entry has come to its end; once at most unless it loops.
        static int Loops(TrackEntry entry)
        {
            float duration = entry.Animation.Duration;
            int loops = duration > 0 && entry.TrackTime > 0 ? (int)(entry.TrackTime / duration) : 0;
            return entry.Loop ? loops : Math.Min(loops, 1);
        }

        TrackEntry NewEntry(string animationName, bool loop)
        {
            if (!data.animations.TryGetValue(animationName, out float duration))
            {
                throw new ArgumentException("Animation not found: " + animationName, nameof(animationName));
            }
            return new TrackEntry { Animation = new SpineAnimation(animationName, duration), Loop = loop };
        }
    }
}
