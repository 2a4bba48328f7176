/*
 * Checks that game methods and fields reached through ILRuntime's generated CLR bindings act on
 * the real objects. The constructor registers the bindings on an AppDomain and creates one
 * interpreter. Each test builds stubbed Unity objects and game scripts through Scene and
 * ScriptTests, calls members through the interpreter, and then checks the objects' state and the
 * boxed return values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ILRuntime.Runtime.Generated;
using ILRuntime.Runtime.Intepreter;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using AppDomain = ILRuntime.Runtime.Enviorment.AppDomain;

public class BindingTests
{
    readonly AppDomain app = new AppDomain();
    /// <summary>
    /// xUnit creates a new instance for each test, so every test gets its own AppDomain, freshly
    /// registered bindings and its own interpreter.
    /// </summary>
    readonly ILIntepreter intp;

    public BindingTests()
    {
        CLRBindings.Initialize(app);
        intp = new ILIntepreter(app);
    }

    // Calls the bound method that takes these arguments' types, as interpreted code does.
    object Call(Type type, string name, object instance, params object[] args)
    {
        // GetMethod matches on each argument's runtime type, so a boxed 3 selects an int parameter
        // and 0.5f a float one. A null argument cannot be passed, because its type is read.
        // Statics pass null as the instance.
        return intp.Invoke(type.GetMethod(name, args.Select(arg => arg.GetType()).ToArray()), instance, args);
    }

    [Fact]
    public void HotUpdateCallsReachTheGameThroughTheBindings()
    {
        // These counts pin how many redirects, field bindings and array creators the generated
        // bindings register, so adding or removing one fails this test.
        Assert.Equal(31, app.RedirectMap.Count);
        Assert.Equal(7, app.FieldBindingMap.Count);
        Assert.Equal(4, app.ArrayCreators.Count);

        ShowBeiScript bei = ScriptTests.ShowBei();
        Call(typeof(ShowBeiScript), "SetOneLight", bei, 3);
        Assert.Equal("x3", bei.text_bet_normal.GetComponent<Text>().text);

        var animator = Scene.Make("animator").AddComponent<Animator>();
        Call(typeof(Animator), "Play", animator, "run", 0, 0.5f);
        Call(typeof(Animator), "set_speed", animator, 1.5f);
        Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("run"));
        Assert.Equal(0.5f, animator.GetCurrentAnimatorStateInfo(0).normalizedTime);
        Assert.Equal(1.5f, animator.speed);
        Assert.Equal(0.25f, Call(typeof(AsyncOperation), "get_progress", new AsyncOperation { progress = 0.25f }));

        var search = Scene.Make("search").AddComponent<SearchInputField>();
        Call(typeof(SearchInputField), "AddOptions", search, new List<string> { "a", "b" });
        Assert.Equal(new[] { "a", "b" }, search.options);

        GameObject go = Scene.Make("graphic");
        var graphic = go.AddComponent<SkeletonGraphic>();
        graphic.skeletonData.animations["open"] = 1;
        graphic.skeletonData.animations["stand"] = 1;
        var operate = go.AddComponent<OperateSkeletonGraphic>();
        Call(typeof(OperateSkeletonGraphic), "SetAnimation", operate, 0, "open", false);
        Call(typeof(OperateSkeletonGraphic), "AddAnimation", operate, 0, "stand", true, 0.25f);
        // One frame of 0.3 seconds outlasts the 0.25 delay queued for stand, so track 0 should
        // have moved on from open.
        Scene.Frames(1, 0.3f);
        Assert.Equal("stand", graphic.AnimationState.GetCurrent(0).Animation.Name);

        var scroll = Scene.Make("scroll").AddComponent<ScrollNumber>();
        // The field is written through the interpreter and read back both directly and through it,
        // so both paths must agree.
        intp.SetField(typeof(ScrollNumber).GetField("LastTarget"), scroll, 7, true);
        Assert.Equal(7, scroll.LastTarget);
        Assert.Equal(7, intp.GetField(typeof(ScrollNumber).GetField("LastTarget"), scroll, true));
    }

    [Fact]
    public void BoolsTravelAsIntegersAndStaticsTakeNoInstance()
    {
        var animator = Scene.Make("animator").AddComponent<Animator>();
        animator.runtimeAnimatorController = new RuntimeAnimatorController { animationClips = new[] { new AnimationClip { name = "run" } } };
        var codes = new List<string>();

        Call(typeof(Animator), "SetBool", animator, "open", true);
        // Points the static delegate at codes.Add, so any code that WxGetCode delivers is
        // collected. Assert.Single below holds only if the code arrives within that call.
        intp.SetField(typeof(SDK).GetField("WeiXinResponeCode"), null, (Action<string>)codes.Add, true);
        Call(typeof(SDK), "WxGetCode", null);

        Assert.True(animator.GetBool("open"));
        Assert.Equal(true, Call(typeof(Animator), "HasState", animator, 0, Animator.StringToHash("run")));
        Assert.Equal(false, Call(typeof(Animator), "HasState", animator, 0, Animator.StringToHash("fly")));
        Assert.Equal(Animator.StringToHash("run"), Call(typeof(Animator), "StringToHash", null, "run"));
        Assert.Equal(false, Call(typeof(Application), "get_isEditor", null));
        Assert.Single(codes);
        Assert.Equal("", Call(typeof(SDK), "NetshieldGetClentIp", null));
    }
}
