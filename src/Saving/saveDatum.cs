/*
 * Pairs a file name with an in-memory stream holding that file's content.
 */
using System.IO;

namespace Saving
{
  internal class saveDatum
  {
    public string FileName = string.Empty;

    public MemoryStream Stream = new MemoryStream();
  }
}
