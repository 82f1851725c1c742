/*
 * Contract for replacing a size, given frame time, with an integer order.
 */
namespace Com.LuisPedroFonseca.ProCamera2D
{
    public interface ISizeOverrider
    {
        float OverrideSize(float deltaTime, float originalSize);
		int SOOrder { get; set; }
    }
}
