// The host example: plays the Unity engine's part for the game's scripts over the stand-ins of
// stubs/. It reads one command a line from standard input: it makes a scene's objects, runs frames
// and calls the handlers that buttons, drags and touches would call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
	const float Frame = 0.02f;
	/// <summary>
	/// The most elements any script indexes: the 17 loading bits.
	/// </summary>
	const int ArrayLength = 17;
	static readonly Dictionary<string, MonoBehaviour> objects = new Dictionary<string, MonoBehaviour> ();

	public static void Main ()
	{
		string line;
		while (!Engine.quitted && (line = Console.ReadLine ()) != null) {
			Execute (line);
		}
	}

	public static void Execute (string line)
	{
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words [0].StartsWith ("#")) {
			return;
		}
		string command = words [0];
		string argument = words.Length > 1 ? words [1] : "";
		if (command == "scene") {
			SceneManager.LoadScene (int.Parse (argument));
		} else if (command == "add" && words.Length > 2) {
			Type type = typeof (Move).Assembly.GetType (words [2]);
			if (type == null || !typeof (MonoBehaviour).IsAssignableFrom (type)) {
				Console.WriteLine ("no script " + words [2]);
				return;
			}
			objects [argument] = Make (argument, type);
		} else if (command == "mouse") {
			Input.mousePosition = new Vector3 (Number (argument), Number (words [2]), 0);
		} else if (command == "wait") {
			for (int frames = (int)Math.Round (Number (argument) / Frame); frames > 0 && !Engine.quitted; frames--) {
				Engine.Step (Frame);
			}
		} else if (command == "set" || command == "click" || command == "enter" || command == "print") {
			Member (command, argument, words);
		} else {
			Console.WriteLine ("no command " + command);
		}
	}

	static void Member (string command, string argument, string[] words)
	{
		string[] parts = argument.Split ('.', 2);
		if (!objects.TryGetValue (parts [0], out MonoBehaviour target)) {
			Console.WriteLine ("no object " + parts [0]);
			return;
		}
		string member = parts.Length > 1 ? parts [1] : "";
		Type type = target.GetType ();
		if (command == "click") {
			MethodInfo method = type.GetMethod (member, Type.EmptyTypes);
			if (method == null) {
				Console.WriteLine ("no method " + argument);
			} else {
				method.Invoke (target, null);
			}
			return;
		}
		FieldInfo field = type.GetField (member);
		PropertyInfo property = type.GetProperty (member);
		if (field == null && (command != "print" || property == null)) {
			Console.WriteLine ("no field " + argument);
		} else if (command == "print") {
			object value = field != null ? field.GetValue (target) : property.GetValue (target);
			if (value is Array array) {
				foreach (object element in array) {
					Console.WriteLine (Show (element));
				}
			} else {
				Console.WriteLine (Show (value));
			}
		} else if (command == "enter") {
			GameObject other = (GameObject)field.GetValue (target);
			Collider2D collider = other.GetComponent<Collider2D> () ?? other.AddComponent<Collider2D> ();
			type.GetMethod ("OnTriggerEnter2D").Invoke (target, new object[] { collider });
		} else if (field.FieldType.IsArray) {
			Array values = Array.CreateInstance (field.FieldType.GetElementType (), words.Length - 2);
			for (int i = 0; i < values.Length; i++) {
				values.SetValue (Parse (field.FieldType.GetElementType (), words [i + 2]), i);
			}
			field.SetValue (target, values);
		} else {
			field.SetValue (target, Parse (field.FieldType, words [2]));
		}
	}

	/// <summary>
	/// A new GameObject holding a new behaviour, its unset public fields filled as a scene fills
	/// them.
	/// </summary>
	static MonoBehaviour Make (string name, Type type)
	{
		MonoBehaviour behaviour = (MonoBehaviour)new GameObject (name).AddComponent (type);
		foreach (FieldInfo field in type.GetFields ()) {
			if (field.FieldType.IsValueType || field.GetValue (behaviour) != null) {
				continue;
			}
			if (field.FieldType.IsArray) {
				Type element = field.FieldType.GetElementType ();
				Array array = Array.CreateInstance (element, ArrayLength);
				for (int i = 0; i < array.Length && typeof (UnityEngine.Object).IsAssignableFrom (element); i++) {
					array.SetValue (Fill (field.Name + "[" + i + "]", element), i);
				}
				field.SetValue (behaviour, array);
			} else if (typeof (UnityEngine.Object).IsAssignableFrom (field.FieldType)) {
				field.SetValue (behaviour, Fill (field.Name, field.FieldType));
			}
		}
		return behaviour;
	}

	/// <summary>
	/// A behaviour field gets the scene's one object of that type; a GameObject is a picture of this
	/// 2D scene, so it holds an Image.
	/// </summary>
	static UnityEngine.Object Fill (string name, Type type)
	{
		if (typeof (MonoBehaviour).IsAssignableFrom (type)) {
			return UnityEngine.Object.FindObjectOfType (type) ?? Make (name, type);
		} else if (type == typeof (GameObject)) {
			GameObject picture = new GameObject (name);
			picture.AddComponent<Image> ();
			return picture;
		} else if (typeof (Transform).IsAssignableFrom (type)) {
			return new GameObject (name).transform;
		} else if (typeof (Component).IsAssignableFrom (type)) {
			return new GameObject (name).AddComponent (type);
		}
		UnityEngine.Object made = (UnityEngine.Object)Activator.CreateInstance (type);
		made.name = name;
		return made;
	}

	static object Parse (Type type, string text)
	{
		if (type == typeof (Vector3)) {
			string[] xyz = text.Split (',');
			return new Vector3 (Number (xyz [0]), Number (xyz [1]), Number (xyz [2]));
		}
		return Convert.ChangeType (text, type, CultureInfo.InvariantCulture);
	}

	static float Number (string text)
	{
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// A GameObject or Transform with its position, an Image with its anchoredPosition; a picture
	/// also with its sprite and alpha; both with whether they are active.
	/// </summary>
	static string Show (object value)
	{
		if (value is GameObject gameObject) {
			value = gameObject.transform;
		}
		if (!(value is Transform) && !(value is Image)) {
			return value == null ? "null" : Convert.ToString (value, CultureInfo.InvariantCulture);
		}
		Component shown = (Component)value;
		Image image = shown.GetComponent<Image> ();
		string text = shown.name + " " + (value is Image ? image.rectTransform.anchoredPosition.ToString () : shown.transform.position.ToString ());
		if (image != null) {
			text += " " + (image.sprite == null ? "none" : image.sprite.name) + " " + image.color.a.ToString (CultureInfo.InvariantCulture);
		}
		return text + (shown.gameObject.activeSelf ? " active" : " inactive");
	}
}
