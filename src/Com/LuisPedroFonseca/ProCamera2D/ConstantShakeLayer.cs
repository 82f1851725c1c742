/*
 * Serializable settings for one shake layer: a frequency range plus three amplitudes.
 */
using System;
using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
	[Serializable]
	public struct ConstantShakeLayer
	{
		[MinMaxSlider(0.001f, 10f)]
		public Vector2	Frequency;
		/// <summary>
		/// Each amplitude is limited to 0–100 in the Inspector.
		/// </summary>
		[Range(0, 100)]
		public float	AmplitudeHorizontal;
		[Range(0, 100)]
		public float 	AmplitudeVertical;
		[Range(0, 100)]
		public float	AmplitudeDepth;
	}
}
