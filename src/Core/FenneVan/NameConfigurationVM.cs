using System.Collections.Generic;

namespace Core.FenneVan
{
	/// <summary>
	/// The part-name configuration of the pending settings: its components, in order, and their
	/// enabled flags.
	/// </summary>
	public class NameConfigurationVM : INotifyBase
	{
		private TeklaSettingsCLI _settings;

		public NameConfigurationVM(TeklaSettingsCLI settings)
		{
			_settings = settings;
		}

		public List<NameComponent> Components
		{
			get { return _settings.PartNameConfig; }
		}
	}
}
