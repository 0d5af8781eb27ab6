/*
 * Writes part view models to files on a background worker, as STEP or in the XML form depending on
 * the file type given at construction. Success is reported through ProgressComplete. _writeToDisk
 * renders through a PartWriter into memory, encrypts the result when enabled, and replaces any
 * file already at the path. The helpers group parts by file-safe name, pick the alphabetically
 * first name, and tell whether a sequence holds a single part.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Markup;

using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;

using Core.Delegates;


namespace Core
{
  public partial class WriterCLI
  {
    public virtual event NotifyBoolDelegate ProgressComplete;

    public virtual event MessageDelegate MessageUser;

    private WriterFileType _fileType;

    private bool _encryptionEnabled;

    /// <summary>
    /// The file type is copied out of the pointer at once; the pointer is not kept.
    /// </summary>
    unsafe public WriterCLI(WriterFileType* fileType, bool encrypt)
    {
      this._fileType = *fileType;
      this._encryptionEnabled = encrypt;
    }

    protected virtual void raise_ProgressComplete(bool value0)
    {
      NotifyBoolDelegate handler = this.ProgressComplete;
      if (handler != null)
      {
        handler(value0);
      }
    }

    protected virtual void raise_MessageUser(string value0)
    {
      MessageDelegate handler = this.MessageUser;
      if (handler != null)
      {
        handler(value0);
      }
    }

    public void Write(IEnumerable<PartVM> toWrite)
    {
      // A null list starts no work and raises no ProgressComplete.
      if (toWrite == null)
      {
        return;
      }
      BackgroundWorker writerWorker = new BackgroundWorker();
      DoWorkEventHandler handler;
      if (this._fileType == WriterFileType.Step)
      {
        handler = new DoWorkEventHandler(this._writeWorker_STEP);
      }
      else
      {
        handler = new DoWorkEventHandler(this._writeWorker_OCC_XML);
      }
      writerWorker.DoWork += handler;
      writerWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this._onWriteComplete);
      writerWorker.RunWorkerAsync(toWrite);
      GC.KeepAlive(this);
    }

    private void _onWriteComplete(object sender, RunWorkerCompletedEventArgs e)
    {
      // False when the worker threw or returned false; Result is read only when there is no error.
      this.raise_ProgressComplete(e.Error == null && (bool)(e.Result));
      GC.KeepAlive(this);
    }

    private bool _writeToDisk(PartWriter writer, string filePath)
    {
      MemoryStream stream;
      FileStream fileStream;
      bool toReturn = false;
      stream = new MemoryStream();
      // Nothing is written to disk when PartWriter reports that it had no part to write.
      if (writer.Write(stream))
      {
        if (this._encryptionEnabled)
        {
          // Replaces the stream's content with the encrypted form and leaves the position at the
          // end, which is why the seek below is needed.
          EncryptionCLI.Encrypt(stream);
        }
        if (File.Exists(filePath))
        {
          // The old file is removed first because FileMode.CreateNew fails on an existing file.
          File.Delete(filePath);
        }
        fileStream = new FileStream(filePath, FileMode.CreateNew);
        stream.Seek(0, SeekOrigin.Begin);
        stream.CopyTo(fileStream);
        fileStream.Close();
        toReturn = true;
      }
      GC.KeepAlive(this);
      return toReturn;
    }

    private SortedDictionary<string, List<PartVM>> _duplicateNameDictionary(IEnumerable<PartVM> parts)
    {
      // Keys come back in the dictionary's sorted order.
      SortedDictionary<string, List<PartVM>> toReturn = new SortedDictionary<string, List<PartVM>>();
      foreach (PartVM curPart in parts)
      {
        // Invalid filename characters are stripped before grouping, so names that differ only in
        // those characters share one key. For example, "A/1" and "A1" both map to "A1" if "/" is
        // among the removed characters.
        string partName = ConstantsCLI.InvalidFilenameCharacters.Replace(curPart.Name, "");
        if (toReturn.ContainsKey(partName))
        {
          toReturn[partName].Add(curPart);
        }
        else
        {
          List<PartVM> newParts = new List<PartVM>();
          newParts.Add(curPart);
          toReturn.Add(partName, newParts);
        }
      }
      GC.KeepAlive(this);
      return toReturn;
    }

    private string _alphabeticalFirstName(IEnumerable<PartVM> parts)
    {
      List<string> partNames = new List<string>();
      foreach (PartVM p in parts)
      {
        partNames.Add(ConstantsCLI.InvalidFilenameCharacters.Replace(p.Name, ""));
      }
      if (partNames.Count > 0)
      {
        // The default string sort is culture-aware. An empty input gives an empty string.
        partNames.Sort();
        string toReturn = partNames[0];
        GC.KeepAlive(this);
        return toReturn;
      }
      GC.KeepAlive(this);
      return string.Empty;
    }

    /// <summary>
    /// Stops at the second item so a long sequence is not walked to its end; an empty sequence
    /// counts as single.
    /// </summary>
    private bool _isSinglePart(IEnumerable<PartVM> parts)
    {
      int count = 0;
      foreach (PartVM p in parts)
      {
        count++;
        if (count > 1)
        {
          GC.KeepAlive(this);
          return false;
        }
      }
      GC.KeepAlive(this);
      return true;
    }
  }
}
