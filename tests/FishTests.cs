/*
 * Checks that each of the six CtGoFish kinds responds to the same base-class calls, reading the
 * result back from whichever engine part that kind drives: the Animator, the two legacy
 * Animations, a Spine renderer, the skinned materials or the body object itself. Make builds an
 * inactive root with a child body that carries every kind's parts, adds the fish, wires the fields
 * that two kinds need, and only then activates the root. The reading helpers choose a component by
 * the fish's runtime type and look it up on the body field that Make sets, so every test calls
 * Make before using them.
 */
using System;
using Spine.Unity;
using UnityEngine;
using Xunit;

public class FishTests
{
    /// <summary>
    /// Feeds the theories that every fish kind must pass, one run per type.
    /// </summary>
    public static TheoryData<Type> Kinds = new TheoryData<Type>
    {
        typeof(CtGoFishAnimator), typeof(CtGoFishAnimatorMts), typeof(CtGoFishMtsAniTwo),
        typeof(CtGoFishSpineAnimation), typeof(CtGoFishSpineAnimator), typeof(CtGoFishSpineGraphic),
    };

    /// <summary>
    /// Set by the latest Make call; xUnit builds a new class instance per test, so the helpers
    /// always read the fish made in the current test.
    /// </summary>
    GameObject body;

    // A fish of that kind on a body that carries every kind's parts.
    CtGoFish Make(Type kind, int materials = 2)
    {
        // Creating the root inactive means the fish added below starts up only when the root is
        // activated at the end, after every part and field is in place.
        GameObject root = Scene.Make("fish", active: false);
        body = Scene.Make("body", root);
        body.AddComponent<Animator>();
        var skin = Scene.Renderer<SkinnedMeshRenderer>(body, materials);
        // Slot 1 is made black so that a tint computed from slot zero can be told apart from one
        // computed per slot, and so that restoring puts back each slot's own colour.
        if (materials > 1)
        {
            skin.sharedMaterials[1].color = new Color(0, 0, 0, 1);
        }
        // Two separate Animations back the Ani and Ani2 fields of CtGoFishMtsAniTwo, so each field
        // can be checked on its own.
        Animation ani = body.AddComponent<Animation>(), ani2 = body.AddComponent<Animation>();
        foreach (Animation animation in new[] { ani, ani2 })
        {
            // Each Animation gets "swim" as its default clip and also registers "die", which is
            // the clip that the tests play and seek.
            animation.clip = new AnimationClip { name = "swim" };
            animation.AddClip(animation.clip, "swim");
            animation.AddClip(new AnimationClip { name = "die" }, "die");
        }
        foreach (SkeletonRenderer spine in new SkeletonRenderer[] { body.AddComponent<SkeletonAnimation>(), body.AddComponent<SkeletonGraphic>() })
        {
            // Both Spine renderers know the same two names, so any Spine kind can play "swim" and
            // "die".
            spine.skeletonData.animations["swim"] = 1;
            spine.skeletonData.animations["die"] = 2;
        }
        var fish = (CtGoFish)root.AddComponent(kind);
        // CtGoFishSpineAnimator drives the body's Animator as well as a skeleton, so it is given
        // that Animator here.
        if (fish is CtGoFishSpineAnimator withAnimator)
        {
            withAnimator.Ani = body.GetComponent<Animator>();
        }
        // CtGoFishMtsAniTwo is handed the renderer and both Animations by field instead of finding
        // them itself.
        if (fish is CtGoFishMtsAniTwo two)
        {
            two.AllSkinned = new[] { skin };
            two.Ani = ani;
            two.Ani2 = ani2;
        }
        root.SetActive(true);
        return fish;
    }

    SkeletonRenderer Spine(CtGoFish fish)
    {
        // Only CtGoFishSpineGraphic uses the SkeletonGraphic; the other Spine kinds,
        // CtGoFishSpineAnimator included, read the SkeletonAnimation.
        return fish is CtGoFishSpineGraphic ? body.GetComponent<SkeletonGraphic>() : body.GetComponent<SkeletonAnimation>();
    }

