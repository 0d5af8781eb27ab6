using System.Windows;

namespace Core.Views
{
	/// <summary>
	/// The settings window of the Tekla Structures front end, bound to a FenneVan.SettingsVM.
	/// </summary>
	public partial class TeklaSettingsWindow : Window
	{
		public TeklaSettingsWindow()
		{
			InitializeComponent();
		}
	}
}
