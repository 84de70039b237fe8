// Stand-in for the Unity engine: input, screen, physics queries and textures.
namespace UnityEngine;

public static class Input
{
    // The host sets these before a frame; key presses, clicks and mouse moves last that frame.
    public static readonly HashSet<KeyCode> held = new();
    public static readonly HashSet<string> pressed = new();
    public static readonly Dictionary<string, float> axes = new();
    public static bool clicked;

    public static bool GetKey(KeyCode key) => held.Contains(key);
    public static bool GetKeyDown(string name) => pressed.Contains(name);
    public static bool GetMouseButtonDown(int button) => button == 0 && clicked;
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);

    internal static void EndFrame()
    {
        pressed.Clear();
        axes.Clear();
        clicked = false;
    }
}

public static class Screen
{
    public static int width = 1920, height = 1080;
}

public static class Cursor
{
    public static bool visible = true;
}

public static class Application
{
    public static bool quitRequested { get; internal set; }
    public static void Quit() => quitRequested = true;
}

public static class Physics
{
    // The nearest active collider whose box the ray enters within maxDistance, found from where
    // the ray crosses each pair of faces; a ray that starts inside a box passes through it.
    public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
    {
        hitInfo = new RaycastHit { distance = maxDistance };
        foreach (var c in Engine.Colliders())
        {
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            for (var i = 0; i < 3; i++)
            {
                var offset = ray.origin[i] - c.transform.position[i];
                float t1 = (-.5f - offset) / ray.direction[i], t2 = (.5f - offset) / ray.direction[i];
                near = MathF.Max(near, MathF.Min(t1, t2));
                far = MathF.Min(far, MathF.Max(t1, t2));
            }
            if (near >= 0 && near <= far && near <= hitInfo.distance)
                hitInfo = new RaycastHit { distance = near, collider = c };
        }
        return hitInfo.collider != null;
    }
}

public class WaitForSeconds
{
    internal readonly float seconds;
    public WaitForSeconds(float seconds) => this.seconds = seconds;
}

public class RenderTexture
{
    public int width, height, depth;
    bool created = true;

    public RenderTexture(int width, int height, int depth) => (this.width, this.height, this.depth) = (width, height, depth);

    public void Release() => created = false;
    public bool IsCreated() => created;
}

public class Material
{
    public RenderTexture mainTexture;
}
