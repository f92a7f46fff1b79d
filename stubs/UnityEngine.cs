// Stand-in for the Unity engine: only the members the scripts in src/ call, and what a host needs
// to lay out a scene and drive it. No renderer, sound device or physics simulation.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public class Object
{
    public string name;

    public static T FindObjectOfType<T>() where T : Object
    {
        foreach (GameObject g in SceneManager.objects)
            if (g.activeInHierarchy && g.GetComponent<T>() is T found)
                return found;
        return null;
    }

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name) { tag = original.tag, layer = original.layer };
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        return copy;
    }

    // Only game objects are destroyed here, with their children.
    public static void Destroy(Object obj)
    {
        Transform destroyed = ((GameObject)obj).transform;
        SceneManager.objects.RemoveAll(g => g.transform.IsChildOf(destroyed));
    }

    public static void DontDestroyOnLoad(Object target)
    {
        ((Component)target).transform.root.gameObject.kept = true;
    }
}

public class GameObject : Object
{
    public string tag = "Untagged";
    public int layer;
    public bool activeSelf = true;
    public readonly Transform transform;
    internal bool kept;
    internal readonly List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        SceneManager.objects.Add(this);
    }

    public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() where T : class => components.Find(c => c is T) as T;

    public static GameObject FindWithTag(string tag) => SceneManager.objects.Find(g => g.activeInHierarchy && g.tag == tag);

    public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
    internal bool awoken, started;
}

public class Transform : Component
{
    public Vector3 localPosition;
    public Quaternion localRotation = Quaternion.identity;
    private Transform parentTransform;
    private readonly List<Transform> children = new();

    // Setting a parent keeps the local position and rotation.
    public Transform parent
    {
        get => parentTransform;
        set { parentTransform = value; value.children.Add(this); }
    }

    public Transform root => parent == null ? this : parent.root;

    public Vector3 position
    {
        get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
        set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
    }

    public Quaternion rotation
    {
        get => parent == null ? localRotation : parent.rotation * localRotation;
        set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
    }

    public Transform GetChild(int index) => children[index];

    public bool IsChildOf(Transform ancestor) => this == ancestor || parent != null && parent.IsChildOf(ancestor);
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public static Vector3 zero => new Vector3(0, 0, 0);
    public float this[int axis] => axis == 0 ? x : axis == 1 ? y : z;
    public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
    public Vector3 normalized => magnitude > 1e-5f ? this * (1 / magnitude) : zero;

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

    public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public struct Quaternion
{
    public float x, y, z, w;

    public Quaternion(float x, float y, float z, float w) => (this.x, this.y, this.z, this.w) = (x, y, z, w);

    public static Quaternion identity => new Quaternion(0, 0, 0, 1);

    public static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

    // Turns (0, 0, 1) to face forward: a tilt about x, then a turn about y, with y up.
    public static Quaternion LookRotation(Vector3 forward)
    {
        Vector3 f = forward.normalized;
        double turn = Math.Atan2(f.x, f.z) / 2, tilt = -Math.Asin(f.y) / 2;
        float sy = (float)Math.Sin(turn), cy = (float)Math.Cos(turn), sx = (float)Math.Sin(tilt), cx = (float)Math.Cos(tilt);
        return new Quaternion(cy * sx, sy * cx, -sy * sx, cy * cx);
    }

    public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
        a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
        a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
        a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
        a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

    public static Vector3 operator *(Quaternion q, Vector3 v)
    {
        var axis = new Vector3(q.x, q.y, q.z);
        Vector3 t = Vector3.Cross(axis, v) * 2;
        return v + t * q.w + Vector3.Cross(axis, t);
    }

    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2}, {w:F2})";
}

public struct Ray
{
    public Vector3 origin, direction;

    public Ray(Vector3 origin, Vector3 direction) => (this.origin, this.direction) = (origin, direction.normalized);
}

public struct RaycastHit
{
    public Collider collider;
    public Vector3 point;
}

public struct LayerMask
{
    public int value;

