/*
 * Models a list of parts concurrently, one background worker per part, collecting each worker's
 * TeklaPartVM into Parts and reporting progress as workers finish. When the constructor flag is
 * set, Run takes model parts and wraps each in a TeklaPartVM; otherwise the list must already hold
 * TeklaPartVM items. Each completion counts the worker total down, and the last one raises
 * ProgressComplete.
 */
using Core.Delegates;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Tekla.Structures.Model;

namespace Core.FenneVan
{
	public partial class ModelConcurrentCLI
	{
		private ObservableCollection<PartVM> _parts;

		private bool _toExtract;

		private Core.FenneVan.CatalogCLI _catalog;

		/// <summary>
		/// Holds the total as a double so the progress division is not integer division.
		/// </summary>
		private double _partCount;

		private int _workerCount;

		public ObservableCollection<PartVM> Parts => _parts;

		public bool Extracted
		{
			get
			{
				return _toExtract;
			}
		}

		public event ProgressChangedDelegate ProgressChanged;

		public event NotifyDelegate ProgressComplete;

		public event NotifyDelegate UnexpectedError;

		public ModelConcurrentCLI(bool toExtract, Core.FenneVan.CatalogCLI catalog)
		{
			_parts = new ObservableCollection<PartVM>();
			_toExtract = toExtract;
			_catalog = catalog;
			_partCount = 0.0;
			_workerCount = 0;
		}

		public void Run(IList parts)
		{
			if (parts != null && parts.Count > 0)
			{
				int count = parts.Count;
				int progress = count != 1 ? 0 : 100;
				Core.Delegates.ProgressChangedDelegate progressChanged = this.ProgressChanged;
				if (progressChanged != null)
				{
					progressChanged(progress, "Modeling...");
				}
				// Both counters are set before any worker starts; the completion handler
				// decrements _workerCount and divides by _partCount.
				_workerCount = count;
				_partCount = count;
				if (_toExtract)
				{
					foreach (Tekla.Structures.Model.Part part in parts)
					{
						BackgroundWorker backgroundWorker = new BackgroundWorker();
						backgroundWorker.WorkerSupportsCancellation = false;
						backgroundWorker.DoWork += _modelTeklaPart;
						backgroundWorker.RunWorkerCompleted += _modelingComplete;
						backgroundWorker.RunWorkerAsync(new TeklaPartVM(part));
					}
					return;
				}
				foreach (TeklaPartVM teklaPartVM in parts)
				{
					BackgroundWorker backgroundWorker = new BackgroundWorker();
					backgroundWorker.WorkerSupportsCancellation = false;
					backgroundWorker.DoWork += _modelTeklaPart;
					backgroundWorker.RunWorkerCompleted += _modelingComplete;
					backgroundWorker.RunWorkerAsync(teklaPartVM);
				}
			}
		}

		private void _modelingComplete(object sender, RunWorkerCompletedEventArgs e)
		{
			// A worker that threw has no part: that is an unexpected error.
			if (e.Error != null)
			{
				Core.Delegates.NotifyDelegate unexpectedError = this.UnexpectedError;
				if (unexpectedError != null)
				{
					unexpectedError();
				}
				return;
			}
			// RunWorkerCompleted is raised on the synchronization context captured by
			// RunWorkerAsync, so with a UI caller Parts changes on that thread.
			_parts.Add((TeklaPartVM)e.Result);
			int remaining = --_workerCount;
			if (remaining == 0)
			{
				Core.Delegates.NotifyDelegate progressComplete = this.ProgressComplete;
				if (progressComplete != null)
				{
					progressComplete();
				}
			}
			else
			{
				Core.Delegates.ProgressChangedDelegate progressChanged = this.ProgressChanged;
				if (progressChanged != null)
				{
					double partCount = _partCount;
					// With 4 parts and 3 remaining, this reports (4 - 3) / 4 * 100 = 25.
					progressChanged((int)((partCount - remaining) / partCount * 100.0), "Modeling...");
				}
			}
		}
	}
}
