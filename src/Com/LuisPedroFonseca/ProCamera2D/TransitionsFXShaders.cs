using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
	/// <summary>
	/// Keep each value equal to its noted number; changing the order changes the values.
	/// </summary>
	public enum TransitionsFXShaders
	{
		Fade, // Must be 0
		Circle, // Must be 1
		Shutters, // Must be 2
		Wipe, // Must be 3
		Blinds, // Must be 4
		Texture // Must be 5
	}
}
