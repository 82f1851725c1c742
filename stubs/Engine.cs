// Stand-in for the Unity engine's player loop, in one place: the host example calls Step for each
// frame. Scene loads end the current scene's behaviours, coroutines and tweens.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Routine
		{
			public IEnumerator steps;
			public float wait;
		}

		const BindingFlags Methods = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static int scene;

		/// <summary>
		/// Set by Application.Quit; the host reads no more commands after it.
		/// </summary>
		public static bool quitted;

		/// <summary>
		/// One frame of dt seconds: Start once on each new behaviour, Update on each, then the
		/// coroutines and tweens that were waiting before it resume with dt times Time.timeScale.
		/// </summary>
		public static void Step (float dt)
		{
			Time.deltaTime = dt * Time.timeScale;
			int current = scene;
			Routine[] waiting = routines.ToArray ();
			foreach (MonoBehaviour behaviour in behaviours.ToArray ()) {
				if (current == scene && started.Add (behaviour)) {
					Call (behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours.ToArray ()) {
				if (current == scene) {
					Call (behaviour, "Update");
				}
			}
			foreach (Routine routine in waiting) {
				if (current != scene) {
					break;
				}
				routine.wait -= Time.deltaTime;
				if (routine.wait <= 0.0001f && !Resume (routine)) {
					routines.Remove (routine);
				}
			}
		}

		/// <summary>
		/// Runs the routine at once up to its first yield; null waits a frame, WaitForSeconds
		/// that much scaled time.
		/// </summary>
		public static void Run (IEnumerator steps)
		{
			int current = scene;
			Routine routine = new Routine { steps = steps };
			if (Resume (routine) && current == scene) {
				routines.Add (routine);
			}
		}

		internal static void Add (MonoBehaviour behaviour)
		{
			behaviours.Add (behaviour);
		}

		internal static Object Find (Type type)
		{
			return behaviours.Find (type.IsInstanceOfType);
		}

		internal static void LoadScene (int index)
		{
			scene++;
			behaviours.Clear ();
			started.Clear ();
			routines.Clear ();
			Application.loadedLevel = index;
			Console.WriteLine ("scene " + index + " loaded");
		}

		static bool Resume (Routine routine)
		{
			if (!routine.steps.MoveNext ()) {
				return false;
			}
			WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
			routine.wait = wait == null ? 0 : wait.seconds;
			return true;
		}

		static void Call (MonoBehaviour behaviour, string method)
		{
			MethodInfo found = behaviour.GetType ().GetMethod (method, Methods, Type.EmptyTypes);
			if (found != null) {
				found.Invoke (behaviour, null);
			}
		}
	}
}