    public static implicit operator int(LayerMask mask) => mask.value;
    public static implicit operator LayerMask(int value) => new LayerMask { value = value };
}

public struct Color
{
    public float r, g, b, a;

    public static Color red => new Color { r = 1, a = 1 };
}

public enum KeyCode { R }

public enum RigidbodyConstraints { None, FreezeRotation }

public class HideInInspector : Attribute
{
}

// Moves its object's transform directly: there is no physics simulation.
public class Rigidbody : Component
{
    public RigidbodyConstraints constraints;
    public Vector3 velocity;
    public bool isKinematic;

    public Vector3 position => transform.position;

    public void MovePosition(Vector3 position) => transform.position = position;

    public void MoveRotation(Quaternion rotation) => transform.rotation = rotation;
}

public class Collider : Component
{
    public bool enabled = true;
}

// A box of the given size around its object's position.
public class BoxCollider : Collider
{
    public Vector3 size = new Vector3(1, 1, 1);
}

public static class Physics
{
    public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) =>
        Raycast(new Ray(origin, direction), out hitInfo, float.PositiveInfinity, -1);

    // The nearest enabled box that the ray enters, on a layer in the mask.
    public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
    {
        hitInfo = default;
        foreach (GameObject g in SceneManager.objects)
        {
            var box = g.GetComponent<BoxCollider>();
            if (box == null || !box.enabled || !g.activeInHierarchy || (layerMask & 1 << g.layer) == 0)
                continue;
            // Per axis, the distances at which the ray crosses the box's two faces.
            float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
            Vector3 center = g.transform.position;
            for (int axis = 0; axis < 3; axis++)
            {
                float near = (center[axis] - box.size[axis] / 2 - ray.origin[axis]) / ray.direction[axis];
                float far = (center[axis] + box.size[axis] / 2 - ray.origin[axis]) / ray.direction[axis];
                enter = Math.Max(enter, Math.Min(near, far));
                exit = Math.Min(exit, Math.Max(near, far));
            }
            if (enter > 0 && enter <= exit && enter < maxDistance)
            {
                maxDistance = enter;
                hitInfo = new RaycastHit { collider = box, point = ray.origin + ray.direction * enter };
            }
        }
        return hitInfo.collider != null;
    }
}

// Looks straight down.
public class Camera : Behaviour
{
    public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();

    public Ray ScreenPointToRay(Vector3 position) =>
        new Ray(new Vector3(position.x, transform.position.y, position.y), new Vector3(0, -1, 0));
}

// Set by the host. Buttons and keys (by KeyCode name) pressed stay down for one frame.
public static class Input
{
    public static readonly Dictionary<string, float> axes = new();
    public static readonly HashSet<string> pressed = new();
    public static Vector3 mousePosition;

    public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;
    public static bool GetButtonDown(string buttonName) => pressed.Contains(buttonName);
    public static bool GetKeyDown(KeyCode key) => pressed.Contains(key.ToString());
}

public static class Time
{
    public const float step = 0.02f;
    public static float timeScale = 1;
    public static float timeSinceLevelLoad;
    public static float deltaTime => step * timeScale;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
    public static void LogWarning(object message) => Console.WriteLine(message);
    public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
}

public static class Application
{
    public static string dataPath = Path.TrimEndingDirectorySeparator(AppContext.BaseDirectory);
    public static bool quit;

    public static void Quit() => quit = true;
}

public static class Random
{
    private static readonly System.Random generator = new();

    public static int Range(int minInclusive, int maxExclusive) => generator.Next(minInclusive, maxExclusive);
}

// Keeps the parameters it is given; there is no animation.
public class Animator : Behaviour
{
    public readonly Dictionary<string, object> parameters = new();

    public void SetBool(string name, bool value) => parameters[name] = value;
    public void SetFloat(string name, float value) => parameters[name] = value;
    public void SetTrigger(string name) => parameters[name] = true;
}

public class AudioClip : Object
{
}

// There is no sound device: a sound is a line on the console.
public class AudioSource : Behaviour
{
    public void PlayOneShot(AudioClip clip) => Console.WriteLine("som: " + clip.name);
}
