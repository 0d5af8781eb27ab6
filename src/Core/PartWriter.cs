using System;
using System.Collections.Generic;

namespace Core
{
  /// <summary>
  /// Collects parts to write. Duplicates are kept, and AddRange throws on null.
  /// </summary>
  public class PartWriter
  {
    private List<PartVM> _toWrite = new List<PartVM>();

    public PartWriter()
    {
    }

    public void Add(IEnumerable<PartVM> parts)
    {
      _toWrite.AddRange(parts);
      GC.KeepAlive(this);
    }

    public void Add(PartVM part)
    {
      _toWrite.Add(part);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Writes the collected parts into the stream; false when nothing was written.
    /// </summary>
    public bool Write(System.IO.Stream stream)
    {
      throw new NotImplementedException("Write");
    }

    public void Clear()
    {
      _toWrite.Clear();
      GC.KeepAlive(this);
    }
  }
}
