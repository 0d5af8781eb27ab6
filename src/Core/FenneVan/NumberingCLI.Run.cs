using Tekla.Structures.Model.Operations;

namespace Core.FenneVan
{
    public partial class NumberingCLI
    {
        /// <summary>
        /// Runs the host's numbering.
        /// </summary>
        static void _run()
        {
            Operation.RunNumbering();
        }
    }
}
