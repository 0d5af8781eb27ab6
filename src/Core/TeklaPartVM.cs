using Core.FenneVan;
using Core.PelroRix;

using System.Collections.ObjectModel;

namespace Core
{
	public class TeklaPartVM : PartVM
	{
        #region Fields

        ObservableCollection<FenneVan.ContourVM> _contours;

        IdentificationVM _identification;

        Tekla.Structures.Model.Part _tsmPart;

        CutCountCLI _cutCounter;

        string _log;

        #endregion

        #region Constructors

        /// <summary>
        /// Models the Tekla part into a new, owned native part.
        /// </summary>
        public TeklaPartVM(Tekla.Structures.Model.Part part)
        {
            throw new System.NotImplementedException("TeklaPartVM");
        }

        /// <summary>
        /// An owned deep copy with the same ID, so a fix can be tried apart from the original.
        /// </summary>
        public TeklaPartVM(TeklaPartVM toCopy)
        {
            throw new System.NotImplementedException("TeklaPartVM");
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

        /// <summary>
        /// Total is cast to ushort, so it wraps past 65535; with no counter attached the count is
        /// 0.
        /// </summary>
        public ushort CutCount
        {
            get
            {
                CutCountCLI counter = _cutCounter;

                if(counter != null)
                {
                    return (ushort)counter.Total();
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

        private void _destroy()
        {
            fix();
        }

        /// <summary>
        /// For some reason, the delete operator does not call the destructor correctly, must call explicitly
        /// </summary>
        unsafe private void fix()
        {
            if (_owning)
            {
                FenneVan.Part* owned = (FenneVan.Part*)_part;
                
                if(owned != null)
                {
                    Module1.ReleasePartHandles(owned);

                    Module1.delete((void*)owned, 856ul);
                }
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// The name made of the enabled components of the part-name configuration.
        /// </summary>
        protected override string _name()
        {
            throw new System.NotImplementedException("_name");
        }

        protected override int _id()
        {
            return _identification.ID;
        }

        /// <summary>
        /// Lets native faults during the free reach this method; the base dispose runs in finally
        /// either way.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected unsafe override void Dispose(bool disposing)
        {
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
                    fix();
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
