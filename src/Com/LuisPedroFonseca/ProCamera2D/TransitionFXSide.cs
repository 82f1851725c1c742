/*
 * Four sides a transition can use: left, right, up, down.
 */
namespace Com.LuisPedroFonseca.ProCamera2D
{
	public enum TransitionFXSide
	{
		Left,
		Right,
		Up,
		Down,
	}
}
