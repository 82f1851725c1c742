// Stand-in for the ProCamera2D camera plug-in's transition and shake effects, which render on the
// camera: each effect prints one line as it happens.
using System;
using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
	public class ProCamera2DTransitionsFX : MonoBehaviour
	{
		public void TransitionEnter ()
		{
			Console.WriteLine ("transition enter");
		}

		public void TransitionExit ()
		{
			Console.WriteLine ("transition exit");
		}
	}

	public class ProCamera2DShake : MonoBehaviour
	{
		public void Shake (int preset)
		{
			Console.WriteLine ("shake " + preset);
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class MinMaxSliderAttribute : Attribute
	{
		public MinMaxSliderAttribute (float min, float max)
		{
		}
	}
}
