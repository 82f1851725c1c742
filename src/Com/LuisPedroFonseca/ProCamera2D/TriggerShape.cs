/*
 * Two trigger shapes, written as upper-case CIRCLE and RECTANGLE.
 */
namespace Com.LuisPedroFonseca.ProCamera2D
{
	public enum TriggerShape
	{
		CIRCLE,
		RECTANGLE
	}
}
