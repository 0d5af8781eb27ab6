/*
 * Gathers the Tekla model parts in the current selection on a BackgroundWorker thread, reports
 * progress, then hands the gathered list to subscribers. The worker walks the selection twice:
 * first only to count objects, then to keep each Part and post a percentage. Both events are
 * raised through the WPF application dispatcher, so their handlers run on the UI thread.
 */
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;

using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

namespace Core.FenneVan
{
    using Delegates;

    public class FilterCLI
    {
        public delegate void FilterCompleteDelegate(IList filteredParts);

        /// <summary>
        /// Filled on the worker thread and handed to FilterComplete as is; nothing clears it, so
        /// each Run adds to earlier results.
        /// </summary>
        private List<Tekla.Structures.Model.Part> _parts = new List<Tekla.Structures.Model.Part>();

        public event ProgressChangedDelegate FilterProgressChanged;
        public event FilterCompleteDelegate FilterComplete;

        public FilterCLI() {}

        public void Run()
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerSupportsCancellation = false;
            worker.DoWork += new DoWorkEventHandler(_filterDoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_filterRunWorkerCompleted);
            worker.RunWorkerAsync();
        }

        void _filterDoWork(object sender, DoWorkEventArgs e)
        {
            ModelObjectSelector selector = new ModelObjectSelector();
            ModelObjectEnumerator selected;
            // Doubles make count / countOfSelectedObjects a fractional division: 3 of 4 objects
            // gives 0.75, times 100, cast to 75.
            double countOfSelectedObjects = 0;
            double count = 0;
            Tekla.Structures.Model.Part part;

            selected = selector.GetSelectedObjects();

            if (selected.MoveNext())
            {
                do
                {
                    countOfSelectedObjects++;
                }
                while (selected.MoveNext());
            }

            // A fresh enumerator is needed because the counting pass used up the first one.
            selected = selector.GetSelectedObjects();

            if (selected.MoveNext())
            {
                do
                {
                    count++;
                    // Objects that are not parts still advance the percentage but are not kept.
                    part = selected.Current as Tekla.Structures.Model.Part;
                    if (part != null)
                    {
                        _parts.Add(part);
                    }
                    Application.Current.Dispatcher.BeginInvoke(new ProgressChangedDelegate(_onProgressChanged), (int)((count / countOfSelectedObjects) * 100), "Filtering...");
                }
                while (selected.MoveNext());
            }
        }

        void _filterRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Completion is posted to the UI dispatcher instead of being raised directly from the
            // worker's completion callback.
            Application.Current.Dispatcher.BeginInvoke(new NotifyDelegate(_onFilterComplete));
        }

        private void _onProgressChanged(int percent, string message)
        {
            if (FilterProgressChanged != null)
            {
                FilterProgressChanged(percent, message);
            }
        }

        private void _onFilterComplete()
        {
            if (FilterComplete != null)
            {
                FilterComplete(_parts);
            }
        }
    }
}
