// Part of the stand-in for the Tekla Structures Open API.
using System.Collections;
using System.Collections.Generic;

namespace Tekla.Structures.Model.UI
{
    /// <summary>The user's selection in the current model.</summary>
    public class ModelObjectSelector
    {
        public ModelObjectSelector() { }

        /// <summary>A new enumerator over a snapshot of the current selection, in selection order.</summary>
        public ModelObjectEnumerator GetSelectedObjects()
        {
            lock (Model.Sync)
            {
                return new ModelObjectEnumerator(new List<ModelObject>(Model.Selection));
            }
        }

        /// <summary>
        /// Replaces the selection with the given objects (duplicates once). False, leaving the
        /// selection unchanged, when the list is null or holds anything that is not a
        /// ModelObject inserted in the current model. An empty list clears the selection.
        /// </summary>
        public bool Select(ArrayList objectsToSelect)
        {
            if (objectsToSelect == null) return false;
            lock (Model.Sync)
            {
                List<ModelObject> selection = new List<ModelObject>();
                foreach (object item in objectsToSelect)
                {
                    ModelObject modelObject = item as ModelObject;
                    if (modelObject == null || !Model.Objects.Contains(modelObject)) return false;
                    if (!selection.Contains(modelObject)) selection.Add(modelObject);
                }
                Model.Selection.Clear();
                Model.Selection.AddRange(selection);
                return true;
            }
        }
    }
}
