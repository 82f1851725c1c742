/*
 * Three fitting choices: keep aspect ratio, fix width or fix height.
 */
namespace Com.LuisPedroFonseca.ProCamera2D
{
	public enum ContentFitterMode
	{
		AspectRatio,
		FixedWidth,
		FixedHeight
	}
}
