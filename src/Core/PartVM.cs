/*
 * Abstract view-model around a raw pointer to a native part, with subclasses supplying the name
 * and ID. It adds a selection flag and quantity that raise change notifications, elapsed time from
 * a stopwatch, and status and profile view-models. Disposal follows the Dispose(bool) pattern for
 * subclasses to override.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using Core.PelroRix;

namespace Core
{ 

    public unsafe abstract class PartVM : INotifyBase, IDisposable
    {
        protected Part* _part;
        protected Stopwatch _stopWatch;
        protected ProfileVM _profile;
        protected StatusVM _status;
        protected ObservableCollection<StatusVM> _statusHistory;

        protected bool _owning = false;
        protected abstract string _name();
        protected abstract int _id();
        public string Name { get { return _name(); } }
        public int ID { get { return _id(); } }

        public StatusVM Status { get { return _status; } }
        public ProfileVM Profile { get { return _profile; } }
        /// <summary>
        /// GC.KeepAlive keeps this instance reachable until the stopwatch has been read.
        /// </summary>
        public TimeSpan TimeElapsed { get { TimeSpan _result = _stopWatch.Elapsed; GC.KeepAlive(this); return _result; } }
        internal Part* Part() { return _part; }

        protected bool _isSelected = false;
        public bool IsSelected {
            get { return _isSelected; }
            set {
                // Notifies only on a real change, whereas Quantity notifies on every set.
                if (_isSelected != value)
                {
                    _isSelected = value;
                    OnPropertyChanged(nameof(IsSelected));
                }
            }
        }

        protected int _quantity = 0;
        public int Quantity {
            get { return _quantity; }
            set { _quantity = value; OnPropertyChanged(nameof(Quantity)); }
        }

        #region Timer 
        /// <summary>
        /// Restart zeroes the elapsed time, so each start measures a fresh interval.
        /// </summary>
        internal void TimerStart() { _stopWatch.Restart(); GC.KeepAlive(this); }
        internal void TimerStop() { _stopWatch.Stop(); GC.KeepAlive(this); }
        #endregion

        internal void Update()
        {
            // An empty property name is conventionally read by bindings as every property changed,
            // so all values refresh.
            OnPropertyChanged(string.Empty);
        }

        protected PartVM CopyFrom(PartVM rhs) { return this; }


        protected virtual void Dispose(bool disposing) { }
        public void Dispose()
        {
            // Subclasses release resources in Dispose(true), then finalization is suppressed.
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
