/*
 * Binds a Tekla model part to a native part that this object owns, and exposes the native data
 * through small view models: identification, status, profile and one per contour. Both
 * constructors create or copy the native part, mark it as owned, and then build the view models
 * over pointers into it, so those view models work only until the native part is released. The
 * display name is built from the part-name settings using values read from the Tekla part. Dispose
 * or the finalizer frees the native part and clears the pointer, so later calls free nothing.
 */
using Core.FenneVan;
using Core.PelroRix;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;

namespace Core
{
	public class TeklaPartVM : PartVM
	{
        #region Fields

        ObservableCollection<FenneVan.ContourVM> _contours;

        IdentificationVM _identification;

        Tekla.Structures.Model.Part _tsmPart;

        /// <summary>
        /// Copies made by the copy constructor share this counter by reference, so counts set on
        /// one part show on the other.
        /// </summary>
        CutCountCLI _cutCounter;

        string _log;

        #endregion

        #region Constructors

        /// <summary>
        /// Models the Tekla part into a new, owned native part: its identification and its
        /// contours; ModelConcurrentCLI models the rest.
        /// </summary>
        public unsafe TeklaPartVM(Tekla.Structures.Model.Part part)
        {
            FenneVan.Part* native = Module1.NewTeklaPart(part.Identifier.ID);
            Module1.SetTeklaPartContours(native, part);
            _part = (PelroRix.Part*)native;
            _owning = true;
            _tsmPart = part;
            _initialize();
        }

        /// <summary>
        /// An owned deep copy with the same ID, so a fix can be tried apart from the original.
        /// </summary>
        public unsafe TeklaPartVM(TeklaPartVM toCopy)
        {
            _part = (PelroRix.Part*)Module1.CopyTeklaPart(toCopy.TeklaPart());
            _owning = true;
            // The Tekla part, cut counter and log are shared with the source object, not copied.
            _tsmPart = toCopy._tsmPart;
            _cutCounter = toCopy._cutCounter;
            _log = toCopy._log;
            _initialize();
            // Keeps toCopy reachable until this point, so its finalizer cannot free the source
            // native part while it is still being copied or read.
            GC.KeepAlive(toCopy);
        }

        #endregion

        #region Properties

        public ObservableCollection<FenneVan.ContourVM> Contours
        {
            get
            {
                return _contours;
            }
        }

        unsafe internal FenneVan.Part* TeklaPart()
        {
            // The base field holds the base part type. This cast back is sound because both
            // constructors create the native part as a Tekla part.
            return (FenneVan.Part*)_part; 
        }

        public IdentificationVM Identification
        {
            get
            {
                return _identification;
            }
        }

        public Tekla.Structures.Model.ModelObject ModelObj
        {
            get
            {
                return _tsmPart;
            }
        }

        public Tekla.Structures.Model.Part TSMPart
        {
            get
            {
                return _tsmPart;
            }
        }

        public ushort CutCount
        {
            get
            {
                // Returns zero when no counter has been assigned; otherwise it returns the
                // counter's ushort total, which wraps on overflow.
                CutCountCLI counter = _cutCounter;

                if(counter != null)
                {
                    return counter.Total();
                }

                return 0;
            }
        }

        public CutCountCLI CutCounter
        {
            get
            {
                return _cutCounter;
            }
            set
            {
                _cutCounter = value;
            }
        }
        
        public string Log
        {
            get
            {
                return _log;
            }
            set
            {
                _log = value;
            }
        }
        
        #endregion

        #region Methods

        #region Internal methods

        /// <summary>
        /// The view models over the native part.
        /// </summary>
        unsafe private void _initialize()
        {
            FenneVan.Part* native = TeklaPart();
            // The quantity is the one value copied into a field. Every view model below keeps a
            // pointer into the native part, so edits through them change the native data directly.
            _quantity = native->Base.Quantity;
            _identification = new IdentificationVM(&native->Identification);
            _status = new StatusVM(&native->Base.Status);
            _profile = new ProfileVM(&native->Base.Profile);
            _statusHistory = new ObservableCollection<StatusVM>();
            _stopWatch = new Stopwatch();
            _contours = new ObservableCollection<FenneVan.ContourVM>();
            // Each contour view model gets the part pointer and its index, one for each native
            // contour at the time of setup.
            for (int i = 0; i < native->ContourCount; i++)
            {
                _contours.Add(new FenneVan.ContourVM(native, i));
            }
            // Keeps this object reachable until every pointer has been taken, so the finalizer
            // cannot release the native part part-way through setup.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The Tekla part's value of one name component.
        /// </summary>
        private string _nameComponent(NameComponentType type)
        {
            // Any type without a case of its own falls back to the Tekla part's GUID text.
            switch (type)
            {
                case NameComponentType.PartMark:
                    return _tsmPart.GetPartMark();
                case NameComponentType.Name:
                    return _tsmPart.Name;
                case NameComponentType.Profile:
                    return _tsmPart.Profile.ProfileString;
                case NameComponentType.Material:
                    return _tsmPart.Material.MaterialString;
                case NameComponentType.Class:
                    return _tsmPart.Class;
                case NameComponentType.ID:
                    return _tsmPart.Identifier.ID.ToString();
                default:
                    return _tsmPart.Identifier.GUID.ToString();
            }
        }

        private void _destroy()
        {
            _release();
        }

        /// <summary>
        /// For some reason, the delete operator does not call the destructor correctly, must call explicitly
        /// </summary>
        unsafe private void _release()
        {
            // Only an owned part is freed. Its handles are released before its memory, and the
            // pointer is cleared afterwards, so a call from Dispose followed by one from the
            // finalizer frees once.
            if (_owning)
            {
                FenneVan.Part* owned = (FenneVan.Part*)_part;
                
                if(owned != null)
                {
                    Module1.ReleasePartHandles(owned);

                    Module1.delete((void*)owned, 856ul);
                    _part = null;
                }
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// The name made of the enabled components of the part-name configuration, in its order,
        /// joined by spaces; a component the part has no value for is left out.
        /// </summary>
        protected override string _name()
        {
            List<string> components = new List<string>();
            foreach (NameComponent component in TeklaSettingsManagerCLI.Instance.Settings().PartNameConfig)
            {
                // A disabled component gives empty text and is skipped together with empty values,
                // so the join never produces double spaces. When no component yields a value, the
                // name is empty.
                string value = component.IsEnabled ? _nameComponent(component.Type) : string.Empty;
                if (value.Length > 0)
                {
                    components.Add(value);
                }
            }
            return string.Join(" ", components);
        }

        protected override int _id()
        {
            // Reads through the identification view model, so it returns the current native ID.
            return _identification.ID;
        }

        ~TeklaPartVM()
        {
            Dispose(false);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected unsafe override void Dispose(bool disposing)
        {
            // The managed path goes through _destroy and the finalizer path calls _release
            // directly; both free the same native part. Each path always ends in the base Dispose,
            // even when the release throws.
            if (disposing)
            {
                try
                {
                    _destroy();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                try
                {
                    _release();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        #endregion

        #endregion

    }
}
