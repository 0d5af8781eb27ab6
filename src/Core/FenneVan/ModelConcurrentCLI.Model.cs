using System;
using System.ComponentModel;

namespace Core.FenneVan
{
    public partial class ModelConcurrentCLI
    {
        /// <summary>
        /// Models the TeklaPartVM of the argument and gives it back as the result.
        /// </summary>
        private void _modelTeklaPart(object sender, DoWorkEventArgs e)
        {
            throw new NotImplementedException("_modelTeklaPart");
        }
    }
}
