using System;
using System.Collections;
using System.ComponentModel;

namespace Core.FenneVan
{
    public partial class VisualizerCLI
    {
        /// <summary>
        /// Shows each part of the argument in the viewer; the result is a bool.
        /// </summary>
        private void _visualizeWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            throw new NotImplementedException("_visualizeWorker_DoWork");
        }
    }
}

namespace Core
{
    public partial class TeklaVisualizationCLI
    {
        /// <summary>
        /// Colours each part by its status.
        /// </summary>
        public void SetColor(IList parts)
        {
            throw new NotImplementedException("SetColor");
        }

        private void _displayCuts(IList parts)
        {
            throw new NotImplementedException("_displayCuts");
        }

        private void _displayCenterline(IList parts)
        {
            throw new NotImplementedException("_displayCenterline");
        }

        private void _displayContours(IList parts)
        {
            throw new NotImplementedException("_displayContours");
        }

        private void _displayCenterlinePoints(IList parts)
        {
            throw new NotImplementedException("_displayCenterlinePoints");
        }

        private void _displayDebug(IList parts)
        {
            throw new NotImplementedException("_displayDebug");
        }
    }
}
