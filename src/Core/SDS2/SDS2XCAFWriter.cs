using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

namespace Core.SDS2
{
  public class SDS2XCAFWriter : IDisposable
  {
    unsafe private BTXCAFWriter * _writer;

    private string _data;

    private IEnumerable<PartVM> _toExport;

    private PartVM _current;

    public SDS2XCAFWriter(IEnumerable<PartVM> toExport, string data)
    {
      throw new NotImplementedException("SDS2XCAFWriter");
    }

    /// <summary>
    /// Writes the parts to export as STEP into the stream; false when nothing was written.
    /// </summary>
    public bool Write(System.IO.Stream stream)
    {
      throw new NotImplementedException("Write");
    }

    /// <summary>
    /// Destroys and frees the 16-byte native writer. Nulling the pointer makes repeated Dispose a
    /// no-op.
    /// </summary>
    private void _release()
    {
      unsafe
      {
        if (this._writer != null)
        {
          Module1.WriterDestructor((void*)this._writer);
          Module1.delete((void*)this._writer, 16u);
          this._writer = null;
        }
      }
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
