// Part of the stand-in for the Tekla Structures Open API.
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model.UI
{
    /// <summary>
    /// There is no view: a zoom is recorded (LastZoomBox, ZoomCount — stand-in only) so a caller
    /// can see what would have been shown.
    /// </summary>
    public static class ViewHandler
    {
        static readonly object Sync = new object();
        static AABB _lastZoomBox;
        static int _zoomCount;

        /// <summary>
        /// Records a copy of the box, even an inverted one, and counts the call. True when the box
        /// is valid (MinPoint ≤ MaxPoint on every axis), false for an inverted box or null
        /// (null is not recorded).
        /// </summary>
        public static bool ZoomToBoundingBox(AABB box)
        {
            if (box == null || box.MinPoint == null || box.MaxPoint == null) return false;
            lock (Sync)
            {
                _lastZoomBox = new AABB(box.MinPoint, box.MaxPoint);
                _zoomCount++;
            }
            return box.MinPoint.X <= box.MaxPoint.X &&
                   box.MinPoint.Y <= box.MaxPoint.Y &&
                   box.MinPoint.Z <= box.MaxPoint.Z;
        }

        /// <summary>Stand-in only: a copy of the last box passed to ZoomToBoundingBox, or null.</summary>
        public static AABB LastZoomBox
        {
            get
            {
                lock (Sync)
                {
                    return _lastZoomBox == null ? null : new AABB(_lastZoomBox.MinPoint, _lastZoomBox.MaxPoint);
                }
            }
        }

        /// <summary>Stand-in only: how many boxes ZoomToBoundingBox has recorded.</summary>
        public static int ZoomCount
        {
            get { lock (Sync) { return _zoomCount; } }
        }
    }
}
