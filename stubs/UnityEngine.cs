// A plain stand-in for the Unity engine: only what the game's scripts, the start and the tests call.
// No scenes, no physics or animation simulation: the start sends what the engine would send.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SocialPlatforms;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 right { get { return new Vector3(1, 0, 0); } }
    public static Vector3 up { get { return new Vector3(0, 1, 0); } }
    public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
    public float this[int i] { get { return i == 0 ? x : i == 1 ? y : z; } }
    public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
    public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
    public static Vector3 operator -(Vector3 a, Vector3 b) { return a + -b; }
    public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
    public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
}

public enum Space { World, Self }

public static class Time
{
    /// <summary>
    /// In this stub the caller sets deltaTime, and timeScale does not scale it; in Unity it is
    /// read-only and is multiplied by timeScale.
    /// </summary>
    public static float deltaTime;
    public static float timeScale = 1f;
}

public static class Debug
{
    public static void Log(object message) { Console.WriteLine(message); }
    public static void DrawLine(Vector3 start, Vector3 end) { }
}

public static class Random
{
    static System.Random generator = new System.Random();
    public static int seed { set { generator = new System.Random(value); } }
    // The upper bound is excluded, as in Unity's integer Range.
    public static int Range(int min, int max) { return generator.Next(min, max); }
}

public static class Application
{
    public static string loadedLevelName;
    // Ends the old level's objects, so rays meet only the new level's.
    public static void LoadLevel(string name)
    {
        Debug.Log("LoadLevel " + name);
        loadedLevelName = name;
        GameObject.scene.Clear();
    }
    /// <summary>
    /// This stub only logs; a Unity player quits the application.
    /// </summary>
    public static void Quit() { Debug.Log("Quit"); }
}

public class GameObject
{
    internal static List<GameObject> scene = new List<GameObject>();
    List<Component> components = new List<Component>();
    public string name;
    /// <summary>
    /// This stub accepts any string as a tag, unlike Unity, which throws for a tag that is not
    /// defined in the project.
    /// </summary>
    public string tag = "Untagged";
    public Transform transform;

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        scene.Add(this);
    }
    public static GameObject Find(string name) { return scene.Find(o => o.name == name); }
    public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
    public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T();
        component.gameObject = this;
        components.Add(component);
        return component;
    }
    // Calls the method, private ones too, on every script of the object, with the value if it takes one.
    public void SendMessage(string methodName, object value = null)
    {
        // When no script has the method, nothing happens in this stub, while Unity's default
        // option logs an error.
        foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
        {
            MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
                method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform { get { return gameObject.transform; } }
    public string tag { get { return gameObject.tag; } }
    public bool CompareTag(string tag) { return gameObject.tag == tag; }
    public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    public Animation animation { get { return GetComponent<Animation>(); } }
    public AudioSource audio { get { return GetComponent<AudioSource>(); } }
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
    // The stand-in keeps no clock: the method runs at once.
    public void Invoke(string methodName, float time)
    {
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
    }
}

public class Transform : Component
{
    public Transform parent;
    public Vector3 localPosition;
    Vector3 angles;

    public Vector3 position
    {
        get { return parent == null ? localPosition : parent.position + parent.TransformDirection(localPosition); }
    }
    // Read back in 0..360, as Unity does.
    public Vector3 eulerAngles
    {
        get { return new Vector3(Wrap(angles.x), Wrap(angles.y), Wrap(angles.z)); }
        set { angles = value; }
    }
    // Adds to the angles: exact when one axis turns at a time.
    public void Rotate(Vector3 eulers, Space relativeTo) { angles = angles + eulers; }
    static float Wrap(float angle) { return (angle % 360 + 360) % 360; }
    // Turns about z, then x, then y, Unity's order, then through the parents.
    public Vector3 TransformDirection(Vector3 v)
    {
        Turn(ref v.x, ref v.y, angles.z);
        Turn(ref v.y, ref v.z, angles.x);
        Turn(ref v.z, ref v.x, angles.y);
        return parent == null ? v : parent.TransformDirection(v);
    }
    static void Turn(ref float a, ref float b, float degrees)
    {
        double radians = degrees * Math.PI / 180;
        float turned = (float)(a * Math.Cos(radians) - b * Math.Sin(radians));
        b = (float)(a * Math.Sin(radians) + b * Math.Cos(radians));
        a = turned;
    }
}

public class Collider : Component { }

// A box of size around its object's position, the only shape rays meet.
public class BoxCollider : Collider
{
    public Vector3 size;
}

public class Collision
{
    public Collider collider;
}

public struct RaycastHit
{
    public Vector3 point;
    public Collider collider;
}

public static class Physics
{
    // The nearest box the ray meets within the distance.
    public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
    {
        hitInfo = new RaycastHit();
        direction = direction * (1 / (float)Math.Sqrt(direction.x * direction.x + direction.y * direction.y + direction.z * direction.z));
        float nearest = distance;
        foreach (GameObject gameObject in GameObject.scene)
        {
            BoxCollider box = gameObject.GetComponent<BoxCollider>();
            if (box == null)
                continue;
            // Boxes here are axis-aligned and ignore rotation, and a box around the origin is hit
            // at distance 0; Unity turns box colliders with their object and does not report
            // colliders that the ray starts inside.
            float enter = 0, exit = nearest;
            for (int i = 0; i < 3; i++)
            {
                float offset = box.transform.position[i] - origin[i], half = box.size[i] / 2;
                if (direction[i] == 0)
                {
                    if (Math.Abs(offset) > half)
                        exit = -1;
                    continue;
                }
                float near = (offset - half) / direction[i], far = (offset + half) / direction[i];
                enter = Math.Max(enter, Math.Min(near, far));
                exit = Math.Min(exit, Math.Max(near, far));
            }
            if (enter <= exit)
            {
                nearest = enter;
                hitInfo.point = origin + direction * enter;
                hitInfo.collider = box;
            }
        }
        return hitInfo.collider != null;
    }
}

public class Rigidbody : Component
{
    public Vector3 velocity;
    /// <summary>
    /// This stub adds the force to velocity at once, unlike Unity's default mode, which applies it
    /// over the physics step scaled by mass.
    /// </summary>
    public void AddForce(Vector3 force) { velocity = velocity + force; }
}

public class Animator : Behaviour
{
    Dictionary<string, bool> bools = new Dictionary<string, bool>();
    public void SetBool(string name, bool value) { bools[name] = value; }
    public bool GetBool(string name) { return bools.TryGetValue(name, out bool value) && value; }
}

public class Animation : Behaviour
{
    string clip;
    public void Play(string animation) { Debug.Log("Animation " + animation); clip = animation; }
    public bool IsPlaying(string name) { return clip == name; }
}

public class AudioClip
{
    public string name;
}

public class AudioSource : Behaviour
{
    public void PlayOneShot(AudioClip clip) { Debug.Log("Sound " + clip.name); }
}

public class GUIText : Behaviour
{
    public string text;
}

public static class Social
{
    /// <summary>
    /// This stays null until a platform is activated, so localUser throws; Unity starts with its
    /// own local platform.
    /// </summary>
    public static ISocialPlatform Active;
    public static ILocalUser localUser { get { return Active.localUser; } }
}
