// Stand-in for the Unity engine: only what src/ and the start call. Nothing is drawn.
global using Vector3 = System.Numerics.Vector3;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine;

/// <summary>
/// Imitates Unity over one static scene list: objects hold components that are found by type, and
/// Camera, Physics, Input and GUILayout read static fields that the host sets.
/// </summary>
public static class Vector3Members
{
    extension(ref Vector3 v)
    {
        public float x { get => v.X; set => v.X = value; }
        public float y { get => v.Y; set => v.Y = value; }
        public float z { get => v.Z; set => v.Z = value; }
    }
}

public struct Quaternion
{
    public N.Quaternion q;
    public static Quaternion identity => N.Quaternion.Identity;
    const float Deg2Rad = MathF.PI / 180;
    // Degrees, applied Z, then X, then Y.
    public static Quaternion Euler(float x, float y, float z) => N.Quaternion.CreateFromYawPitchRoll(y * Deg2Rad, x * Deg2Rad, z * Deg2Rad);
    public static Quaternion LookRotation(Vector3 forward, Vector3 upwards) => N.Quaternion.CreateFromRotationMatrix(N.Matrix4x4.CreateWorld(Vector3.Zero, -forward, upwards));
    public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => N.Quaternion.Slerp(a.q, b.q, Math.Clamp(t, 0, 1));
    public static Vector3 operator *(Quaternion rotation, Vector3 point) => Vector3.Transform(point, rotation.q);
    public static implicit operator Quaternion(N.Quaternion q) => new() { q = q };
}

public struct Ray
{
    public Vector3 origin, direction;
}

public struct RaycastHit
{
    public Transform transform;
}

public struct Color
{
    public float r, g, b;
    public static Color yellow => new() { r = 1, g = 1 };
}

public class Object
{
    public string name;

    public float destroyAt = float.PositiveInfinity;

    /// <summary>
    /// Components are cloned one level deep, and this form leaves the copy out of the scene list,
    /// while Unity's Instantiate always places the copy in the scene.
    /// </summary>
    public static Object Instantiate(Object original)
    {
        var copy = (Object)original.MemberwiseClone();
        copy.name += "(Clone)";
        if (copy is GameObject g)
        {
            g.components = g.components.ConvertAll(c => (Component)c.MemberwiseClone());
            g.components.ForEach(c => c.gameObject = g);
        }
        return copy;
    }

    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
    {
        var g = (GameObject)Instantiate(original);
        (g.transform.position, g.transform.rotation) = (position, rotation);
        GameObject.scene.Add(g);
        return g;
    }

    public static void Destroy(Object obj, float t) => obj.destroyAt = Time.time + t;
}

public class GameObject : Object
{
    public static List<GameObject> scene = new();
    public List<Component> components = new();
    public string tag;

    public GameObject(string name)
    {
        this.name = name;
        AddComponent<Transform>();
    }

    public Transform transform => GetComponent<Transform>();

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public Renderer renderer => gameObject.GetComponent<Renderer>();
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.identity;
    public Vector3 localScale = new(1, 1, 1);
    public Vector3 up => rotation * Vector3.UnitY;

    public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);

    public void LookAt(Transform target, Vector3 worldUp) => rotation = Quaternion.LookRotation(target.position - position, worldUp);
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
}

public class Camera : Behaviour
{
    public static Camera main => GameObject.scene.Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c.enabled);

    public Ray ScreenPointToRay(Vector3 position)
    {
        // The vertical field of view is fixed at 60 degrees, Unity's default, whereas Unity uses
        // the camera's fieldOfView.
        var direction = (position - new Vector3(Screen.width, Screen.height, 0) * 0.5f) * (MathF.Tan(MathF.PI / 6) * 2 / Screen.height);
        direction.z = 1;
        return new Ray { origin = transform.position, direction = Vector3.Normalize(transform.rotation * direction) };
    }
}

public class Screen
{
    public static int width = 480, height = 800;
}

public enum TouchPhase
{
    Began
}

public struct Touch
{
    public TouchPhase phase;
    public Vector3 position;
}

public class Input
{
    public static List<Touch> touches = new();
    public static int touchCount => touches.Count;
    public static Touch GetTouch(int index) => touches[index];
}

public class SphereCollider : Component
{
    public float radius = 0.5f;
}

public class Physics
{
    public static bool Raycast(Ray ray, out RaycastHit hit)
    {
        // Only SphereCollider objects can be hit, as spheres around the object's position with an
        // unscaled radius and no distance limit.
        hit = new() { transform = GameObject.scene.Where(g =>
        {
            var c = g.GetComponent<SphereCollider>();
            var toCenter = g.transform.position - ray.origin;
            var along = Vector3.Dot(toCenter, ray.direction);
            return c != null && along >= 0 && toCenter.LengthSquared() - along * along <= c.radius * c.radius;
        }).Select(g => g.transform).MinBy(t => Vector3.Dot(t.position - ray.origin, ray.direction)) };
        return hit.transform != null;
    }
}

public class Texture : Object
{
}

public class Material
{
    public Texture mainTexture;
}

public class Renderer : Component
{
    public Material material = new();
}

public class Resources
{
    public static Object Load(string path) => File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")) ? new Texture { name = path } : null;
}

public class GUILayout
{
    public static string clicked;
    public static bool Button(string text) => text == clicked;

    public static void BeginHorizontal()
    {
    }

    public static void Space(float pixels)
    {
    }

    public static void EndHorizontal()
    {
    }
}

public class Random
{
    public static System.Random source = new();
    public static float value => (float)source.NextDouble();
    public static int Range(int min, int max) => source.Next(min, max);
}

public class Time
{
    public static float time, deltaTime = 1 / 60f;
}

public class Debug
{
    public static void DrawRay(Vector3 start, Vector3 direction, Color color)
    {
    }
}
