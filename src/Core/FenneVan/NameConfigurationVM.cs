using System.Collections.Generic;

namespace Core.FenneVan
{
	/// <summary>
	/// Edits the order and the enabled flags of a part-name configuration.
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
