/*
 * Main window view model that picks an export view model for the active front end and exposes its
 * save and visualize commands. It also turns the exporter's progress, message and error events
 * into bindable Message and ProgressBarVM state. Those events are wired once, in the constructor,
 * to the exporter built there, so replacing ExportViewModel later leaves the handlers tied to the
 * first exporter. The window must call MainWindowLoaded after loading and MainWindowClosing on
 * close so the exporter receives both steps.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace Core
{
	public class MainWindowVM : INotifyBase
	{
		#region Fields

		private ExportVM _exportViewModel;

		private ProgressBarVM _progressBarVM;

		private string _message;

		private ICommand _saveCommand;

		private ICommand _visualizeCommand;

		#endregion

		#region Constructors

		/// <summary>
		/// Builds the export view model of the front end in use and joins its exporter's events.
		/// </summary>
		public MainWindowVM()
		{
			// TeklaExportVM is chosen only for the FenneVan front end; every other front end gets
			// the plain ExportVM.
			if (ConstantsCLI.FrontEnd == FrontEndTypeCLI.FenneVan)
			{
				_exportViewModel = new TeklaExportVM();
			}
			else
			{
				_exportViewModel = new ExportVM();
			}
			_progressBarVM = new ProgressBarVM();
			_saveCommand = new BTSimpleCommand(_save_Executed, _save_CanExecute);
			_visualizeCommand = new BTSimpleCommand(_visualize_Executed, _visualize_CanExecute);
			// The events come from the exporter of the view model built just above, and the
			// handlers update Message and the progress bar.
			ExportCLI exporter = _exportViewModel.BaseExporter;
			exporter.ProgressChanged += _onProgressChanged;
			exporter.ProgressComplete += _onProgressComplete;
			exporter.MessageUser += _onMessageUser;
			exporter.UnexpectedError += _onUnexpectedError;
		}

		#endregion

		#region Accessors

		public ExportVM
		ExportViewModel
		{
			get { return _exportViewModel; }
			set
			{
				if (_exportViewModel != value)
				{
					_exportViewModel = value;
					OnPropertyChanged("ExportViewModel");
				}
			}
		}

		public SettingsVM
		SettingsViewModel
		{
			// A new settings view model is built on every read, so each binding gets its own
			// instance.
			get { return ConstantsCLI.FrontEnd == FrontEndTypeCLI.FenneVan ? new Core.FenneVan.SettingsVM() : (SettingsVM) new SDS2SettingsVM(); }
		}

		public FrontEndTypeCLI
		FrontEndType
		{
			get { return ConstantsCLI.FrontEnd; }
		}

		public string
		Title
		{
			// For example, an extension name of X and a local version of 2.1 give "X v2.1".
			get { return ConstantsCLI.ExtensionName + " v" + SettingsManagerCLI.BaseInstance.LocalVersion; }
		}

		public string
		Message
		{
			get { return _message; }
			set
			{
				if (_message != value)
				{
					_message = value;
					OnPropertyChanged("Message");
				}
			}
		}

		public ICommand
		Save
		{
			get { return _saveCommand; }
		}

		public ICommand
		Visualize
		{
			get { return _visualizeCommand; }
		}
		
		public ProgressBarVM
		ProgressBarVM
		{
			get { return _progressBarVM; }
		}

		#endregion Accessors

		
		public void
		MainWindowLoaded()
		{
			_exportViewModel.Loaded();
		}

		public void
		MainWindowClosing(object sender, CancelEventArgs e)
		{
			_exportViewModel.BaseExporter.Close();
		}

		private ExportVM
		_exportVM()
		{
			return _exportViewModel;
		}

		private void
		_shutDown()
		{
			Application.Current.Shutdown();
		}
		
		private void
		_onProgressChanged(int percent, string message)
		{
			if (_progressBarVM != null)
			{
				// New progress clears any earlier user message, and the percentage text is hidden
				// once percent reaches exactly 100.
				Message = string.Empty;
				_progressBarVM.Percent = percent;
				_progressBarVM.Description = message;
				_progressBarVM.Visible = true;
				_progressBarVM.PercentageVisible = percent != 100;
			}
		}

		private void
		_onMessageUser(string message)
		{
			Message = message;
		}

		private void
		_onProgressComplete()
		{
			if (_progressBarVM != null)
			{
				_progressBarVM.Visible = false;
			}
		}
		
		private void
		_onUnexpectedError()
		{
			// Blocks the calling thread for three seconds, then sends the shutdown through the
			// application's dispatcher so Shutdown runs on the UI thread.
			System.Threading.Thread.Sleep(3000);

			Application.Current.Dispatcher.Invoke(new Delegates.NotifyDelegate(_shutDown), new object[] {});
		}
		
		#region Methods

		private bool
		_save_CanExecute(object parameter)
		{
			// The Save command is enabled only while the exporter reports that it is ready to
			// save.
			return _exportViewModel.BaseExporter.SaveReady();
		}

		private void
		_save_Executed()
		{
			_exportViewModel.BaseExporter.Save();
		}

		private bool
		_visualize_CanExecute(object parameter)
		{
			return true;
		}

		private void
		_visualize_Executed()
		{
			_exportViewModel.Visualize();
		}

		#endregion Methods
	}
}
