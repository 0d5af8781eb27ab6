/*
 * Reads a Tekla bolt group against the part it is exported from. It derives the bolt direction,
 * the order of bolted parts along the first bolt, where the exported part falls in that order, how
 * many walls lie before it, and whether the first slot is rotated. The constructor stores the
 * source part and the native target and then extracts at once, so both fields are set before
 * extraction starts. The spine helpers read _boltGroup and _boltOri, so those fields must hold
 * values before the helpers run.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace Core.FenneVan
{
    public partial class ExtractBoltGroups
    {
        #region Fields

        Tekla.Structures.Model.Part _source;

        unsafe Part* _target;

        Tekla.Structures.Model.BoltGroup _boltGroup;

        Vector _boltOri;

        #endregion Fields

        #region Constructors

        public unsafe ExtractBoltGroups(Tekla.Structures.Model.Part source, Part* target)
        {
            _source = source;
            _target = target;
            _extract();
        }

        #endregion Constructors

        #region Methods


        #region Private methods

        Vector _boltOrientation(CoordinateSystem cs)
        {
            // The bolt axis is the cross product X × Y of the system's axes, normalized and then
            // negated. For the global axes this gives (0, 0, -1).
            Vector boltOrientation = new Vector(cs.AxisX.Cross(cs.AxisY));
            boltOrientation.Normalize();
            boltOrientation *= -1;
            return boltOrientation;
        }

        /// <summary>
        /// Counts the entries before the first one marked as the exported part. If no entry is
        /// marked, it returns the list length.
        /// </summary>
        int _boltedPartIndex(List<BoltedPartData> order)
        {
            int result = 0;

            foreach (BoltedPartData data in order)
            {
                if (data.IsExportedPart)
                {
                    break;
                }

                result++;
            }

            return result;
        }

        /// <summary>
        /// Adds the wall counts of the parts ahead of the exported part only; for example, parts
        /// with 1 and 2 walls before it give 3. The exported part and the parts after it add
        /// nothing.
        /// </summary>
        int _penetratedWallCount(List<BoltedPartData> order)
        {
            int wallCount = 0;

            foreach (BoltedPartData data in order)
            {
                if (data.IsExportedPart)
                {
                    break;
                }

                wallCount += data.WallCount;
            }

            return wallCount;
        }

        /// <summary>
        /// Only the first bolt position is used. The method returns null when either spine is null,
        /// so callers must handle null.
        /// </summary>
        List<BoltedPartData> _partOrderAtFirstBoltPosition(OBB boltSolidBoundingBox)
        {
            LineSegment boltSpine, boltTheoreticalSpine;
            Point boltPosition;
            List<Tekla.Structures.Model.Part> parts = _getAllUniqueBoltedParts();
            boltPosition = new Point((Point)_boltGroup.BoltPositions[0]);
            boltSpine = _boltSpine(boltPosition, boltSolidBoundingBox);
            boltTheoreticalSpine = _boltMaxTheoreticalSpine(boltPosition);

            if (boltSpine != null && boltTheoreticalSpine != null)
            {
                return _boltedPartOrder(parts, boltTheoreticalSpine, boltSpine);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Builds a segment centred on the bolt position that reaches the same distance to each
        /// side along the unit bolt direction.
        /// </summary>
        LineSegment _boltMaxTheoreticalSpine(Point boltPosition)
        {
            Vector theoreticalMax = _boltOri * 962.0;
            Vector theoreticalMin = theoreticalMax * -1;
            Point max, min;
            max = new Point(boltPosition);
            min = new Point(boltPosition);
            max.Translate(theoreticalMax.X, theoreticalMax.Y, theoreticalMax.Z);
            min.Translate(theoreticalMin.X, theoreticalMin.Y, theoreticalMin.Z);
            return new LineSegment(max, min);
        }

        /// <summary>
        /// Cuts the line through the bolt position along the bolt direction with the bolt solid's
        /// bounding box, and the first two crossing points become the spine. The line must
        /// therefore meet the box at least twice.
        /// </summary>
        LineSegment _boltSpine(Point boltPosition, OBB boltSolidBoundingBox)
        {
            Point pointAlongBolt;
            Vector boltOri = _boltOri;
            Point[] intersections;
            pointAlongBolt = new Point(boltPosition);
            pointAlongBolt.Translate(boltOri.X, boltOri.Y, boltOri.Z);
            intersections = boltSolidBoundingBox.IntersectionPointsWith(new Line(boltPosition, pointAlongBolt));
            return new LineSegment(intersections[0], intersections[1]);
        }

        bool _specialHoleSelected()
        {
            return _boltGroup.Hole1 ||
                   _boltGroup.Hole2 ||
                   _boltGroup.Hole3 ||
                   _boltGroup.Hole4 ||
                   _boltGroup.Hole5;
        }

        bool _isFirstSlotRotated(List<BoltedPartData> order,
                                 Tekla.Structures.Model.BoltGroup.BoltRotateSlotsEnum rotateSlots)
        {
            bool isRotated = false;

            // Parallel slots are never rotated. For EVEN, the first slot turns when the wall count
            // before the exported part is even, and for any other non-parallel value when it is
            // odd. With 3 walls, EVEN gives false and the others give true.
            if (rotateSlots != Tekla.Structures.Model.BoltGroup.BoltRotateSlotsEnum.ROTATE_SLOTS_PARALLEL)
            {
                int wallCount = _penetratedWallCount(order);

                if (rotateSlots == Tekla.Structures.Model.BoltGroup.BoltRotateSlotsEnum.ROTATE_SLOTS_EVEN)
                {
                    isRotated = (wallCount % 2 == 0);
                }
                else
                {
                    isRotated = (wallCount % 2 != 0);
                }
            }

            return isRotated;
        }

        #endregion Private Methods

        #endregion Methods
    }
}