    bool IsPlaying(CtGoFish fish, string name)
    {
        // CtGoFishMtsAniTwo counts as playing only when both Animations play the name. The two
        // Animator kinds check layer 0's current state. The three Spine kinds fall to default and
        // compare track 0's animation name.
        switch (fish)
        {
            case CtGoFishMtsAniTwo two:
                return two.Ani.IsPlaying(name) && two.Ani2.IsPlaying(name);
            case CtGoFishAnimator _:
            case CtGoFishAnimatorMts _:
                return body.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(name);
            default:
                return Spine(fish).AnimationState.GetCurrent(0).Animation.Name == name;
        }
    }

    float Speed(CtGoFish fish)
    {
        // For CtGoFishMtsAniTwo the speed is read from the "swim" state of the first Animation,
        // whichever clip is playing.
        switch (fish)
        {
            case CtGoFishMtsAniTwo two:
                return two.Ani["swim"].speed;
            case CtGoFishAnimator _:
            case CtGoFishAnimatorMts _:
                return body.GetComponent<Animator>().speed;
            default:
                return Spine(fish).timeScale;
        }
    }

    Color Tint(CtGoFish fish, int slot = 0)
    {
        // Whether the type name contains "Spine" decides the source: the skeleton colour for the
        // three Spine kinds, or otherwise the instanced material at the given slot.
        return fish.GetType().Name.Contains("Spine") ? Spine(fish).Skeleton.GetColor() : body.GetComponent<SkinnedMeshRenderer>().materials[slot].color;
    }

    static void AssertColor(Color expected, Color actual)
    {
        // The colours are compared channel by channel within 1e-4, because results such as 1 - 0.3
        // are not exact in float.
        Assert.Equal(new[] { expected.r, expected.g, expected.b, expected.a }, new[] { actual.r, actual.g, actual.b, actual.a }, (x, y) => Math.Abs(x - y) < 1e-4f);
    }

    [Theory]
    [MemberData(nameof(Kinds))]
    public void PlaysAndSpeedsUpThroughTheBase(Type kind)
    {
        CtGoFish fish = Make(kind);

        // The clip change and the doubled speed both go through the base type and must both be
        // visible afterwards.
        fish.SetAni("die", false);
        fish.SetAniTimeSpeed(2);

        Assert.True(IsPlaying(fish, "die"));
        Assert.Equal(2, Speed(fish));
    }

    [Theory]
    [InlineData(typeof(CtGoFishAnimator))]
    [InlineData(typeof(CtGoFishAnimatorMts))]
    [InlineData(typeof(CtGoFishSpineAnimator))]
    public void SetAniTimeSeeksTheAnimatorByNormalizedTime(Type kind)
    {
        // Animator kinds seek by normalized time, so 0.5 means halfway through the "die" state.
        // CtGoFishSpineAnimator is listed here because its seek also goes to the Animator.
        Make(kind).SetAniTime("die", 0.5f);

        AnimatorStateInfo state = body.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
        Assert.True(state.IsName("die"));
        Assert.Equal(0.5f, state.normalizedTime);
    }

    [Theory]
    [InlineData(typeof(CtGoFishSpineAnimation))]
    [InlineData(typeof(CtGoFishSpineGraphic))]
    public void SpineFishSeeksTheTrackInSeconds(Type kind)
    {
        CtGoFish fish = Make(kind);

        // Spine kinds seek in seconds: 1.5 must appear unchanged as TrackTime on track 0.
        fish.SetAniTime("die", 1.5f);

        Assert.True(IsPlaying(fish, "die"));
        Assert.Equal(1.5f, Spine(fish).AnimationState.GetCurrent(0).TrackTime);
    }

    [Fact]
    public void LegacyFishSeeksOnlyTheFirstAnimationInSeconds()
    {
        var fish = (CtGoFishMtsAniTwo)Make(typeof(CtGoFishMtsAniTwo));

        // Only Ani is seeked and played, so Ani2's "die" state keeps time 0.
        fish.SetAniTime("die", 1.5f);

        Assert.True(fish.Ani.IsPlaying("die"));
        Assert.Equal(1.5f, fish.Ani["die"].time);
        Assert.Equal(0, fish.Ani2["die"].time);
    }

