namespace Core
{
	/// <summary>
	/// The export directory and whether it is opened after a successful export.
	/// </summary>
	public class DirectorySettingsVM : INotifyBase
	{
		private SettingsCLI _settings;

		public DirectorySettingsVM(SettingsCLI settings)
		{
			_settings = settings;
		}

		public string ExportDirectory
		{
			get { return _settings.ExportDirectory; }
			set
			{
				_settings.ExportDirectory = value;
				OnPropertyChanged("ExportDirectory");
			}
		}

		public bool OpenDirectoryOnSuccessfulExport
		{
			get { return _settings.OpenDirectoryOnSuccessfulExport; }
			set
			{
				_settings.OpenDirectoryOnSuccessfulExport = value;
				OnPropertyChanged("OpenDirectoryOnSuccessfulExport");
			}
		}
	}
}
