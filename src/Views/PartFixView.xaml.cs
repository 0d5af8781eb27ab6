/*
 * Keeps the fix panel hidden until the bound TeklaExportVM raises a UIState change, then binds the
 * panel to FixVM and shows it for every state other than Grid. Each DataContext change moves the
 * PropertyChanged subscription from the old context to the new one.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Core.Views
{
	/// <summary>
	/// The fix view of the Tekla front end: shown, over TeklaExportVM.FixVM, while the UI state is
	/// a fix state.
	/// </summary>
	public partial class PartFixView : UserControl
	{
		public PartFixView()
		{
			InitializeComponent();
			Visibility = Visibility.Collapsed;
			DataContextChanged += _onDataContextChanged;
		}

		private void _onDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			INotifyPropertyChanged old = e.OldValue as INotifyPropertyChanged;
			if (old != null)
			{
				old.PropertyChanged -= _onExportPropertyChanged;
			}
			TeklaExportVM export = e.NewValue as TeklaExportVM;
			if (export != null)
			{
				export.PropertyChanged += _onExportPropertyChanged;
			}
		}

		private void _onExportPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			TeklaExportVM export = (TeklaExportVM)sender;
			// Other properties are ignored, so FixVM is read again only on a state change.
			if (e.PropertyName == "UIState")
			{
				_panel.DataContext = export.FixVM;
				Visibility = export.UIState == UIStateType.Grid ? Visibility.Collapsed : Visibility.Visible;
			}
		}
	}
}
