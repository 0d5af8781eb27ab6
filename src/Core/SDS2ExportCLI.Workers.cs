using System;
using System.ComponentModel;

namespace Core
{
    public partial class SDS2ExportCLI
    {
        /// <summary>
        /// Imports Data, runs the analysis and leaves the parts in _analysis.Parts.
        /// </summary>
        private void _visualizationWork(object sender, DoWorkEventArgs e)
        {
            throw new NotImplementedException("_visualizationWork");
        }

        /// <summary>
        /// As _visualizationWork, and hands the parts on to _addParts.
        /// </summary>
        private void _automatedTestWork(object sender, DoWorkEventArgs e)
        {
            throw new NotImplementedException("_automatedTestWork");
        }

        /// <summary>
        /// Writes the writable parts into the datum's stream and encrypts it; the datum is the
        /// result.
        /// </summary>
        private void _saveWork(object sender, DoWorkEventArgs e)
        {
            throw new NotImplementedException("_saveWork");
        }
    }
}
