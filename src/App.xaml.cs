using System;
using System.Windows;
using Core.Views;

namespace Core
{
	/// <summary>
	/// The start of both front ends. SDS2 starts the program with the model piped to standard
	/// input; Tekla Structures starts it with the argument "tekla".
	/// </summary>
	public partial class App : Application
	{
		protected override void OnStartup(StartupEventArgs e)
		{
			base.OnStartup(e);
			ConstantsCLI.FrontEnd = FrontEndTypeCLI.SDS2;
			foreach (string arg in e.Args)
			{
				if (string.Equals(arg, "tekla", StringComparison.OrdinalIgnoreCase))
				{
					ConstantsCLI.FrontEnd = FrontEndTypeCLI.FenneVan;
				}
			}
			MainWindow window = new MainWindow();
			window.DataContext = new MainWindowVM();
			MainWindow = window;
			window.Show();
		}

		protected override void OnExit(ExitEventArgs e)
		{
			VisualizationCLI.BaseInstance.Dispose();
			base.OnExit(e);
		}
	}
}
