/*
 * Zooms the Tekla model view to fit one or more parts by joining their solids' extremes into one
 * axis-aligned box.
 */
using Core;

using System.Collections;
using System.Collections.Generic;

using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;

namespace Core
{
    public class TeklaStructuresVisualizationCLI
    {
        #region Methods

        #region Public methods

        public static void ZoomToPart(TeklaPartVM toZoomOn)
        {
            if (toZoomOn != null)
            {
                List<TeklaPartVM> parts = new List<TeklaPartVM>();
                parts.Add(toZoomOn);

                ZoomToParts(parts);
            }
        }

        public static void ZoomToParts(IList toZoomOn)
        {
            // A null list does nothing. Every item must be a TeklaPartVM, or the cast throws.
            if (toZoomOn != null)
            {
                List<Tekla.Structures.Model.Part> castedParts = new List<Tekla.Structures.Model.Part>();
                for (int i = 0; i < toZoomOn.Count; i++)
                {
                    castedParts.Add(((TeklaPartVM)toZoomOn[i]).TSMPart);
                }

                AABB bbox = new AABB();
                foreach (Tekla.Structures.Model.Part part in castedParts)
                {
                    Tekla.Structures.Model.Solid partSolid = part.GetSolid();
                    // Each solid's minimum and maximum points extend the running box, so the final
                    // box covers every part.
                    bbox += new AABB(partSolid.MinimumPoint, partSolid.MaximumPoint);
                }

                // When the joined box's minimum and maximum points are equal, the view does not
                // zoom.
                if (bbox.MinPoint != bbox.MaxPoint)
                {
                    ViewHandler.ZoomToBoundingBox(bbox);
                }
            }
        }

        #endregion

        #endregion
    }
}
