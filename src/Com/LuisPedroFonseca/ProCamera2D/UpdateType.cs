/*
 * Chooses when updates run: LateUpdate, FixedUpdate or ManualUpdate.
 */
namespace Com.LuisPedroFonseca.ProCamera2D
{
	public enum UpdateType
	{
		LateUpdate,
		FixedUpdate,
		ManualUpdate
	}
}
