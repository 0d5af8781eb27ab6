namespace Core
{
  public partial class ProgressReporterCLI
  {
    /// <summary>
    /// Creates the native reporter around _onReport, counting from 0 to 100.
    /// </summary>
    unsafe public ProgressReporterCLI()
    {
      _reportCallback = new ReportEventHandler2(_onReport);
      NotifyingProgressReporter * reporter = (NotifyingProgressReporter *)Module1.@new((ulong)sizeof(NotifyingProgressReporter));
      _reporter = Module1.ConstructReporter(reporter, _reportCallback);
    }

    /// <summary>
    /// Destroys and frees the native reporter. Nulling the pointer makes a second Dispose a no-op.
    /// </summary>
    unsafe private void _release()
    {
      if (_reporter != null)
      {
        Module1.DestroyReporter(_reporter);
        Module1.delete((void*)_reporter, (ulong)sizeof(NotifyingProgressReporter));
        _reporter = null;
      }
      System.GC.KeepAlive(this);
    }
  }
}
