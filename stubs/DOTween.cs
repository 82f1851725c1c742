// Stand-in for the DOTween plug-in (DG.Tweening): the two shortcuts the game's scripts call. A
// tween moves its value linearly over duration seconds of scaled time, from where it is to the end,
// and runs in the engine's frame loop.
using System;
using System.Collections;
using UnityEngine;
using DG.Tweening.Plugins.Options;

namespace DG.Tweening
{
	public class Tweener
	{
		readonly float duration;
		readonly Action<float> apply;
		public VectorOptions options;

		internal Tweener (float duration, bool snapping, Action<float> apply)
		{
			this.duration = duration;
			this.apply = apply;
			options.snapping = snapping;
			Engine.Run (Play ());
		}

		IEnumerator Play ()
		{
			float elapsed = 0;
			float done = 0;
			while (done < 1) {
				yield return null;
				elapsed += Time.deltaTime;
				done = elapsed + 0.0001f >= duration ? 1 : elapsed / duration;
				apply (done);
			}
		}

		internal float Lerp (float from, float to, float done)
		{
			float value = done >= 1 ? to : from + (to - from) * done;
			return options.snapping ? (float)Math.Round (value) : value;
		}
	}

	public static class ShortcutExtensions
	{
		public static Tweener DOMoveX (this Transform target, float endValue, float duration, bool snapping = false)
		{
			float from = target.position.x;
			Tweener tween = null;
			tween = new Tweener (duration, snapping, done => {
				Vector3 position = target.position;
				position.x = tween.Lerp (from, endValue, done);
				target.position = position;
			});
			return tween;
		}

		public static Tweener DOAnchorPos (this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
		{
			Vector2 from = target.anchoredPosition;
			Tweener tween = null;
			tween = new Tweener (duration, snapping, done => target.anchoredPosition = new Vector2 (tween.Lerp (from.x, endValue.x, done), tween.Lerp (from.y, endValue.y, done)));
			return tween;
		}
	}
}

namespace DG.Tweening.Plugins.Options
{
	/// <summary>
	/// The options a tween takes.
	/// </summary>
	public struct VectorOptions
	{
		public bool snapping;
	}
}
