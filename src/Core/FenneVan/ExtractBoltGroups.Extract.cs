using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Core.FenneVan
{
    public partial class ExtractBoltGroups
    {
        /// <summary>
        /// Reads each bolt group of the source part into the target part.
        /// </summary>
        void _extract()
        {
            throw new NotImplementedException("_extract");
        }

        /// <summary>
        /// The parts the bolt group joins, each once.
        /// </summary>
        List<Tekla.Structures.Model.Part> _getAllUniqueBoltedParts()
        {
            throw new NotImplementedException("_getAllUniqueBoltedParts");
        }

        /// <summary>
        /// The bolted parts in order along the bolt.
        /// </summary>
        List<BoltedPartData> _boltedPartOrder(List<Tekla.Structures.Model.Part> parts, LineSegment theoretical, LineSegment spine)
        {
            throw new NotImplementedException("_boltedPartOrder");
        }
    }
}
