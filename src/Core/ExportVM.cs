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
