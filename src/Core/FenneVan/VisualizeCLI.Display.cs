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
      TeklaVisualizationCLI.Instance.Display((IList)e.Argument);
      e.Result = true;
    }
  }
}

namespace Core
{
  public partial class TeklaVisualizationCLI
  {
    /// <summary>
    /// Shows each part coloured by its status, then the debug overlays that are switched on.
    /// </summary>
    public unsafe void Display(IList parts)
    {
      foreach (PartVM part in parts)
      {
        _displayPart(part.Part());
      }
      _debugDisplay(parts);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Colours each part by its status.
    /// </summary>
    public unsafe void SetColor(IList parts)
    {
      foreach (PartVM part in parts)
      {
        _colorPart(part.Part());
      }
      GC.KeepAlive(this);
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
