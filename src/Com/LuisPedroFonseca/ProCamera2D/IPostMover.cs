/*
 * Contract for a step run after moving, given deltaTime, with an order.
 */
namespace Com.LuisPedroFonseca.ProCamera2D
{
	public interface IPostMover
	{
		void PostMove(float deltaTime);
		int PMOrder { get; set; }
	}
}
