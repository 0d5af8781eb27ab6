using System;

namespace Core.FenneVan
{
    public partial class NumberingCLI
    {
        /// <summary>
        /// Runs the host's numbering.
        /// </summary>
        static void _run()
        {
            throw new NotImplementedException("_run");
        }
    }
}
