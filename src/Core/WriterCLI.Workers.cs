using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace Core
{
  public partial class WriterCLI
  {
    /// <summary>
    /// Where the parts go: a file that takes them all, or a folder that takes a file for each
    /// group of parts with the same name.
    /// </summary>
    public string Destination { get; set; }

    /// <summary>
    /// Writes the parts as STEP; the result is true when all went to disk.
    /// </summary>
    private void _writeWorker_STEP(object sender, DoWorkEventArgs e)
    {
      e.Result = _write((IEnumerable<PartVM>)e.Argument, _encryptionEnabled ? ".enc" : ".stp");
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Writes the parts in the document's XML form; the result is true when all went to disk.
    /// </summary>
    private void _writeWorker_OCC_XML(object sender, DoWorkEventArgs e)
    {
      e.Result = _write((IEnumerable<PartVM>)e.Argument, _encryptionEnabled ? ".enc" : ".xml");
      GC.KeepAlive(this);
    }

    /// <summary>
    /// A folder takes a file named after the single part, or a file for each group of parts
    /// with the same name; otherwise Destination is the one file.
    /// </summary>
    private bool _write(IEnumerable<PartVM> parts, string extension)
    {
      bool allWritten = true;
      if (!Directory.Exists(Destination))
      {
        allWritten = _writeGroup(parts, Destination);
      }
      else if (_isSinglePart(parts))
      {
        allWritten = _writeGroup(parts, Path.Combine(Destination, _alphabeticalFirstName(parts) + extension));
      }
      else
      {
        foreach (KeyValuePair<string, List<PartVM>> group in _duplicateNameDictionary(parts))
        {
          allWritten &= _writeGroup(group.Value, Path.Combine(Destination, group.Key + extension));
        }
      }
      GC.KeepAlive(this);
      return allWritten;
    }

    private bool _writeGroup(IEnumerable<PartVM> parts, string filePath)
    {
      PartWriter writer = new PartWriter(_fileType);
      writer.Add(parts);
      bool written = false;
      try
      {
        written = _writeToDisk(writer, filePath);
      }
      catch (IOException)
      {
      }
      catch (UnauthorizedAccessException)
      {
      }
      if (!written)
      {
        raise_MessageUser("Could not write " + Path.GetFileName(filePath) + ".");
      }
      GC.KeepAlive(this);
      return written;
    }
  }
}
