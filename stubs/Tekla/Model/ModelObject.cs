// Part of the stand-in for the Tekla Structures Open API.
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public abstract class ModelObject
    {
        public Identifier Identifier { get; set; }

        /// <summary>Set by numbering, cleared by Insert (see Operations.Operation).</summary>
        internal bool IsNumbered;

        protected ModelObject()
        {
            Identifier = new Identifier();
        }

        /// <summary>
        /// Adds the object to the current model, giving it the next ID and a new GUID; it starts
        /// unnumbered. False if the object is already in the model.
        /// </summary>
        public bool Insert()
        {
            return Model.Add(this);
        }

        public abstract CoordinateSystem GetCoordinateSystem();
    }

    /// <summary>Enumerator over model objects; starts before the first, Current is null outside the range.</summary>
    public class ModelObjectEnumerator
    {
        readonly IList<ModelObject> _items;
        int _index = -1;

        internal ModelObjectEnumerator(IList<ModelObject> items)
        {
            _items = items;
        }

        public bool MoveNext()
        {
            if (_index < _items.Count) _index++;
            return _index < _items.Count;
        }

        public ModelObject Current
        {
            get { return _index >= 0 && _index < _items.Count ? _items[_index] : null; }
        }
    }
}
