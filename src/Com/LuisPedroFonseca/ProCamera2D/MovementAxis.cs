/*
 * Chooses which pair of world axes movement uses: XY, XZ or YZ.
 */
namespace Com.LuisPedroFonseca.ProCamera2D
{
	public enum MovementAxis
	{
		XY,
		XZ,
		YZ
	}
}
