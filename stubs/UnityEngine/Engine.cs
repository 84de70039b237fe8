// Stand-in for the Unity engine: the host's side of it, one scene of objects and its frame loop.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
    internal const BindingFlags AnyMethod = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    internal static readonly List<GameObject> objects = new();
    internal static float deltaTime;
    static readonly HashSet<MonoBehaviour> started = new();
    static readonly List<Routine> routines = new();

    class Routine { public IEnumerator steps; public float wait; }

    // Empties the scene and the input, as a fresh start of the player would.
    public static void Reset()
    {
        objects.Clear();
        started.Clear();
        routines.Clear();
        Input.held.Clear();
        Input.EndFrame();
        SceneManagement.SceneManager.loadedScene = null;
        Application.quitRequested = false;
        Cursor.visible = true;
    }

    // Takes an object out of the scene, as a prefab asset is: it takes no part in frames or raycasts.
    public static GameObject Prefab(GameObject asset)
    {
        objects.Remove(asset);
        return asset;
    }

    // Runs one frame of deltaTime seconds in Unity's order; objects made during it join the next one.
    public static void Frame(float deltaTime)
    {
        Engine.deltaTime = deltaTime;
        var scene = objects.ToList();
        var behaviours = scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        var waiting = routines.ToList();
        foreach (var b in behaviours)
            if (b.gameObject.activeSelf && started.Add(b)) Send(b, "Start");
        foreach (var o in scene) Move(o);
        foreach (var b in behaviours) Send(b, "Update");
        foreach (var r in waiting)
            if ((r.wait -= deltaTime) <= 0) Resume(r);
        foreach (var b in behaviours) Send(b, "LateUpdate");
        Input.EndFrame();
    }

    internal static IEnumerable<Collider> Colliders() =>
        objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<Collider>());

    // Runs a coroutine up to its first yield; it resumes in the coroutine step of the frames after.
    internal static void Run(IEnumerator steps) => Resume(new Routine { steps = steps });

    static void Resume(Routine r)
    {
        routines.Remove(r);
        if (!r.steps.MoveNext()) return;
        r.wait = (r.steps.Current as WaitForSeconds)?.seconds ?? 0;
        routines.Add(r);
    }

    // A non-kinematic body moves by its velocity, with no gravity; entering a trigger's box tells
    // the mover's behaviours.
    static void Move(GameObject o)
    {
        var body = o.GetComponent<Rigidbody>();
        if (!o.activeSelf || body == null || body.isKinematic) return;
        var from = o.transform.position;
        o.transform.position += body.velocity * deltaTime;
        var entered = Colliders().Where(c => c.isTrigger && c.gameObject != o
            && c.Contains(o.transform.position) && !c.Contains(from)).ToList();
        foreach (var c in entered)
            foreach (var b in o.components.OfType<MonoBehaviour>()) Send(b, "OnTriggerEnter", c);
    }

    static void Send(MonoBehaviour b, string message, params object[] args)
    {
        if (b.gameObject.activeSelf) b.GetType().GetMethod(message, AnyMethod)?.Invoke(b, args);
    }
}
