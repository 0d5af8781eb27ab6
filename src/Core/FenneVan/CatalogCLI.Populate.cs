using System;
using System.ComponentModel;

namespace Core.FenneVan
{
    public partial class CatalogCLI
    {
        /// <summary>
        /// Reads the catalog items of the range in the argument into a CatalogBackgroundThreadResult.
        /// </summary>
        private void _profileCatalogPopulate(object sender, DoWorkEventArgs e)
        {
            throw new NotImplementedException("_profileCatalogPopulate");
        }
    }
}