    [Theory]
    [InlineData(typeof(CtGoFishAnimator), 0.8f)]
    [InlineData(typeof(CtGoFishAnimatorMts), 0.8f)]
    [InlineData(typeof(CtGoFishMtsAniTwo), 1f)]
    [InlineData(typeof(CtGoFishSpineAnimation), 0.8f)]
    [InlineData(typeof(CtGoFishSpineAnimator), 0.8f)]
    [InlineData(typeof(CtGoFishSpineGraphic), 0.8f)]
    public void HitTintsFromTheAwakeColourAndRestoresIt(Type kind, float red)
    {
        CtGoFish fish = Make(kind);

        // A hit value of 0.5 gives green and blue of 1 - 0.5 = 0.5 with red at 0.8 (1 for
        // CtGoFishMtsAniTwo). A value of 0 must bring back the white colour that the fish had at
        // start.
        fish.SetBeHitColor(0.5f);
        AssertColor(new Color(red, 0.5f, 0.5f, 1), Tint(fish));
        fish.SetBeHitColor(0);
        AssertColor(Color.white, Tint(fish));
    }

    [Fact]
    public void HitOnSeveralMaterialsTintsEverySlotFromSlotZero()
    {
        CtGoFish fish = Make(typeof(CtGoFishAnimatorMts));

        fish.SetBeHitColor(0.3f);
        // Slot 1 starts black, yet a hit of 0.3 turns it to (0.8, 0.7, 0.7), which is the white
        // slot zero tinted. Clearing the hit restores slot 1 to its own black.
        AssertColor(new Color(0.8f, 0.7f, 0.7f, 1), Tint(fish, 1));
        fish.SetBeHitColor(0);
        AssertColor(new Color(0, 0, 0, 1), Tint(fish, 1));
    }

    [Theory]
    [InlineData(typeof(CtGoFishAnimator), 1, 0)]
    [InlineData(typeof(CtGoFishAnimator), 3, 2)]
    [InlineData(typeof(CtGoFishAnimatorMts), 3, 2)]
    [InlineData(typeof(CtGoFishMtsAniTwo), 3, 2)]
    [InlineData(typeof(CtGoFishMtsAniTwo), 1, -1)]
    public void IceGoesOnTheLastMaterial(Type kind, int materials, int iced)
    {
        // iced is the slot expected to hold the ice value, with -1 for none. With one material the
        // Animator kind ices slot 0, while CtGoFishMtsAniTwo ices no slot at all.
        CtGoFish fish = Make(kind, materials);

        fish.SetCutoffIce(0.25f);

        Material[] slots = body.GetComponent<SkinnedMeshRenderer>().materials;
        for (int i = 0; i < slots.Length; i++)
        {
            // Every slot other than the iced one must keep _CutoffIce at 0.
            Assert.Equal(i == iced ? 0.25f : 0f, slots[i].GetFloat("_CutoffIce"));
        }
    }

    [Theory]
    [InlineData(typeof(CtGoFishSpineAnimation))]
    [InlineData(typeof(CtGoFishSpineAnimator))]
    [InlineData(typeof(CtGoFishSpineGraphic))]
    public void IceFadesASpineFish(Type kind)
    {
        CtGoFish fish = Make(kind);

        // Spine kinds have no materials to ice, so 0.25 shows up as a skeleton alpha of 1 - 0.25 =
        // 0.75.
        fish.SetCutoffIce(0.25f);

        AssertColor(new Color(1, 1, 1, 0.75f), Tint(fish));
    }

    [Theory]
    [MemberData(nameof(Kinds))]
    public void SkinHidesAndShows(Type kind)
    {
        CtGoFish fish = Make(kind);

        // Only the body child is switched off and on; the root stays active.
        fish.SetIsShowSkin(false);
        Assert.False(body.activeSelf);
        fish.SetIsShowSkin(true);
        Assert.True(body.activeSelf);
    }
}
