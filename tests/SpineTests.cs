/*
 * Tests the Operate wrappers around Spine components by stepping frames and reading track state,
 * skeleton colour, skin and completion callbacks. Skeleton<T> registers idle, open and stand with
 * values 1, 0.5 and 1, which the tests treat as lengths in seconds. The callback lists record each
 * animation's name as it completes.
 */
using System.Collections.Generic;
using Spine.Unity;
using UnityEngine;
using Xunit;

public class SpineTests
{
    static T Skeleton<T>(GameObject go) where T : SkeletonRenderer
    {
        var skeleton = go.AddComponent<T>();
        skeleton.skeletonData.animations["idle"] = 1;
        skeleton.skeletonData.animations["open"] = 0.5f;
        skeleton.skeletonData.animations["stand"] = 1;
        return skeleton;
    }

    [Fact]
    public void BoneFollowerTurnsOffAndOn()
    {
        GameObject go = Scene.Make("follower");
        var follower = go.AddComponent<BoneFollowerGraphic>();
        var operate = go.AddComponent<OperateBoneFollowerGraphic>();

        // The wrapper only flips BoneFollowerGraphic.enabled.
        operate.SetBfGraphicEnable(false);
        Assert.False(follower.enabled);
        operate.SetBfGraphicEnable(true);
        Assert.True(follower.enabled);
    }

    [Fact]
    public void SkeletonAnimationPlaysByTrackColoursAndReportsCompletions()
    {
        GameObject go = Scene.Make("spine");
        var skeleton = Skeleton<SkeletonAnimation>(go);
        var operate = go.AddComponent<OperateSkeletonAnimation>();
        var withCallback = go.AddComponent<OperateSkeletonAnimationAc>();
        var done = new List<string>();
        withCallback._SkeletonOver = done.Add;

        // Track 0 loops idle and track 1 plays open once. After 0.6 s only open (0.5 s) has
        // completed; by 1.2 s idle has completed its first 1 s loop and is still looping.
        operate.SetAniName("idle", true);
        withCallback.SetAniNameAll(1, "open", false);
        operate.SetAniColor(new Color(1, 0, 0, 1));
        Scene.Frames(3, 0.2f);
        Assert.Equal(new[] { "open" }, done);
        Scene.Frames(3, 0.2f);

        Assert.Equal(new[] { "open", "idle" }, done);
        Assert.True(skeleton.AnimationState.GetCurrent(0).Loop);
        // Red has a green channel of 0, so the colour reached the skeleton.
        Assert.Equal(0f, skeleton.Skeleton.GetColor().g);
    }

    [Fact]
    public void SkeletonGraphicAddedToAnEmptyTrackWaitsOutItsDelay()
    {
        GameObject go = Scene.Make("delayed");
        Skeleton<SkeletonGraphic>(go);
        var operate = go.AddComponent<OperateSkeletonGraphic>();
        var done = new List<string>();
        operate._SkeletonOver = done.Add;

        // On an empty track the delay of 1.5 s plus open's 0.5 s means nothing completes by 1.75 s
        // and open completes at 2.0 s.
        operate.AddAnimation(2, "open", false, 1.5f);
        Scene.Frames(7, 0.25f);
        Assert.Empty(done);
        Scene.Frames(1, 0.25f);
        Assert.Equal(new[] { "open" }, done);
    }

    [Fact]
    public void SkeletonGraphicQueuesReskinsAndReleases()
    {
        GameObject go = Scene.Make("graphic");
        var graphic = Skeleton<SkeletonGraphic>(go);
        var operate = go.AddComponent<OperateSkeletonGraphic>();
        var done = new List<string>();
        operate._SkeletonOver = done.Add;

        operate.SetAnimation(0, "open", false);
        // Stand is queued behind open with no delay, so once open completes at 0.6 s, stand is
        // current on track 0.
        operate.AddAnimation(0, "stand", true, 0);
        Scene.Frames(3, 0.2f);
        Assert.Equal(new[] { "open" }, done);
        Assert.Equal("stand", graphic.AnimationState.GetCurrent(0).Animation.Name);

        graphic.startingAnimation = "idle";
        operate.SetinitialSkinName("gold");
        operate.SetstartingLoop(false);
        operate.SetFeiself();
        // After re-initialising, the skin must be gold and track 0 must play idle, looping, even
        // though SetstartingLoop(false) was called.
        operate.Initialize(false);
        Assert.Equal("gold", graphic.Skeleton.Skin);
        Assert.True(graphic.AnimationState.GetCurrent(0).Loop);
        Assert.Equal("idle", graphic.AnimationState.GetCurrent(0).Animation.Name);

        var skeleton = graphic.Skeleton;
        // Destroying the wrapper must clear its Graphic and give the SkeletonGraphic a new
        // Skeleton instance.
        Object.Destroy(operate);
        Assert.Null(operate.Graphic);
        Assert.NotSame(skeleton, graphic.Skeleton);
    }
}
