/*
 * Contract for a step run before moving, given deltaTime, with an order.
 */
namespace Com.LuisPedroFonseca.ProCamera2D
{
    public interface IPreMover
    {
        void PreMove(float deltaTime);
		int PrMOrder { get; set; }
    }
}
