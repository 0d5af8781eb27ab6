using System;
using System.Collections.Generic;
using Core.Delegates;

namespace Core
{
	/// <summary>
	/// The settings of the front end in use: _state[0] holds the saved settings, _state[1] the
	/// pending copy that the settings window edits.
	/// </summary>
	public abstract class SettingsManagerCLI
	{
		protected static SettingsManagerCLI _instance;

		protected SettingsCLI[] _state;

		/// <summary>
		/// The manager of the front end in use, created on first use.
		/// </summary>
		public static SettingsManagerCLI BaseInstance
		{
			get
			{
				if (_instance == null)
				{
					if (ConstantsCLI.FrontEnd == FrontEndTypeCLI.FenneVan)
					{
						return TeklaSettingsManagerCLI.Instance;
					}
					return SDS2SettingsManagerCLI.Instance;
				}
				return _instance;
			}
		}

		public SettingsCLI BaseSettings()
		{
			return _state[0];
		}

		public abstract void Cancel();

		public abstract bool Changes();

		public abstract bool Save();

		public abstract string LocalVersion { get; }

		public abstract string FullVersion { get; }

		public abstract string AppUpdateURI { get; }

		public abstract string ServerVersionURI { get; }

		public event NotifyDelegate SavedChanges;

		public event NotifyDelegate RedoAnalysisSavedChanges;

		public event NotifyDelegate NameFormatChanged;

		/// <summary>
		/// Asked before a change that needs the parts analysed again; false keeps the old settings.
		/// </summary>
		public event BoolCheck VerifyRedoAnalysis;

		/// <summary>
		/// Asks the subscriber, or else the user with a Yes/No dialog, whether the parts are to be
		/// analysed again.
		/// </summary>
		protected bool _onVerifyRedoAnaylsis()
		{
			BoolCheck handler = VerifyRedoAnalysis;
			if (handler != null)
			{
				return handler();
			}
			return System.Windows.Forms.MessageBox.Show("This change needs the parts to be analysed again.\r\nDo you want to go on?",
				"Analyse Again", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes;
		}

		protected void _onSavedChanges()
		{
			NotifyDelegate handler = SavedChanges;
			if (handler != null)
			{
				handler();
			}
		}

		protected void _onRedoSavedChanges()
		{
			NotifyDelegate handler = RedoAnalysisSavedChanges;
			if (handler != null)
			{
				handler();
			}
		}

		protected void _onNameFormatChanged()
		{
			NotifyDelegate handler = NameFormatChanged;
			if (handler != null)
			{
				handler();
			}
		}

		/// <summary>
		/// True when the part-name configuration lists each name component exactly once.
		/// </summary>
		protected bool _validNamingConfiguration(TeklaSettingsCLI settings)
		{
			List<NameComponent> config = settings.PartNameConfig;
			if (config == null || config.Count != Enum.GetValues(typeof(NameComponentType)).Length)
			{
				return false;
			}
			foreach (NameComponentType type in Enum.GetValues(typeof(NameComponentType)))
			{
				if (config.FindAll(c => c != null && c.Type == type).Count != 1)
				{
					return false;
				}
			}
			return true;
		}
	}
}
