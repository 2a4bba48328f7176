/*
 * Helpers shared by all the tests: they build named objects, attach renderers with new materials,
 * step frames with a fixed delta and capture console output.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine is one static frame loop, so tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Scene
{
    public static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        var gameObject = new GameObject(name);
        // The active flag is set before parenting, so an object made inactive stays inactive under
        // an active parent.
        gameObject.SetActive(active);
        if (parent != null)
        {
            gameObject.transform.SetParent(parent.transform);
        }
        return gameObject;
    }

    public static T Renderer<T>(GameObject gameObject, int materials) where T : Renderer
    {
        var renderer = gameObject.AddComponent<T>();
        // Every slot gets its own new Material, so a change to one slot cannot reach another.
        renderer.sharedMaterials = new Material[materials];
        for (int i = 0; i < materials; i++)
        {
            renderer.sharedMaterials[i] = new Material();
        }
        return renderer;
    }

    public static void Frames(int count, float deltaTime = 0.02f)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Step(deltaTime);
        }
    }

    public static string Log(Action action)
    {
        TextWriter console = Console.Out;
        var log = new StringWriter();
        // The console is restored in finally even if the action throws, so a failing test cannot
        // swallow later output.
        Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }
}

/// <summary>
/// Counts OnEnable calls, so a restart shows up as one more enable; an object created active
/// already counts 1.
/// </summary>
class EnableCounter : MonoBehaviour
{
    public int enables;

    void OnEnable()
    {
        enables++;
    }
}
