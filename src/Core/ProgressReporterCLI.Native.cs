using System;

namespace Core
{
  public partial class ProgressReporterCLI
  {
    /// <summary>
    /// Destroys and frees the native reporter.
    /// </summary>
    private void _release()
    {
      throw new NotImplementedException("_release");
    }
  }
}
