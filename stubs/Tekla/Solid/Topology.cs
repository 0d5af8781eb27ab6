// Part of the stand-in for the Tekla Structures Open API.
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Solid
{
    /// <summary>
    /// A planar face of a solid: a unit outward Normal and its loops, the outer loop first. Loops
    /// run counter-clockwise seen from the side the normal points to (outer loop) and clockwise
    /// (holes).
    /// </summary>
    public class Face
    {
        readonly Vector _normal;
        readonly List<Loop> _loops;

        internal Face(Vector normal, List<Loop> loops)
        {
            _normal = normal;
            _loops = loops;
        }

        /// <summary>A copy of the outward unit normal.</summary>
        public Vector Normal
        {
            get { return new Vector(_normal); }
        }

        public LoopEnumerator GetLoopEnumerator()
        {
            return new LoopEnumerator(_loops);
        }

        internal IEnumerable<Loop> Loops
        {
            get { return _loops; }
        }
    }

    public class Loop
    {
        readonly List<Point> _vertices;

        internal Loop(List<Point> vertices)
        {
            _vertices = vertices;
        }

        public VertexEnumerator GetVertexEnumerator()
        {
            return new VertexEnumerator(_vertices);
        }

        internal IEnumerable<Point> Vertices
        {
            get { return _vertices; }
        }
    }

    /// <summary>Enumerators start before the first element; Current is null outside the range.</summary>
    public class FaceEnumerator
    {
        readonly IList<Face> _items;
        int _index = -1;

        internal FaceEnumerator(IList<Face> items) { _items = items; }

        public bool MoveNext()
        {
            if (_index < _items.Count) _index++;
            return _index < _items.Count;
        }

        public Face Current
        {
            get { return _index >= 0 && _index < _items.Count ? _items[_index] : null; }
        }
    }

    public class LoopEnumerator
    {
        readonly IList<Loop> _items;
        int _index = -1;

        internal LoopEnumerator(IList<Loop> items) { _items = items; }

        public bool MoveNext()
        {
            if (_index < _items.Count) _index++;
            return _index < _items.Count;
        }

        public Loop Current
        {
            get { return _index >= 0 && _index < _items.Count ? _items[_index] : null; }
        }
    }

    /// <summary>Vertices in loop order; Current is a copy, so callers may move it.</summary>
    public class VertexEnumerator
    {
        readonly IList<Point> _items;
        int _index = -1;

        internal VertexEnumerator(IList<Point> items) { _items = items; }

        public bool MoveNext()
        {
            if (_index < _items.Count) _index++;
            return _index < _items.Count;
        }

        public Point Current
        {
            get { return _index >= 0 && _index < _items.Count ? new Point(_items[_index]) : null; }
        }
    }
}
