// Part of the stand-in for the Tekla Structures Open API.
using System.Collections.Generic;

namespace Tekla.Structures.Model
{
    /// <summary>
    /// The open model. There is one in-memory model per process: every Model instance is a handle
    /// to it, ModelObject.Insert adds to it and the UI ModelObjectSelector selects from it. All
    /// access is serialised by one lock, so background workers may use it.
    /// </summary>
    public class Model
    {
        internal static readonly object Sync = new object();
        internal static readonly List<ModelObject> Objects = new List<ModelObject>();
        internal static readonly List<ModelObject> Selection = new List<ModelObject>();
        static int _lastId;

        public Model() { }

        /// <summary>Always true: the in-memory model is always open.</summary>
        public bool GetConnectionStatus()
        {
            return true;
        }

        /// <summary>Nothing to commit in memory; returns true.</summary>
        public bool CommitChanges()
        {
            return true;
        }

        internal static bool Contains(ModelObject modelObject)
        {
            lock (Sync)
            {
                return Objects.Contains(modelObject);
            }
        }

        internal static bool Add(ModelObject modelObject)
        {
            lock (Sync)
            {
                if (Objects.Contains(modelObject)) return false;
                modelObject.Identifier = new Identifier(++_lastId) { GUID = System.Guid.NewGuid() };
                modelObject.IsNumbered = false;
                Objects.Add(modelObject);
                return true;
            }
        }
    }
}
