using System.ComponentModel;
using System.Windows;

namespace Core.Views
{
	/// <summary>
	/// The main window of both front ends, bound to a MainWindowVM.
	/// </summary>
	public partial class MainWindow : Window
	{
		public MainWindow()
		{
			InitializeComponent();
		}

		private MainWindowVM _viewModel
		{
			get { return (MainWindowVM)DataContext; }
		}

		private void _onLoaded(object sender, RoutedEventArgs e)
		{
			_viewModel.MainWindowLoaded();
		}

		private void _onClosing(object sender, CancelEventArgs e)
		{
			_viewModel.MainWindowClosing(sender, e);
		}

		/// <summary>
		/// Opens the settings window of the front end in use; its CloseEvent closes it.
		/// </summary>
		private void _onSettings(object sender, RoutedEventArgs e)
		{
			SettingsVM settings = _viewModel.SettingsViewModel;
			Window window;
			if (settings is FenneVan.SettingsVM)
			{
				TeklaSettingsWindow teklaWindow = new TeklaSettingsWindow();
				teklaWindow.Closing += ((FenneVan.SettingsVM)settings).SettingsWindowClosing;
				window = teklaWindow;
			}
			else
			{
				window = new SDS2SettingsWindow();
				// Closed without Save, the pending edits are dropped.
				window.Closed += (closed, args) => SettingsManagerCLI.BaseInstance.Cancel();
			}
			window.DataContext = settings;
			window.Owner = this;
			settings.CloseEvent += window.Close;
			window.ShowDialog();
		}
	}
}
