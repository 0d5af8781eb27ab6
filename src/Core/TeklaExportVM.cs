/*
 * Export view model for the Tekla front end that adds a parts filter, a fix workflow, and fix,
 * back, view and trash commands on top of ExportVM. UIState switches the UI between the parts grid
 * and a profile or contour fix screen. _fixVM holds the part fix view model only while a fix
 * screen is open. When the exporter signals that a fix has finished, parts that now export or warn
 * move from the fix sandbox back into the exporter's part list, and the view returns to the grid
 * once the sandbox is empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Core;
using Core.FenneVan;

namespace Core
{
	public class TeklaExportVM : ExportVM
	{
		#region Fields

		private FilterVM _filterVM;
		private PartFixVM _fixVM;

		private UIStateType _uiState;

		private ICommand _fixCommand;
		private ICommand _backCommand;
		private ICommand _viewCommand;
		private ICommand _trashCommand;

		#endregion

		#region Constructors

		public TeklaExportVM()
		{
			_filterVM = null;
			_fixVM = null;

			_uiState = UIStateType.Grid;

			_fixCommand = new BTSimpleCommand(
				new Action(_fix_Executed),
				new Predicate<object>(_fix_CanExecute)
			);

			_backCommand = new BTSimpleCommand(
				new Action(_back_Executed),
				new Predicate<object>(_back_CanExecute)
			);

			_viewCommand = new BTSimpleCommand(
				new Action(_view_Executed),
				new Predicate<object>(_view_CanExecute)
			);

			_trashCommand = new BTSimpleCommand(
				new Action(_trash_Executed),
				new Predicate<object>(_trash_CanExecute)
			);

			// _mainDataGrid and _exporter come from the base class, whose constructor has already
			// run; the casts require the exporter to be a TeklaExportCLI.
			_filterVM = new FilterVM(_mainDataGrid.PartsCVS);

			(_exporter as TeklaExportCLI).FixComplete += new Core.Delegates.NotifyDelegate(_onFixComplete);
		}

		#endregion

		public override void
		Loaded()
		{
			(_exporter as TeklaExportCLI).LoadCatalog();
		}

		public TeklaExportCLI
		Exporter()
		{
			return (_exporter as TeklaExportCLI);
		}

		public override void
		Visualize()
		{
			UIState = UIStateType.Grid;
			_fixVM = null;

			(_exporter as TeklaExportCLI).Visualize();
		}

		#region Accessors

		public UIStateType
		UIState
		{
			get { return _uiState; }
			set
			{
				if (_uiState != value)
				{
					_uiState = value;
					OnPropertyChanged("UIState");
				}
			}
		}

		public FilterVM
		FilterVM
		{
			get { return _filterVM; }
		}

		public PartFixVM
		FixVM
		{
			get { return _fixVM; }
		}

		public ICommand
		Fix
		{
			get { return _fixCommand; }
		}

		public ICommand
		Back
		{
			get { return _backCommand; }
		}

		public ICommand
		View
		{
			get { return _viewCommand; }
		}

		public ICommand
		Trash
		{
			get { return _trashCommand; }
		}

		#endregion Accessors


		/// <summary>
		/// After modeling, the grid is rebound to the new parts and shown without a filter.
		/// </summary>
		protected override void
		_onModelingComplete()
		{
			_mainDataGrid.SetSource(_exporter.Parts);

			_filterVM.Refresh(FilterStateType.All);

			UIState = UIStateType.Grid;

			_filterVM.State = FilterStateType.All;
		}

		#region Methods

		private void
		_acceptWarnings()
		{
			var exporter = (_exporter as TeklaExportCLI);
			var list = _mainDataGrid.Selected();
			exporter.Ignore(list);

			var vis = TeklaVisualizationCLI.Instance;
			vis.SetColor(list);
			vis.Redraw();

			// The filter stays on Review while review parts remain; otherwise it falls back to
			// All.
			if (exporter.PartCount.Count(FilterStateType.Review) == 0)
			{
				_filterVM.Refresh(FilterStateType.All);
			}
			else
			{
				_filterVM.Refresh(FilterStateType.Review);
			}
		}

		private bool
		_validFixSelection(ref FixTypeCLI typeOut)
		{
			bool sameFixType = true;

			uint selectedCount = 0;

			FixTypeCLI type = FixTypeCLI.None;

			// Scans the filtered view and succeeds only when at least one part is selected and all
			// selected parts share one fix type; the first mismatch ends the scan.
			foreach (PartVM part in _mainDataGrid.PartsCVS.View)
			{
				if (part.IsSelected)
				{
					++selectedCount;

					if (selectedCount == 1)
					{
						type = part.Status.Fix;
					}
					else if (part.Status.Fix != type)
					{
						sameFixType = false;

						break;
					}
				}
			}

			typeOut = type;

			return (selectedCount > 0) && sameFixType;
		}

		private void
		_onFixComplete()
		{
			if (_transferFixedParts())
				_back_Executed();
		}

		private bool
		_transferFixedParts()
		{
			var parts = (_exporter as TeklaExportCLI).Parts;

			// i advances only for parts left behind; a moved part is removed at i, so the next
			// part shifts into i. For example, a sandbox of [Export part, error part] moves the
			// first part, skips the second, and returns false because one part remains.
			for( int i = 0; i < _fixVM.SandboxedParts.Count; ) {
				var part = _fixVM.SandboxedParts[i];
				if (
					(part.Status.Type != ExportStatusTypeCLI.Export) &&
					(part.Status.Type != ExportStatusTypeCLI.Warning)
					)
				{
					i++;
					continue;
				}

				// Any part with the same ID is removed before the sandbox copy is appended, so the
				// list holds one entry per ID.
				for( int j = 0; j < parts.Count; ++j ) {
					if (parts[j].ID == part.ID)
					{
						parts.RemoveAt(j);
						break;
					}
				}
				parts.Add(part);

				_fixVM.SandboxedParts.RemoveAt(i);
			}

			return (_fixVM.SandboxedParts.Count == 0);
		}

		private void
		_returnToGrid()
		{
			UIState = UIStateType.Grid;
			_fixVM = null;
		}

		private bool
		_back_CanExecute(object parameter)
		{
			return true;
		}

		private void
		_back_Executed()
		{
			var exporter = (_exporter as TeklaExportCLI);

			UIState  = UIStateType.Grid;
			_fixVM = null;

			// Counts are refreshed first so the filter opens on Fix whenever parts needing a fix
			// remain.
			exporter.CountParts();

			FilterStateType state = FilterStateType.All;

			if (exporter.PartCount.Fix > 0)
			{
				state = FilterStateType.Fix;
			}

			_filterVM.State = state;
		}

		private bool
		_trash_CanExecute(object parameter)
		{
			return true;
		}

		private void
		_trash_Executed()
		{
			var exporter = (_exporter as TeklaExportCLI);
			// Keeps the current filter while it still has parts after removal; an empty filter
			// falls back to All, even when removal fails.
			FilterStateType type = _filterVM.State;

			if (exporter.Remove(_mainDataGrid.Selected()))
			{
				_mainDataGrid.SetSource(exporter.Parts);

				if (exporter.PartCount.Count(type) > 0)
				{
					_filterVM.Refresh(type);
				}
				else
				{
					_filterVM.Refresh(FilterStateType.All);
				}
			}
			else if (exporter.PartCount.Count(type) == 0)
			{
				_filterVM.Refresh(FilterStateType.All);
			}
		}

		private bool
		_view_CanExecute(object parameter)
		{
			return true;
		}

		private void
		_view_Executed()
		{
			var selected = _mainDataGrid.Selected();
			TeklaVisualizationCLI.Instance.FitShapes(selected, 0.5);
			TeklaStructuresVisualizationCLI.ZoomToParts(selected);
		}

		private bool
		_fix_CanExecute(object parameter)
		{
			return true;
		}

		private void
		_fix_Executed()
		{
			FixTypeCLI type = FixTypeCLI.None;
			if (_validFixSelection(ref type))
			{
				TeklaExportCLI exporter = null;

				// Inspect accepts warnings in place; Profile and Contours open a fix screen on the
				// selected parts; any other fix type does nothing.
				switch (type)
				{
					case FixTypeCLI.Inspect:
						_acceptWarnings();
						break;
					case FixTypeCLI.Profile:
						exporter = (_exporter as TeklaExportCLI);
						_fixVM = new PartFixVM(exporter, FixTypeCLI.Profile, _mainDataGrid.Selected());
						UIState = UIStateType.FixProfile;
						break;
					case FixTypeCLI.Contours:
						exporter = (_exporter as TeklaExportCLI);
						_fixVM = new PartFixVM(exporter, FixTypeCLI.Contours, _mainDataGrid.Selected());
						UIState = UIStateType.FixContours;
						break;
				}
			}
		}

		#endregion Methods
	}
}
