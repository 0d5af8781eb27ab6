using System;
using System.ComponentModel;

namespace Core
{
    public partial class WriterCLI
    {
        /// <summary>
        /// Writes each group of parts as STEP; the result is true when all went to disk.
        /// </summary>
        private void _writeWorker_STEP(object sender, DoWorkEventArgs e)
        {
            throw new NotImplementedException("_writeWorker_STEP");
        }

        /// <summary>
        /// Writes each group of parts as the document's XML; the result is true when all went to
        /// disk.
        /// </summary>
        private void _writeWorker_OCC_XML(object sender, DoWorkEventArgs e)
        {
            throw new NotImplementedException("_writeWorker_OCC_XML");
        }
    }
}
