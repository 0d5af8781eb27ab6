/*
 * Owns a native analysis built from export data and turns it into a list of part view models.
 * InitData must run before Run. Run reads the analysis's materials and analyses each one, merging
 * those the native side reports as the same part. It then numbers the parts that remain and wraps
 * each in an owning SDS2PartVM added to Parts. The analysis object is freed by Dispose or the
 * finalizer, while each native part is freed when merged away, on cancel, or later by its owning
 * view model.
 */
using Core.Delegates;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.ExceptionServices;

namespace Core.SDS2
{
  public class SDS2AnalysisCLI : IDisposable
  {
    /// <summary>
    /// A public field checked between materials. Setting it from another thread stops Run at the
    /// next material and leaves Parts unfilled.
    /// </summary>
    public bool Cancel = false;

    public event MessageDelegate MessageUser;

    unsafe private SDS2Analysis * _analysis;
    private ProgressReporterCLI _reporter;

    private ObservableCollection<PartVM> _parts;

    unsafe public SDS2AnalysisCLI()
    {
      this._analysis = null;
      this._parts = new ObservableCollection<PartVM>();
    }

    private void _release()
    {
      unsafe
      {
        if (this._analysis != null)
        {
          Module1.AnalysisDestructor((void*)this._analysis);
          // 112 is the allocation size used in InitData; the two sizes must match.
          Module1.delete((void*)this._analysis, 112u);
          // Set to null so a second release, such as the finalizer after Dispose, does nothing.
          this._analysis = null;
        }
        GC.KeepAlive(this);
      }
    }

    public ObservableCollection<PartVM> Parts
    {
      get { return this._parts; }
    }

    protected void raise_MessageUser(string message)
    {
      MessageDelegate messageDelegate = this.MessageUser;
      if (messageDelegate != null)
      {
        messageDelegate(message);
      }
    }

    unsafe internal void InitData(SDS2ExportData * data)
    {
      // If the native constructor throws, the finally block frees the raw memory. On success the
      // constructed object becomes _analysis.
      SDS2Analysis * tempAnalysis = (SDS2Analysis *)Module1.@new(112ul);
      bool constructed = false;
      SDS2Analysis * constructedAnalysis;
      try
      {
        if (tempAnalysis != null)
        {
          constructedAnalysis = Module1.AnalysisConstructor(tempAnalysis, data);
          constructed = true;
        }
        else
        {
          constructedAnalysis = null;
          constructed = true;
        }
      }
      finally
      {
        if (!constructed)
        {
          Module1.delete((void*)tempAnalysis, 112u);
        }
      }
      this._analysis = constructedAnalysis;
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Analyses each material of the data, merging materials that are the same part, and fills
    /// Parts. Progress goes to the reporter; once Cancel is set no more materials are analysed and
    /// Parts stays empty.
    /// </summary>
    unsafe internal void Run(ProgressReporterCLI reporter, SDS2SettingsCLI settings)
    {
      this._reporter = reporter;
      List<IntPtr> materials = Module1.AnalysisMaterials(this._analysis);
      // For example, a custom multiplier of 2.0 doubles the base tolerance; without a custom
      // tolerance the base is used as it is.
      double tolerance = Module1.SDS2BaseTolerance * (settings.UseCustomTolerance ? settings.CustomToleranceMultiplier : 1.0);
      reporter.SetBounds(0, materials.Count);
      List<IntPtr> parts = new List<IntPtr>();
      for (int i = 0; i < materials.Count && !this.Cancel; i++)
      {
        SDS2Part * part = Module1.AnalyzeMaterial((SDS2Material *)materials[i], settings.StraightPartsOnly, tolerance);
        SDS2Part * same = null;
        // A linear search against every kept part, so n materials take up to about n²/2
        // comparisons.
        foreach (IntPtr other in parts)
        {
          if (Module1.IsSameSDS2Part((SDS2Part *)other, part))
          {
            same = (SDS2Part *)other;
            break;
          }
        }
        if (same != null)
        {
          Module1.MergeSDS2Part(same, part);
          // Once its data is merged into the kept part, the duplicate is freed, so only kept parts
          // survive.
          _deletePart(part);
        }
        else
        {
          parts.Add((IntPtr)part);
        }
        // Reports the number of materials done against the bounds 0..Count set above.
        Module1.ReporterReport(reporter.Reporter, i + 1);
      }
      // If Cancel was set, each kept part is freed and Parts gets nothing. Otherwise parts are
      // numbered from 1 in kept order, so the third kept part gets Id 3.
      for (int i = 0; i < parts.Count; i++)
      {
        if (this.Cancel)
        {
          _deletePart((SDS2Part *)parts[i]);
        }
        else
        {
          ((SDS2Part *)parts[i])->Base.Id = i + 1;
          // true makes the view model own the native part and free it when disposed.
          this._parts.Add(new SDS2PartVM((SDS2Part *)parts[i], true));
        }
      }
      GC.KeepAlive(this);
    }

    unsafe private static void _deletePart(SDS2Part * part)
    {
      Module1.SDS2PartDestructor((void*)part);
      // 336 must match the size SDS2PartVM uses when it frees a part.
      Module1.delete((void*)part, 336ul);
    }

    unsafe internal SDS2Analysis * Analysis
    {
      get
      {
        return this._analysis;
      }
    }

    private void _mergeWorkComplete(object sender, RunWorkerCompletedEventArgs e)
    {
      // Once cancelled, errors are no longer reported to the user.
      if (this.Cancel)
      {
        return;
      }
      if (e.Cancelled || e.Error != null)
      {
        lock (this)
        {
          this.raise_MessageUser("There was an error merging a material.");
        }
      }
    }

    private void _onMessageUser(string message)
    {
      if (this.MessageUser != null)
      {
        this.MessageUser(message);
      }
    }

    ~SDS2AnalysisCLI()
    {
      Dispose(false);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
      _release();
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }
}
