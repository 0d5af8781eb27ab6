using System.Windows;

namespace Core.Views
{
	/// <summary>
	/// The settings window of the SDS2 front end, bound to an SDS2SettingsVM.
	/// </summary>
	public partial class SDS2SettingsWindow : Window
	{
		public SDS2SettingsWindow()
		{
			InitializeComponent();
		}
	}
}
