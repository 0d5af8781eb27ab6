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

    /// <summary>
    /// A writer of the parts; the raw model data is kept with them.
    /// </summary>
    unsafe public SDS2XCAFWriter(IEnumerable<PartVM> toExport, string data)
    {
      this._toExport = toExport;
      this._data = data;
      this._writer = Module1.WriterConstructor((BTXCAFWriter *)Module1.@new(16ul));
    }

    /// <summary>
    /// Writes the parts whose status allows it as STEP into the stream, each named as the name
    /// formatter gives it and coloured by its status; false when there was none to write. Failed
    /// and invalid parts are written only with WriteErrorsAsGeometry; with WritePieceMarksOnlyOnce
    /// a piece mark names one part, the later ones are named by their number; WriteSolidBar leaves
    /// out the holes.
    /// </summary>
    unsafe public bool Write(System.IO.Stream stream)
    {
      SDS2SettingsCLI settings = SDS2SettingsManagerCLI.Instance.Settings();
      HashSet<string> written = new HashSet<string>();
      foreach (PartVM part in this._toExport)
      {
        this._current = part;
        ExportStatusTypeCLI status = part.Status.Type;
        if ((status == ExportStatusTypeCLI.Failure || status == ExportStatusTypeCLI.Invalid) && !settings.WriteErrorsAsGeometry)
        {
          continue;
        }
        string name = part.Name;
        if (settings.WritePieceMark && settings.WritePieceMarksOnlyOnce && !written.Add(name))
        {
          name = "Part " + part.ID;
        }
        Module1.WriterAddPart(this._writer, part.Part(), name, VisualizationCLI.StatusColor((int)status), settings.WriteSolidBar);
      }
      this._current = null;
      bool result = Module1.WriterWriteSTEP(this._writer, stream);
      GC.KeepAlive(this);
      return result;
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

    ~SDS2XCAFWriter()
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
