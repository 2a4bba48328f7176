// Stand-in for the Unity engine: animation state only (Animator, legacy Animation); no clip is
// sampled.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationClip : Object
    {
    }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
    }

    public struct AnimatorStateInfo
    {
        readonly int nameHash;

        internal AnimatorStateInfo(string name, float normalizedTime)
        {
            nameHash = Animator.StringToHash(name ?? "");
            this.normalizedTime = normalizedTime;
        }

        public float normalizedTime { get; }

        public bool IsName(string name)
        {
            return Animator.StringToHash(name) == nameHash;
        }
    }

    public struct AnimatorClipInfo
    {
        public AnimationClip clip { get; internal set; }
    }

    // The members that UnityEngine_Animator_Binding looks up are all declared here.
    public class Animator : Behaviour
    {
        string state;
        float stateTime;
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        readonly Dictionary<int, float> layerWeights = new Dictionary<int, float>();

        public float speed { get; set; } = 1;

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }

        public void Play(string stateName)
        {
            Play(stateName, 0, 0);
        }

        /// <summary>
        /// The layer is ignored, and the stored time never advances, so GetCurrentAnimatorStateInfo
        /// keeps returning the normalizedTime given here, unlike Unity, which plays the state on.
        /// </summary>
        public void Play(string stateName, int layer, float normalizedTime)
        {
            state = stateName;
            stateTime = normalizedTime;
        }

        public void SetBool(string name, bool value)
        {
            parameters[name] = value;
        }

        public bool GetBool(string name)
        {
            return parameters.TryGetValue(name, out object value) && (bool)value;
        }

        public void SetInteger(string name, int value)
        {
            parameters[name] = value;
        }

        public void SetLayerWeight(int layerIndex, float weight)
        {
            layerWeights[layerIndex] = weight;
        }

        /// <summary>
        /// A simple multiply-by-31 hash, not Unity's, so state IDs taken from a Unity build will
        /// not match these.
        /// </summary>
        public static int StringToHash(string name)
        {
            int hash = 0;
            foreach (char c in name)
            {
                hash = hash * 31 + c;
            }
            return hash;
        }

        // A state is a clip of the controller.
        public bool HasState(int layerIndex, int stateID)
        {
            return FindClip(clip => StringToHash(clip.name) == stateID) != null;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo(state, stateTime);
        }

        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex)
        {
            AnimationClip clip = FindClip(c => c.name == state);
            return clip == null ? new AnimatorClipInfo[0] : new[] { new AnimatorClipInfo { clip = clip } };
        }

        AnimationClip FindClip(Predicate<AnimationClip> match)
        {
            return runtimeAnimatorController == null ? null : Array.Find(runtimeAnimatorController.animationClips, match);
        }
    }

    public class AnimationState
    {
        public float time { get; set; }

        public float speed { get; set; } = 1;
    }

    // Legacy animation: clips by name, each with its own state.
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string playing;

        public AnimationClip clip { get; set; }

        public AnimationState this[string name]
        {
            get { return states.TryGetValue(name, out AnimationState state) ? state : null; }
        }

        /// <summary>
        /// The clip argument is ignored; only a state under newName is made.
        /// </summary>
        public void AddClip(AnimationClip clip, string newName)
        {
            states[newName] = new AnimationState();
        }

        public bool Play(string animation)
        {
            if (!states.ContainsKey(animation))
            {
                Debug.LogError("The animation state " + animation + " could not be played because it couldn't be found!");
                return false;
            }
            playing = animation;
            return true;
        }

        /// <summary>
        /// Stays true after Play until another state plays, since nothing here ends a clip as Unity
        /// does.
        /// </summary>
        public bool IsPlaying(string name)
        {
            return playing == name;
        }
    }
}
