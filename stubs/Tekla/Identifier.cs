// Part of the stand-in for the Tekla Structures Open API.
using System;

namespace Tekla.Structures
{
    /// <summary>
    /// Identity of a model object. ID is 0 until the object is inserted into the model; Insert
    /// assigns increasing IDs starting at 1 and a new GUID.
    /// </summary>
    public class Identifier
    {
        public int ID { get; set; }
        public Guid GUID { get; set; }

        public Identifier() { }

        public Identifier(int id) { ID = id; }
    }
}
