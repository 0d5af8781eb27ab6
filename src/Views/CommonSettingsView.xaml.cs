using System.Windows.Controls;

namespace Core.Views
{
	/// <summary>
	/// The options both front ends share, bound to a SettingsVM.
	/// </summary>
	public partial class CommonSettingsView : UserControl
	{
		public CommonSettingsView()
		{
			InitializeComponent();
		}
	}
}
