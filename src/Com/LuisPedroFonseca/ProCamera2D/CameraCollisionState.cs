/*
 * Holds eight bool flags, a V- and an H-prefixed one for each corner: top-left, top-right,
 * bottom-left, bottom-right.
 */
namespace Com.LuisPedroFonseca.ProCamera2D
{
    public struct CameraCollisionState
    {
        public bool VTopLeft;
        public bool HTopLeft;
        public bool VTopRight;
        public bool HTopRight;
        public bool VBottomLeft;
        public bool HBottomLeft;
        public bool VBottomRight;
        public bool HBottomRight;
    }
}
