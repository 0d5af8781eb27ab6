/*
 * Backs a settings window whose constructor takes the TeklaSettingsManagerCLI singleton and binds
 * its pending settings to the name, directory and option view models. The boolean properties read
 * and write that pending copy directly. The Save and Cancel commands and the window-closing prompt
 * all go to the same manager, so nothing reaches the saved settings until Save runs.
 */
namespace Core.FenneVan {
	public class SettingsVM : Core.SettingsVM
	{
		private SettingsManagerCLI _settingsManager;
		
		private NameConfigurationVM _nameConfigurationVM;
		
		private System.Windows.Input.ICommand _saveCommand;
		
		private System.Windows.Input.ICommand _cancelCommand;
		
		/// <summary>
		/// Edits the manager's pending copy; Save makes it the saved settings, Cancel reverts it.
		/// </summary>
		public SettingsVM() {
			// TempSettings is called again for the name configuration, so that view model edits
			// whatever object the manager returns on that second call.
			var manager = TeklaSettingsManagerCLI.Instance;
			_settingsManager = manager;
			_settings = manager.TempSettings();
			_nameConfigurationVM = new NameConfigurationVM(manager.TempSettings());
			_directorySettingsViewModel = new DirectorySettingsVM(_settings);
			_saveCommand = new BTSimpleCommand(_save_Executed, _save_CanExecute);
			_cancelCommand = new BTSimpleCommand(_cancel_Executed, _cancel_CanExecute);
		}
		
		/// <summary>
		/// Prompts only when the manager reports pending changes. Cancel, which is also returned
		/// when the box is dismissed, keeps the window open; Yes commits and No discards the
		/// pending edits. Unchanged settings close without asking.
		/// </summary>
		public void SettingsWindowClosing(object sender, System.ComponentModel.CancelEventArgs e) {
			if (_settingsManager.Changes()) {
				System.Windows.MessageBoxResult answer = System.Windows.MessageBox.Show("Do you want to save your changes before you exit?", "Save Changes", System.Windows.MessageBoxButton.YesNoCancel);
				if ((answer == System.Windows.MessageBoxResult.Cancel)) {
					e.Cancel = true;
				}
				else if ((answer == System.Windows.MessageBoxResult.Yes)) {
					_settingsManager.Save();
				}
				else if ((answer == System.Windows.MessageBoxResult.No)) {
					_settingsManager.Cancel();
				}
			}
		}
		
		public System.Windows.Input.ICommand Save {
			get {
				return this._saveCommand;
			}
		}
		
		public System.Windows.Input.ICommand Cancel {
			get {
				return this._cancelCommand;
			}
		}
		
		public NameConfigurationVM NameConfigurationViewModel {
			get {
				return this._nameConfigurationVM;
			}
		}
		
		/// <summary>
		/// These setters write into the pending copy without raising a property-change
		/// notification. The cast to TeklaSettingsCLI yields null, and the access then throws, if
		/// the pending settings are of another type.
		/// </summary>
		public bool ApplyBoltTolerance {
			get {
				return (this._settings as TeklaSettingsCLI).ApplyBoltTolerance;
			}
			set {
				(this._settings as TeklaSettingsCLI).ApplyBoltTolerance = value;
			}
		}
		
		public bool CutHollowBooleanPartsAsSolids {
			get {
				return (this._settings as TeklaSettingsCLI).CutHollowBooleanPartsAsSolids;
			}
			set {
				(this._settings as TeklaSettingsCLI).CutHollowBooleanPartsAsSolids = value;
			}
		}
		
		public bool WeepHoleFix {
			get {
				return (this._settings as TeklaSettingsCLI).WeepHoleFix;
			}
			set {
				(this._settings as TeklaSettingsCLI).WeepHoleFix = value;
			}
		}
		
		public bool LogCutCount {
			get {
				return (this._settings as TeklaSettingsCLI).LogCutCount;
			}
			set {
				(this._settings as TeklaSettingsCLI).LogCutCount = value;
			}
		}
		
		public bool IsNumberingEnabled {
			get {
				return (this._settings as TeklaSettingsCLI).IsNumberingEnabled;
			}
			set {
				(this._settings as TeklaSettingsCLI).IsNumberingEnabled = value;
			}
		}
		
		public bool PromptBeforeNumbering {
			get {
				return (this._settings as TeklaSettingsCLI).PromptBeforeNumbering;
			}
			set {
				(this._settings as TeklaSettingsCLI).PromptBeforeNumbering = value;
			}
		}
		
		public TeklaSettingsCLI _teklaSettings()
		{
			return this._settings as TeklaSettingsCLI;
		}
		
		/// <summary>
		/// Always true, so Save and Cancel stay enabled even when nothing has changed.
		/// </summary>
		private bool _save_CanExecute(object parameter) {
			return true;
		}
		
		/// <summary>
		/// The close event is raised whatever Save returns.
		/// </summary>
		private void _save_Executed() {
			// Save settings.
			_settingsManager.Save();
			this.raise_CloseEvent();
		}
		
		private bool _cancel_CanExecute(object parameter) {
			return true;
		}
		
		private void _cancel_Executed() {
			_settingsManager.Cancel();
			this.raise_CloseEvent();
		}
	}
}
