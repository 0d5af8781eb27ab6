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

    private WriterFileType _fileType = WriterFileType.Step;

    public PartWriter()
    {
    }

    public PartWriter(WriterFileType fileType)
    {
      _fileType = fileType;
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
    /// Writes the collected parts into the stream through the XCAF document, as STEP or in its XML
    /// form, each part named and coloured by its status; false when there was no part.
    /// </summary>
    unsafe public bool Write(System.IO.Stream stream)
    {
      Core.SDS2.BTXCAFWriter * writer = Module1.WriterConstructor((Core.SDS2.BTXCAFWriter *)Module1.@new(16ul));
      try
      {
        foreach (PartVM part in _toWrite)
        {
          Module1.WriterAddPart(writer, part.Part(), part.Name, VisualizationCLI.StatusColor((int)part.Status.Type), false);
        }
        bool written = _fileType == WriterFileType.Step ? Module1.WriterWriteSTEP(writer, stream) : Module1.WriterWriteXml(writer, stream);
        GC.KeepAlive(this);
        return written;
      }
      finally
      {
        Module1.WriterDestructor(writer);
        Module1.delete(writer, 16ul);
      }
    }

    public void Clear()
    {
      _toWrite.Clear();
      GC.KeepAlive(this);
    }
  }
}
