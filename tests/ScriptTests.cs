/*
 * Tests many small game scripts one at a time. Each test builds only the objects its script needs,
 * drives the script by direct calls, SendMessage, input keys or stepped frames, and checks the
 * visible state or the console log.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScriptTests
{
    /// <summary>
    /// Children start inactive by default, so a test sees exactly what the script switches on.
    /// </summary>
    static Transform Part(string name, GameObject parent, bool active = false)
    {
        return Scene.Make(name, parent, active).transform;
    }

    internal static ShowBeiScript ShowBei()
    {
        // Only img_gray starts active, and the two text parts carry a Text component for
        // SetOneLight to write into.
        GameObject bei = Scene.Make("bei");
        var show = bei.AddComponent<ShowBeiScript>();
        show.img_light = Part("img_light", bei);
        show.img_gray = Part("img_gray", bei, true);
        show.text_bet_normal = Part("text_bet_normal", bei);
        show.text_bet_normal.gameObject.AddComponent<Text>();
        show.text_bet_grand_slam = Part("text_bet_grand_slam", bei);
        show.text_bet_grand_slam.gameObject.AddComponent<Text>();
        show.eff_bao_dian = Part("eff_bao_dian", bei);
        return show;
    }

    [Fact]
    public void ArrowScrollsItsOwnTextureOffsetOnceOverOneSecond()
    {
        // The arrow stays inactive until its renderer is assigned.
        GameObject arrow = Scene.Make("arrow", active: false);
        var move = arrow.AddComponent<ArrowMove>();
        move.ma = Scene.Renderer<Renderer>(arrow, 1);
        arrow.SetActive(true);

        // After 0.5 s the offset lies strictly between 0 and 1. After 1.5 s in total it is exactly
        // 1, so the scroll stops at 1 rather than wrapping, and the shared material keeps offset
        // 0.
        Scene.Frames(1, 0.5f);
        float half = move.ma.material.GetTextureOffset("_MainTex").x;
        Scene.Frames(2, 0.5f);

        Assert.InRange(half, 0.01f, 0.99f);
        Assert.Equal(1f, move.ma.material.GetTextureOffset("_MainTex").x);
        Assert.Equal(0f, move.ma.sharedMaterials[0].GetTextureOffset("_MainTex").x);
    }

    [Fact]
    public void BaseLanguageGivesTheTextOrLogsAnUnknownKey()
    {
        // A known key returns its text; an unknown key returns "" and logs a message containing
        // the key.
        Assert.Equal("确定", BaseLanguage.LoadBase("ok"));
        string log = Scene.Log(() => Assert.Equal("", BaseLanguage.LoadBase("missing")));
        Assert.Contains("LoadBase不存在的missing", log);
    }

    [Fact]
    public void CameraFollowsItsTargetWithTheOffset()
    {
        GameObject world = Scene.Make("world");
        // The target's world position is (1, 0, 0) + (0, 2, 3) = (1, 2, 3). Adding the offset
        // gives (1, 2, -7); after the move it gives (5, 2, -7).
        world.transform.localPosition = new Vector3(1, 0, 0);
        GameObject target = Scene.Make("target", world);
        target.transform.localPosition = new Vector3(0, 2, 3);
        var follow = Scene.Make("camera").AddComponent<CamereMoveToTarget>();
        follow.Target = target.transform;
        follow.vOffest = new Vector3(0, 0, -10);

        Scene.Frames(1);
        Assert.Equal(new Vector3(1, 2, -7), follow.transform.position);
        target.transform.localPosition = new Vector3(4, 2, 3);
        Scene.Frames(1);
        Assert.Equal(new Vector3(5, 2, -7), follow.transform.position);
    }

    [Fact]
    public void LightPointReachesTheControllersMaterialEachFrame()
    {
        var controller = Scene.Make("bm").AddComponent<BmController>();
        controller.lightEffect = Scene.Renderer<Renderer>(controller.gameObject, 1);
        GameObject light = Scene.Make("light");
        light.transform.position = new Vector3(1, 2, 3);
        light.AddComponent<ChangeLightPoint>();

        // A single frame must carry the light's world position into _Point of the controller's own
        // material.
        Scene.Frames(1);

        Vector4 point = controller.lightEffect.material.GetVector("_Point");
        Assert.Equal((1f, 2f, 3f), (point.x, point.y, point.z));
    }

    /// <summary>
    /// A plain class rather than a component; only its public fields are printed.
    /// </summary>
    class Fields
    {
        public ArtNum num;
        public Transform[] marks;
        public GameObject[] parts;
    }

    [Fact]
    public void FindYinYongLogsTheFindLinesOfPublicFields()
    {
        GameObject root = Scene.Make("Root");
        GameObject panel = Scene.Make("Panel", root);
        // The null entries at index 0 must produce no line.
        var fields = new Fields { num = Scene.Make("num", panel).AddComponent<ArtNum>(), marks = new[] { null, panel.transform }, parts = new[] { null, panel } };

        string log = Scene.Log(() => FindYinYong.PrintFieldInfo(fields, root.transform));

        // Paths are relative to the root passed in. Component fields end in GetComponent,
        // GameObject fields end in .gameObject, and array entries carry their index.
        Assert.Contains("num=this.transform.Find(\"Panel/num\").GetComponent<ArtNum>();", log);
        Assert.Contains("marks[1]=this.transform.Find(\"Panel\");", log);
        Assert.DoesNotContain("marks[0]", log);
        Assert.Contains("parts[1]=this.transform.Find(\"Panel\").gameObject;", log);
    }

    [Fact]
    public void FindYinYongLeavesOutDestroyedObjects()
    {
        GameObject root = Scene.Make("Root");
        var box = root.AddComponent<PirateShipBox>();
        box.Go_Glow = Scene.Make("glow", root);
        box.Go_LiZi = Scene.Make("lizi", root);
        // The destroyed object's field is dropped, while its sibling is still printed.
        Object.Destroy(box.Go_Glow);

        string log = Scene.Log(() => FindYinYong.PrintFieldInfo(box, root.transform));

        Assert.DoesNotContain("Go_Glow", log);
        Assert.Contains("Go_LiZi=this.transform.Find(\"lizi\").gameObject;", log);
    }

    [Fact]
    public void FlickerTogglesItsFirstChildAtOnceThenEveryPeriod()
    {
        GameObject flicker = Scene.Make("flicker");
        GameObject child = Scene.Make("child", flicker);
        flicker.AddComponent<Flicker>();

        // After 0.05 s the child is already off, it is still off at 0.10 s, and it is back on at
        // 0.16 s.
        Scene.Frames(1, 0.05f);
        Assert.False(child.activeSelf);
        Scene.Frames(1, 0.05f);
        Assert.False(child.activeSelf);
        Scene.Frames(1, 0.06f);
        Assert.True(child.activeSelf);
    }

    [Fact]
    public void ItemLightsHidesAndChangesToTheQuestionMark()
    {
        GameObject item = Scene.Make("0");
        var script = item.AddComponent<ItemScript>();
        script.img_choose_bg = Part("img_choose_bg", item);
        script.eff_light = Part("eff_light", item);
        script.eff_blinklight_loop = Part("eff_blinklight_loop", item);
        script.eff_change = Part("eff_change", item);
        var change = script.eff_change.gameObject.AddComponent<Animation>();
        change.AddClip(new AnimationClip(), "UIPSlotNezha_anim_wenhao");
        GameObject prize = Part("img_prize", item, true).gameObject;

        // The background shows during the first 0.025 s frame and is hidden again by the second.
        script.Set_Choose_bg();
        Scene.Frames(1, 0.025f);
        Assert.True(script.img_choose_bg.gameObject.activeSelf);
        Scene.Frames(1, 0.025f);
        Assert.False(script.img_choose_bg.gameObject.activeSelf);

        // The question-mark clip plays on eff_change, and within a 2 s frame the img_prize child
        // is hidden.
        script.Set_Target();
        Assert.True(change.IsPlaying("UIPSlotNezha_anim_wenhao"));
        Scene.Frames(1, 2f);
        Assert.False(prize.activeSelf);

        // Closing the effects shows the prize again and hides all three effect objects.
        script.AllEffectClose();
        Assert.True(prize.activeSelf);
        Assert.False(script.eff_change.gameObject.activeSelf || script.eff_light.gameObject.activeSelf || script.eff_blinklight_loop.gameObject.activeSelf);
    }

    [Theory]
    [InlineData("9", false)]
    [InlineData("5", true)]
    public void TargetWithoutQuestionMarkBlinksOnlyOtherItems(string name, bool blinks)
    {
        GameObject item = Scene.Make(name);
        var script = item.AddComponent<ItemScript>();
        script.img_choose_bg = Part("img_choose_bg", item);
        script.eff_light = Part("eff_light", item);
        script.eff_blinklight_loop = Part("eff_blinklight_loop", item);

        // eff_light always comes on, while the item's name decides blinking: "9" does not blink
        // and "5" does.
        script.Set_TargetNoWen();

        Assert.True(script.eff_light.gameObject.activeSelf);
        Assert.Equal(blinks, script.eff_blinklight_loop.gameObject.activeSelf);
    }

    [Fact]
    public void LightmapsAreInstalledAtAwake()
    {
        // The arrays are assigned while the object is inactive, so they are set before Awake
        // installs them as a single LightmapData.
        GameObject go = Scene.Make("lightmaps", active: false);
        var setting = go.AddComponent<LightmapSetting>();
        Texture2D color = new Texture2D(), dir = new Texture2D();
        setting.lightmapTex = new[] { color };
        setting.lightmapDir = new[] { dir };

        go.SetActive(true);

        LightmapData installed = Assert.Single(LightmapSettings.lightmaps);
        Assert.Same(color, installed.lightmapColor);
        Assert.Same(dir, installed.lightmapDir);
    }

    [Fact]
    public void FixUpdateCallsItsActionEveryFixedStep()
    {
        int calls = 0;
        Scene.Make("fix").AddComponent<MyFixUpdate>().MyFixAc = () => calls++;

        // Three frames of 0.02 s must give exactly three calls.
        Scene.Frames(3);

        Assert.Equal(3, calls);
    }

    [Fact]
    public void PlaceholderHidesWhileAnEmptyFieldHasFocus()
    {
        GameObject go = Scene.Make("input");
        var field = go.AddComponent<MyInputField>();
        field.placeholder = Scene.Make("placeholder", go).AddComponent<Text>();

        // The placeholder hides only while the field is focused and empty; with text "abc" it
        // stays shown even when focused.
        field.ActivateInputField();
        Scene.Frames(1);
        Assert.False(field.placeholder.enabled);
        field.DeactivateInputField();
        Scene.Frames(1);
        Assert.True(field.placeholder.enabled);
        field.text = "abc";
        field.ActivateInputField();
        Scene.Frames(1);
        Assert.True(field.placeholder.enabled);
    }

    [Fact]
    public void AnimationEventsRestartAndCloseTheObjects()
    {
        GameObject host = Scene.Make("events");
        var events = host.AddComponent<Open_Close_Gameobj>();
        // Each counter starts at 1 because its object is created active. The three Open messages
        // must restart each object once, bringing every counter to 2.
        EnableCounter[] counters = Enumerable.Range(0, 3).Select(i => Scene.Make("wuti" + i).AddComponent<EnableCounter>()).ToArray();
        events.gameobj_WuTi = counters[0].gameObject;
        events.gameobj_WuTi_1 = counters[1].gameObject;
        events.gameobj_WuTi_2 = counters[2].gameObject;

        host.SendMessage("Open");
        host.SendMessage("Open1");
        host.SendMessage("Open2");
        Assert.All(counters, counter => Assert.Equal(2, counter.enables));
        host.SendMessage("Close");
        Assert.All(counters, counter => Assert.False(counter.gameObject.activeSelf));
    }

    [Fact]
    public void ParMovePullsDyingParticlesTowardItsTarget()
    {
        GameObject go = Scene.Make("particles");
        var move = go.AddComponent<ParMove>();
        // Once ParMove has been added, the object is expected to carry a ParticleSystem.
        var system = go.GetComponent<ParticleSystem>();
        move.target = (RectTransform)new GameObject("target", typeof(RectTransform)).transform;
        move.target.position = new Vector3(10, 0, 0);
        // One particle has 0.05 s left and one has 1 s. After one frame only the first has moved,
        // to x = 1 toward the target at x = 10.
        system.SetParticles(new[] { new ParticleSystem.Particle { remainingLifetime = 0.05f }, new ParticleSystem.Particle { remainingLifetime = 1 } }, 2);

        move.Play();
        Scene.Frames(1);

        var particles = new ParticleSystem.Particle[2];
        system.GetParticles(particles);
        Assert.True(system.isPlaying);
        Assert.Equal(1f, particles[0].position.x, 4);
        Assert.Equal(0f, particles[1].position.x);
    }

    [Fact]
    public void ParticleControlPlaysPausesAndStops()
    {
        var control = Scene.Make("control").AddComponent<ParticleControl>();
        control.particalSys = control.gameObject.AddComponent<ParticleSystem>();

        control.Play();
        Assert.True(control.particalSys.isPlaying);
        control.Pause();
        // Paused means neither playing nor stopped.
        Assert.False(control.particalSys.isPlaying || control.particalSys.isStopped);
        control.Stop();
        Assert.True(control.particalSys.isStopped);
    }

    [Theory]
    [InlineData(2560, 1080, 4 / 3f, 1f)]
    [InlineData(1280, 1440, 1f, 2f)]
    public void ScreenAdapterStretchesTheRootToTheAspect(int width, int height, float x, float y)
    {
        // The resolution is restored before the asserts, so a failing assert leaves no odd screen
        // behind.
        Screen.SetResolution(width, height, true);
        GameObject root = Scene.Make("root");
        root.AddComponent<ParticleScreenAdapter_1280>();

        Scene.Frames(1);
        Screen.SetResolution(1280, 720, true);

        // Against 1280x720: 2560x1080 is wider, so x scales by (2560/1080)/(1280/720) = 4/3.
        // 1280x1440 is narrower, so y scales by (1280/720)/(1280/1440) = 2.
        Assert.Equal(x, root.transform.localScale.x, 4);
        Assert.Equal(y, root.transform.localScale.y, 4);
    }

    [Fact]
    public void CombinationsAndPermutations()
    {
        var combinations = PermutationAndCombination<string>.GetCombination(new[] { "a", "b", "c" }, 2);
        var permutations = PermutationAndCombination<int>.GetPermutation(new[] { 1, 2, 3 });

        // Pairs from a, b, c come in the order bc, ac, ab. Permutations keep a fixed order, and
        // choosing 2 from 4 gives 4 × 3 = 12.
        Assert.Equal(new[] { "bc", "ac", "ab" }, combinations.Select(c => string.Concat(c)));
        Assert.Equal(new[] { "123", "132", "213", "231", "321", "312" }, permutations.Select(p => string.Concat(p)));
        Assert.Equal(12, PermutationAndCombination<int>.GetPermutation(new[] { 1, 2, 3, 4 }, 2).Count);
    }

    [Fact]
    public void PermutationsKeepTheRangeAndRefuseWhatCannotBe()
    {
        int[] items = { 1, 2, 3 };

        // Permuting only indices 1 to 2 gives 123 and 132 and leaves the source array unchanged.
        // An end index past the last item, or a count above the item count, gives null.
        Assert.Equal(new[] { "123", "132" }, PermutationAndCombination<int>.GetPermutation(items, 1, 2).Select(p => string.Concat(p)));
        Assert.Equal(new[] { 1, 2, 3 }, items);
        Assert.Null(PermutationAndCombination<int>.GetPermutation(items, 0, 3));
        Assert.Null(PermutationAndCombination<int>.GetPermutation(items, 4));
        Assert.Null(PermutationAndCombination<int>.GetCombination(items, 4));
    }

    [Fact]
    public void BossEventRestartsItsObjectAndShakesTheCamera()
    {
        var root3D = Scene.Make("root3d").AddComponent<Root3D>();
        root3D.cam3D = Scene.Make("cam").AddComponent<Camera>();
        var shaker = root3D.cam3D.gameObject.AddComponent<Animator>();
        var boss = Scene.Make("boss").AddComponent<PlayBossEvent>();
        var counter = Scene.Make("go").AddComponent<EnableCounter>();
        boss.Go = counter.gameObject;

        // ChangeEvent restarts Go, raising its counter from 1 to 2, and DouPingEvent starts
        // "cattle_shaker" on the 3D camera's Animator.
        boss.ChangeEvent();
        boss.DouPingEvent();

        Assert.Equal(2, counter.enables);
        Assert.True(shaker.GetCurrentAnimatorStateInfo(0).IsName("cattle_shaker"));
    }

    [Fact]
    public void PlayerStepsByATweenPerKey()
    {
        var control = Scene.Make("player").AddComponent<PlayerControl>();
        control.Main_Character = Scene.Make("character");

        // W and S are held together for one frame and then released. After two more frames the
        // character must be at (5, 0.53, 0).
        Input.SetKey(KeyCode.W, true);
        Input.SetKey(KeyCode.S, true);
        Scene.Frames(1, 0.01f);
        Input.SetKey(KeyCode.W, false);
        Input.SetKey(KeyCode.S, false);
        Scene.Frames(2, 0.025f);

        Assert.Equal(new Vector3(5, 0.53f, 0), control.Main_Character.transform.localPosition);
    }

    [Fact]
    public void MaskButtonClosesThePanel()
    {
        GameObject panel = Scene.Make("panel");
        var mask = Scene.Make("btn_mask", panel).AddComponent<Button>();
        panel.AddComponent<Scrolldown>();

        // Adding Scrolldown to the panel is enough for the btn_mask child's click to hide the
        // panel.
        mask.onClick.Invoke();

        Assert.False(panel.activeSelf);
    }

    [Fact]
    public void MultiplierLightsWithItsCountAndGoesGray()
    {
        ShowBeiScript show = ShowBei();

        // Both texts receive "x3", but only the normal text is shown.
        show.SetOneLight(3);
        Assert.True(show.img_light.gameObject.activeSelf && show.eff_bao_dian.gameObject.activeSelf && show.text_bet_normal.gameObject.activeSelf);
        Assert.False(show.img_gray.gameObject.activeSelf || show.text_bet_grand_slam.gameObject.activeSelf);
        Assert.Equal("x3", show.text_bet_normal.GetComponent<Text>().text);
        Assert.Equal("x3", show.text_bet_grand_slam.GetComponent<Text>().text);

        show.AllRest();
        Assert.True(show.img_gray.gameObject.activeSelf);
        Assert.False(show.img_light.gameObject.activeSelf);
    }

    [Fact]
    public void TestCsharpLogsTheTupleAtStart()
    {
        // Start runs on the first frame, so the log is captured across that frame, and the four
        // lines must appear in this order.
        string log = Scene.Log(() =>
        {
            Scene.Make("test").AddComponent<TestCsharp>();
            Scene.Frames(1);
        });

        Assert.Contains("爆炸\n00000x\ngood\nx\n", log);
    }
}
