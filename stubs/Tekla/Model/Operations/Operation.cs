// Part of the stand-in for the Tekla Structures Open API.
namespace Tekla.Structures.Model.Operations
{
    /// <summary>
    /// Numbering state: each object in the current model is numbered or not. Insert leaves an
    /// object unnumbered; RunNumbering numbers every object in the model.
    /// </summary>
    public static class Operation
    {
        /// <summary>True when the object is in the current model and has been numbered.</summary>
        public static bool IsNumberingUpToDate(ModelObject modelObject)
        {
            if (modelObject == null) return false;
            lock (Model.Sync)
            {
                return modelObject.IsNumbered && Model.Objects.Contains(modelObject);
            }
        }

        /// <summary>
        /// Stand-in only (the real host numbers through its own commands): numbers every object
        /// in the current model and returns true.
        /// </summary>
        public static bool RunNumbering()
        {
            lock (Model.Sync)
            {
                foreach (ModelObject modelObject in Model.Objects)
                {
                    modelObject.IsNumbered = true;
                }
            }
            return true;
        }
    }
}
