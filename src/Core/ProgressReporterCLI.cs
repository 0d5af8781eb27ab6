/*
 * Wraps a native progress reporter. SetBounds sets its range, _onReport forwards a percentage to
 * OnReport with fixed text, and Dispose or the finalizer releases the native object.
 */
using System;
using System.Runtime.ExceptionServices;

namespace Core
{
  public partial class ProgressReporterCLI : IDisposable
  {
    unsafe private NotifyingProgressReporter * _reporter;

    private ReportEventHandler2 _reportCallback;

    unsafe public void SetBounds(int min, int max)
    {
      Module1.ReporterSetBounds(_reporter, min, max);
      // Keeps this object, and so its finalizer, alive until the native call that uses _reporter
      // has returned.
      GC.KeepAlive(this);
    }

    public ReportEventHandler OnReport { get; set; }

    unsafe internal IProgressReporter * Reporter
    {
      get
      {
        return (IProgressReporter *)_reporter;
      }
    }

    unsafe private void _onReport(int percent)
    {
      if (this.OnReport != null)
      {
        this.OnReport(percent, "Analyzing...");
      }
      GC.KeepAlive(this);
    }

    ~ProgressReporterCLI()
    {
      Dispose(false);
    }

    [HandleProcessCorruptedStateExceptions]
    unsafe protected virtual void Dispose(bool disposing)
    {
      // Both paths only free native memory, so Dispose and the finalizer do the same work.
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
