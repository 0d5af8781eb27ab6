using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Data;

namespace Core
{
	/// <summary>
	/// Joins the exporter of the front end in use to the parts grid.
	/// </summary>
	public class ExportVM : INotifyBase
	{
		protected ExportCLI _exporter;

		protected PartGridVM _mainDataGrid;

		public ExportVM()
		{
			_mainDataGrid = new PartGridVM();
			// The Tekla front end's exporter for TeklaExportVM, the SDS2 one otherwise.
			if (ConstantsCLI.FrontEnd == FrontEndTypeCLI.FenneVan)
			{
				_exporter = new TeklaExportCLI();
			}
			else
			{
				_exporter = new SDS2ExportCLI();
			}
			_exporter.ModelingComplete += _onModelingComplete;
			SDS2ExportCLI sds2Exporter = _exporter as SDS2ExportCLI;
			if (sds2Exporter != null)
			{
				sds2Exporter.OnKeepWorking += _keepWorking;
			}
		}

		public ExportCLI BaseExporter
		{
			get { return _exporter; }
		}

		public PartGridVM MainDataGrid
		{
			get { return _mainDataGrid; }
		}

		public virtual void Loaded()
		{
			(_exporter as SDS2ExportCLI).Loaded();
		}

		public virtual void Visualize()
		{
			_exporter.Visualize();
		}

		protected virtual void _onModelingComplete()
		{
			_mainDataGrid.SetSource(_exporter.Parts);
		}

		/// <summary>
		/// Asked each minute of a long SDS2 analysis: it goes on only when the user says so.
		/// </summary>
		private bool _keepWorking()
		{
			return System.Windows.Forms.MessageBox.Show("The analysis is taking a long time.\r\nDo you want to keep working?",
				"Keep Working", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes;
		}
	}

	/// <summary>
	/// The parts grid: its view source and the parts the user selected.
	/// </summary>
	public class PartGridVM : INotifyBase
	{
		private CollectionViewSource _partsCVS;

		public PartGridVM()
		{
			_partsCVS = new CollectionViewSource();
		}

		public CollectionViewSource PartsCVS
		{
			get { return _partsCVS; }
		}

		public void SetSource(ObservableCollection<PartVM> parts)
		{
			_partsCVS.Source = parts;
			OnPropertyChanged("PartsCVS");
		}

		public List<PartVM> Selected()
		{
			List<PartVM> selected = new List<PartVM>();
			ObservableCollection<PartVM> parts = _partsCVS.Source as ObservableCollection<PartVM>;
			if (parts != null)
			{
				foreach (PartVM part in parts)
				{
					if (part.IsSelected)
					{
						selected.Add(part);
					}
				}
			}
			return selected;
		}
	}
}
