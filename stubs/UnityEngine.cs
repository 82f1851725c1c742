// Stand-in for the Unity engine's UnityEngine namespace: only the members that the game's scripts
// and the host example call. It draws and plays nothing; what the engine would show or play is
// printed as one line.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		public static Object FindObjectOfType (Type type)
		{
			return Engine.Find (type);
		}

		public override string ToString ()
		{
			// Gives only the name. Unity's Object.ToString adds the type in parentheses, so
			// objects printed here show just their names.
			return name;
		}
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			// Every object here starts with a RectTransform, so the Image.rectTransform cast works
			// on any of them. In Unity a new GameObject gets a plain Transform.
			AddComponent<RectTransform> ();
		}

		public Transform transform { get { return (Transform)components [0]; } }
		public bool activeSelf { get; private set; } = true;

		public void SetActive (bool value)
		{
			// Only the flag changes: Engine still runs Start, Update and coroutines for behaviours
			// on an inactive object, which Unity does not.
			activeSelf = value;
		}

		public T GetComponent<T> ()
		{
			foreach (Component component in components) {
				if (component is T found) {
					return found;
				}
			}
			return default (T);
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		public Component AddComponent (Type type)
		{
			Component component = (Component)Activator.CreateInstance (type);
			component.name = name;
			component.gameObject = this;
			components.Add (component);
			if (component is MonoBehaviour behaviour) {
				Engine.Add (behaviour);
			}
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	/// <summary>
	/// There is no hierarchy, so position and localPosition are one value.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Vector3 localPosition { get { return position; } set { position = value; } }
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition { get; set; }
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Run (routine);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector2 (Vector3 v)
		{
			return new Vector2 (v.x, v.y);
		}

		public override string ToString ()
		{
			return FormattableString.Invariant ($"({x}, {y})");
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString ()
		{
			return FormattableString.Invariant ($"({x}, {y}, {z})");
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		public void Play ()
		{
			Console.WriteLine ("sound played: " + (clip == null ? "none" : clip.name));
		}

		public void Stop ()
		{
			Console.WriteLine ("sound stopped: " + (clip == null ? "none" : clip.name));
		}
	}

	public class Collider2D : Component
	{
	}

	/// <summary>
	/// The host sets mousePosition.
	/// </summary>
	public static class Input
	{
		public static Vector3 mousePosition;
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>
		/// The scaled length of the frame that runs now.
		/// </summary>
		public static float deltaTime { get; internal set; }
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel (int index)
		{
			Engine.LoadScene (index);
		}

		public static void Quit ()
		{
			Console.WriteLine ("quit");
			Engine.quitted = true;
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class RangeAttribute : Attribute
	{
		public RangeAttribute (float min, float max)
		{
		}
	}
}
