/*
 * Managed wrappers over native SDS2 objects. MemberCLI and MaterialCLI only hold a pointer.
 * SDS2PartVM takes a native part from the analysis, copies its id and merged quantity, and wraps
 * its status and profile. An owning SDS2PartVM frees the native part on dispose or finalization,
 * and the base class is disposed after that.
 */
using System;
using System.Runtime.ExceptionServices;

namespace Core.SDS2
{
  public class MemberCLI
  {
    unsafe private SDS2Member * _member;

    unsafe public MemberCLI(SDS2Member * member)
    {
      this._member = member;
    }

    unsafe internal SDS2Member * Member
    {
      get
      {
        return this._member;
      }
    }
  }

  public class MaterialCLI : PartVM
  {
    unsafe protected SDS2Material * _material;

    /// <summary>
    /// Materials report an empty name and id 0.
    /// </summary>
    protected override string _name()
    {
      return "";
    }

    protected override int _id()
    {
      return 0;
    }

    unsafe internal SDS2Material * Material
    {
      get
      {
        return this._material;
      }
    }
  }

  public class SDS2PartVM : PartVM
  {
    private int _idn;

    /// <summary>
    /// Wraps a part of the analysis; an owning wrapper frees it on Dispose.
    /// </summary>
    unsafe public SDS2PartVM(SDS2Part * part, bool owning)
    {
      // Stored as the base Part pointer; SDSPart casts it back to the SDS2 type.
      this._part = (Core.PelroRix.Part *)part;
      this._owning = owning;
      // Id and quantity are read once here, so later changes on the native side do not show.
      this._idn = part->Base.Id;
      this._quantity = Module1.GetMergerQuantity(&part->Merger);
      // The status and profile views point into the native part, so they are only valid while that
      // part is alive.
      this._status = new StatusVM(&part->Base.Status);
      this._profile = new Core.PelroRix.ProfileVM(&part->Base.Profile);
      this._statusHistory = new System.Collections.ObjectModel.ObservableCollection<StatusVM>();
      this._stopWatch = new System.Diagnostics.Stopwatch();
    }

    ~SDS2PartVM()
    {
      Dispose(false);
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing)
    {
      // Both branches release and then dispose the base; the finally block runs the base even if
      // release throws. Only the flag passed to the base differs.
      if (disposing)
      {
        try
        {
          _release();
        }
        finally
        {
          base.Dispose(true);
        }
        return;
      }
      try
      {
        _release();
      }
      finally
      {
        base.Dispose(false);
      }
    }

    unsafe private void _release()
    {
      // A non-owning wrapper never frees the part, because the native part belongs elsewhere.
      if (this._owning)
      {
        Core.PelroRix.Part * part = this._part;
        SDS2Part * sds2Part = (SDS2Part *)part;
        if (part != null)
        {
          Module1.SDS2PartDestructor((void*)sds2Part);
          Module1.delete((void*)sds2Part, 336ul);
        }
      }
      GC.KeepAlive(this);
    }

    unsafe public SDS2Part * SDSPart()
    {
      return  (SDS2Part*)this._part;
    }

    protected override int _id()
    {
      return this._idn;
    }

    /// <summary>
    /// The name the native name formatter gives the part.
    /// </summary>
    unsafe protected override string _name()
    {
      string name = Module1.FormatSDS2PartName(Module1.GetNameFormatter(), this.SDSPart(), this._idn);
      GC.KeepAlive(this);
      return name;
    }
  }
}
