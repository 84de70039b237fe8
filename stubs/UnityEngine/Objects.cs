// Stand-in for the Unity engine: objects, their components and the scripts' base class.
using System.Collections;

namespace UnityEngine;

public class Object
{
    // Puts a copy of the object, with copies of its components, into the scene.
    public static GameObject Instantiate(GameObject original)
    {
        var copy = (GameObject)original.MemberwiseClone();
        copy.name += "(Clone)";
        copy.components = original.components.Select(c => c.CopyFor(copy)).ToList();
        Engine.objects.Add(copy);
        return copy;
    }
}

public class GameObject : Object
{
    public string name, tag = "Untagged";
    internal List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        AddComponent<Transform>();
        Engine.objects.Add(this);
    }

    public Transform transform => GetComponent<Transform>();
    public bool activeSelf { get; private set; } = true;
    public void SetActive(bool value) => activeSelf = value;
    public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);

    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public string name => gameObject.name;
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    internal Component CopyFor(GameObject owner)
    {
        var c = (Component)MemberwiseClone();
        c.gameObject = owner;
        return c;
    }
}

// Rotation is kept as Euler angles in degrees: pitch about x (positive looks down), yaw about y;
// no script rolls about z.
public class Transform : Component
{
    public Vector3 position, localEulerAngles;

    public Quaternion rotation
    {
        get => new Quaternion { eulerAngles = localEulerAngles };
        set => localEulerAngles = value.eulerAngles;
    }

    float pitch => localEulerAngles.x * MathF.PI / 180;
    float yaw => localEulerAngles.y * MathF.PI / 180;
    public Vector3 forward => new(MathF.Sin(yaw) * MathF.Cos(pitch), -MathF.Sin(pitch), MathF.Cos(yaw) * MathF.Cos(pitch));
    public Vector3 right => new(MathF.Cos(yaw), 0, -MathF.Sin(yaw));
    public Vector3 up => new(MathF.Sin(yaw) * MathF.Sin(pitch), MathF.Cos(pitch), MathF.Cos(yaw) * MathF.Sin(pitch));
}

public class MonoBehaviour : Component
{
    // Runs the named method of the script, private or not, as a coroutine.
    public void StartCoroutine(string methodName, object value = null)
    {
        var m = GetType().GetMethod(methodName, Engine.AnyMethod);
        Engine.Run((IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value }));
    }
}

public class Rigidbody : Component
{
    public Vector3 velocity;
    public bool isKinematic;

    // With a mass of 1, a force changes the velocity by force x the frame's time.
    public void AddForce(Vector3 force) => velocity += force * Engine.deltaTime;
}

// A unit box around its object's position.
public class Collider : Component
{
    public bool isTrigger;

    internal bool Contains(Vector3 point) => Enumerable.Range(0, 3).All(i => MathF.Abs(point[i] - transform.position[i]) <= .5f);
}

public class Camera : Component
{
    public RenderTexture targetTexture;

    // Viewport (0,0) is the bottom left of the view and (1,1) its top right; the view is 60 degrees high.
    public Ray ViewportPointToRay(Vector3 position)
    {
        var t = transform;
        var size = 2 * MathF.Tan(MathF.PI / 6);
        return new Ray(t.position, t.forward + t.right * ((position.x - .5f) * size * Screen.width / Screen.height)
            + t.up * ((position.y - .5f) * size));
    }
}
