/*
 * Runs work on background threads and reports the outcome through events. VisualizerCLI passes a
 * list to a BackgroundWorker and raises ProgressComplete with the worker's success flag when it
 * finishes. TeklaVisualizationCLI is a lazily created single instance that draws debug views of
 * parts for each DebugCLI switch that is on.
 */
using System;
using System.Collections;
using System.ComponentModel;

using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

using Core.Delegates;

using Tekla.Structures.Geometry3d;
using Tekla.Structures.Solid;

namespace Core.FenneVan
{
  public partial class VisualizerCLI
  {
    public virtual event NotifyBoolDelegate ProgressComplete;

    public virtual event MessageDelegate MessageUser;

    protected virtual void raise_ProgressComplete(bool value0)
    {
      // The handler is copied to a local, so one removed on another thread between the check and
      // the call cannot turn into a null call.
      NotifyBoolDelegate handler = this.ProgressComplete;
      if (handler != null)
      {
        handler(value0);
      }
    }

    protected virtual void raise_MessageUser(string value0)
    {
      MessageDelegate handler = this.MessageUser;
      if (handler != null)
      {
        handler(value0);
      }
    }

    /// <summary>
    /// Returns at once. The result arrives later through ProgressComplete, raised on the thread
    /// that started the worker when that thread has a synchronization context, such as the UI
    /// thread.
    /// </summary>
    public void Visualize(IList toVisualize)
    {
			BackgroundWorker visualizationWorker = new BackgroundWorker();
			visualizationWorker.WorkerSupportsCancellation = false;
			visualizationWorker.DoWork += new DoWorkEventHandler(_visualizeWorker_DoWork);
			visualizationWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_visualizeWorker_RunWorkerCompleted);
			visualizationWorker.RunWorkerAsync(toVisualize);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// DoWork must set a bool Result; a DoWork that threw completes with false.
    /// </summary>
    private void _visualizeWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // Result is read only when Error is null; reading it after an error would throw.
      this.raise_ProgressComplete(e.Error == null && (bool)(e.Result));
      GC.KeepAlive(this);
    }
  }
}

namespace Core
{
	public partial class TeklaVisualizationCLI : VisualizationCLI
	{
    public static TeklaVisualizationCLI Instance
    {
      get
      {
        // Created on first access and reused after that; no lock guards the creation.
        if (_instance == null)
        {
          _instance = new TeklaVisualizationCLI();
        }
        return _instance as TeklaVisualizationCLI;
      }
    }

    private TeklaVisualizationCLI()
    {
    }

    /// <summary>
    /// Each debug layer is checked on its own, so several can be drawn in one call.
    /// </summary>
    private void _debugDisplay(IList parts)
    {
      if (DebugCLI.Instance.DebugDisplayCuts)
      {
        this._displayCuts(parts);
      }
      if (DebugCLI.Instance.DebugDisplayCenterline)
      {
        this._displayCenterline(parts);
      }
      if (DebugCLI.Instance.DebugDisplayContours)
      {
        this._displayContours(parts);
      }
      if (DebugCLI.Instance.DebugDisplayCenterlinePoints)
      {
        this._displayCenterlinePoints(parts);
      }
      if (DebugCLI.Instance.DebugDisplayDebug)
      {
        this._displayDebug(parts);
      }
    }
	}
}
