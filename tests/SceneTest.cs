using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Scenes;

// The stand-in engine's state is static, so tests run one at a time, each on an empty scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
    protected SceneTest() => Engine.Reset();

    protected static void Near(float x, float y, float z, Vector3 v) =>
        Assert.Equal((x, y, z), (MathF.Round(v.x, 2), MathF.Round(v.y, 2), MathF.Round(v.z, 2)));

    // The spawned fade is fading out, and the scene loads 3 s after the spawn, not before.
    protected static void FadesThenLoads(string scene)
    {
        Run(.1f);
        Assert.InRange(Alpha("Fade(Clone)"), .01f, .2f);
        Run(2.7f);
        Assert.Null(SceneManager.loadedScene);
        Run(.3f);
        Assert.Equal(scene, SceneManager.loadedScene);
    }
}
