// Stand-in for Spine's Unity components: the skeleton components hold a skeleton and its animation
// state, whose time advances in their Update; nothing is drawn.
using UnityEngine;

namespace Spine.Unity
{
    public class SkeletonRenderer : MonoBehaviour
    {
        public SkeletonData skeletonData = new SkeletonData();
        public string initialSkinName;
        public string startingAnimation;
        public bool startingLoop;
        public float timeScale = 1;

        Skeleton skeleton;
        AnimationState state;

        // Reading the skeleton or its state initializes the component, as Spine does.
        public Skeleton Skeleton
        {
            get
            {
                Initialize(false);
                return skeleton;
            }
        }

        public AnimationState AnimationState
        {
            get
            {
                Initialize(false);
                return state;
            }
        }

        void Awake()
        {
            Initialize(false);
        }

        void Update()
        {
            state?.Update(Time.deltaTime * timeScale);
        }

        // Rebuilds the skeleton with the initial skin and starts the starting animation.
        public void Initialize(bool overwrite)
        {
            if (skeleton != null && !overwrite)
            {
                return;
            }
            skeleton = new Skeleton(initialSkinName);
            state = state ?? new AnimationState(skeletonData);
            state.ClearTracks();
            if (!string.IsNullOrEmpty(startingAnimation))
            {
                state.SetAnimation(0, startingAnimation, startingLoop);
            }
        }

        public void Clear()
        {
            skeleton = null;
            state = null;
        }
    }

    public class SkeletonAnimation : SkeletonRenderer
    {
    }

    public class SkeletonGraphic : SkeletonRenderer
    {
    }

    public class BoneFollowerGraphic : MonoBehaviour
    {
    }
}
