// A plain stand-in for the Unity engine, not Unity itself: only the members that the scripts in src/
// call and that player/ needs to run them, with no physics, rendering or input devices of its own.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		internal N.Vector3 ToNumerics() { return new N.Vector3(x, y, z); }
		internal static Vector3 From(N.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	/// <summary>An object's place; with no parents here, localPosition is position.</summary>
	public class Transform
	{
		public Vector3 position, localScale = new Vector3(1, 1, 1);
		public N.Quaternion rotation = N.Quaternion.Identity;
		public Vector3 localPosition { get { return position; } set { position = value; } }
		const float rad = MathF.PI / 180;

		static N.Quaternion Euler(float x, float y, float z)
		{
			return N.Quaternion.CreateFromYawPitchRoll(y * rad, x * rad, z * rad);
		}
		/// <summary>Turns by degrees about the object's own axes.</summary>
		public void Rotate(float x, float y, float z) { rotation *= Euler(x, y, z); }
		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(float x, float y, float z)
		{
			position = Vector3.From(position.ToNumerics() + N.Vector3.Transform(new N.Vector3(x, y, z), rotation));
		}
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			N.Quaternion turn = N.Quaternion.CreateFromAxisAngle(axis.ToNumerics(), angle * rad);
			N.Vector3 centre = point.ToNumerics();
			position = Vector3.From(centre + N.Vector3.Transform(position.ToNumerics() - centre, turn));
			rotation = turn * rotation;
		}
	}

	public class GameObject
	{
		/// <summary>The loaded level's objects; the player empties it when it loads another.</summary>
		public static readonly List<GameObject> scene = new List<GameObject>();
		public string name;
		public bool activeSelf = true;
		public readonly Transform transform = new Transform();
		public readonly List<Component> components = new List<Component>();

		public GameObject(string name) { this.name = name; scene.Add(this); }
		public static GameObject Find(string name) { return scene.Find(o => o.activeSelf && o.name == name); }
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public void SetActive(bool value) { activeSelf = value; }
		/// <summary>Calls the method of that name, private or public, on each component that has one.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToList())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if (method != null)
					method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
			}
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component { }

	public class WheelCollider : Component
	{
		public float motorTorque, brakeTorque;
		public float rpm { get; private set; }
		/// <summary>The stand-in's wheel step: a braked wheel stands still, any other turns at its torque.</summary>
		public void Step() { rpm = brakeTorque > 0 ? 0 : motorTorque; }
		public override string ToString() { return "motorTorque " + motorTorque + " brakeTorque " + brakeTorque + " rpm " + rpm; }
	}

	public class Rigidbody : Component
	{
		public Vector3 centerOfMass;
		public override string ToString() { return "centerOfMass " + centerOfMass; }
	}

	public class Texture
	{
		public string name;
	}

	/// <summary>A screen element: transform.position is a fraction of the 800 by 480 screen, and
	/// pixelInset a rect in pixels from there.</summary>
	public class GUIElement : Component
	{
		public Rect pixelInset;
		public bool HitTest(Vector2 screenPosition)
		{
			float x = screenPosition.x - transform.position.x * 800, y = screenPosition.y - transform.position.y * 480;
			return x >= pixelInset.x && x < pixelInset.x + pixelInset.width && y >= pixelInset.y && y < pixelInset.y + pixelInset.height;
		}
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;
		public override string ToString() { return "texture " + texture?.name; }
	}

	public class GUIText : GUIElement
	{
		public string text = "";
		public override string ToString() { return "text \"" + text + "\""; }
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	/// <summary>What the player hands in for one frame; held keys last from down to up.</summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
		public static int touchCount { get { return touches.Length; } }
		public static bool GetKey(string name) { return held.Contains(name); }
		public static bool GetKeyDown(string name) { return down.Contains(name); }
		public static bool GetKeyUp(string name) { return up.Contains(name); }
		/// <summary>"Mouse X": the first touch's drag in this frame, 0 without a touch.</summary>
		public static float GetAxis(string axisName) { return touches.Length > 0 ? touches[0].deltaPosition.x : 0; }
	}

	/// <summary>Kept in PlayerPrefs.txt in the working folder, a key=value line each.</summary>
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values()
		{
			return values ??= File.Exists(file)
				? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
				: new Dictionary<string, int>();
		}
		public static int GetInt(string key) { return Values().TryGetValue(key, out int value) ? value : 0; }
		public static void SetInt(string key, int value)
		{
			Values()[key] = value;
			File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Application
	{
		/// <summary>The level that LoadLevel asked for, loaded by the player at the next frame; -1 for none.</summary>
		public static int levelToLoad = -1;
		public static void LoadLevel(int index) { levelToLoad = index; }
		public static void Quit()
		{
			Console.WriteLine("quit");
			Environment.Exit(0);
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
