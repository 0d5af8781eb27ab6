/*
 * Exposes the SDS2 settings to a settings window. Each option property reads and writes the
 * pending copy taken from SDS2SettingsManagerCLI, and raises a change notification under its own
 * name. Save and Cancel go through the base manager instance and then raise the close event. A
 * third command writes the last exported data to a file the user picks.
 */
using System.Windows.Input;

namespace Core
{
	public class SDS2SettingsVM : SettingsVM
	{
		private ICommand _saveCommand;
		
		private ICommand _cancelCommand;
		
		private ICommand _saveDataFile;
		
		public ICommand Save {
			get {
				return this._saveCommand;
			}
		}
		
		public ICommand Cancel {
			get {
				return this._cancelCommand;
			}
		}
		
		public ICommand SaveDataFile {
			get {
				return this._saveDataFile;
			}
		}
		
		/// <summary>
		/// The string passed to OnPropertyChanged must match the property name for bindings to
		/// refresh.
		/// </summary>
		public bool WriteErrorsAsGeometry {
			get {
				return ((SDS2SettingsCLI)this._settings).WriteErrorsAsGeometry;
			}
			set {
				((SDS2SettingsCLI)this._settings).WriteErrorsAsGeometry = value;
				this.OnPropertyChanged("WriteErrorsAsGeometry");
			}
		}
		
		public bool StraightPartsOnly {
			get {
				return ((SDS2SettingsCLI)this._settings).StraightPartsOnly;
			}
			set {
				((SDS2SettingsCLI)this._settings).StraightPartsOnly = value;
				this.OnPropertyChanged("StraightPartsOnly");
			}
		}
		
		public bool WritePieceMark {
			get {
				return ((SDS2SettingsCLI)this._settings).WritePieceMark;
			}
			set {
				((SDS2SettingsCLI)this._settings).WritePieceMark = value;
				this.OnPropertyChanged("WritePieceMark");
			}
		}
		
		public bool WritePartsIndividually {
			get {
				return ((SDS2SettingsCLI)this._settings).WritePartsIndividually;
			}
			set {
				((SDS2SettingsCLI)this._settings).WritePartsIndividually = value;
				this.OnPropertyChanged("WritePartsIndividually");
			}
		}
		
		public bool WritePieceMarksOnlyOnce {
			get {
				return ((SDS2SettingsCLI)this._settings).WritePieceMarksOnlyOnce;
			}
			set {
				((SDS2SettingsCLI)this._settings).WritePieceMarksOnlyOnce = value;
				this.OnPropertyChanged("WritePieceMarksOnlyOnce");
			}
		}
		
		public bool WriteSolidBar {
			get {
				return ((SDS2SettingsCLI)this._settings).WriteSolidBar;
			}
			set {
				((SDS2SettingsCLI)this._settings).WriteSolidBar = value;
				this.OnPropertyChanged("WriteSolidBar");
			}
		}
		
		public bool UseCustomTolerance
		{
			get
			{
				return ((SDS2SettingsCLI)_settings).UseCustomTolerance;
			}
			set
			{
				((SDS2SettingsCLI)this._settings).UseCustomTolerance = value;
				this.OnPropertyChanged("UseCustomTolerance");
			}
		}
		
		/// <summary>
		/// Any double, including zero or a negative value, goes straight into the pending copy.
		/// </summary>
		public double CustomToleranceMultiplier
		{
			get
			{
				return ((SDS2SettingsCLI)_settings).CustomToleranceMultiplier;
			}
			set
			{
				((SDS2SettingsCLI)this._settings).CustomToleranceMultiplier = value;
				this.OnPropertyChanged("CustomToleranceMultiplier");
			}
		}
		
		/// <summary>
		/// Edits the manager's pending copy; Save makes it the saved settings, Cancel reverts it.
		/// </summary>
		public SDS2SettingsVM() {
			// The settings come from SDS2SettingsManagerCLI.Instance, while Save and Cancel use
			// SettingsManagerCLI.BaseInstance. Edits are committed only if both refer to the same
			// manager.
			this._settings = SDS2SettingsManagerCLI.Instance.TempSettings();
			this._directorySettingsViewModel = new DirectorySettingsVM(this._settings);
			this._saveCommand = new BTSimpleCommand(this._save_Executed, this._save_CanExecute);
			this._cancelCommand = new BTSimpleCommand(this._cancel_Executed, this._cancel_CanExecute);
			this._saveDataFile = new BTSimpleCommand(this._saveDataFile_Executed, this._saveDataFile_CanExecute);
		}
		
		internal SDS2SettingsCLI SDS2Settings {
			get {
				return (SDS2SettingsCLI)this._settings;
			}
		}
		
		private bool _save_CanExecute(object parameter) {
			return true;
		}
		
		/// <summary>
		/// Close is raised even when Save returns false, for example after a refused redo has
		/// reverted the pending copy.
		/// </summary>
		private void _save_Executed() {
			// Save settings.
			SettingsManagerCLI.BaseInstance.Save();
			this.raise_CloseEvent();
		}
		
		private bool _cancel_CanExecute(object parameter) {
			return true;
		}
		
		private void _cancel_Executed() {
			SettingsManagerCLI.BaseInstance.Cancel();
			this.raise_CloseEvent();
		}
		
		/// <summary>
		/// Enabled only once export data exists, so the dialog never opens with nothing to write.
		/// </summary>
		private bool _saveDataFile_CanExecute(object parameter) {
			return SDS2ExportCLI.Data != null;
		}
		
		/// <summary>
		/// AddExtension with DefaultExt appends .xml when the typed name has no extension. A
		/// cancelled dialog writes nothing, and an existing file at the chosen path is overwritten
		/// with the data's text.
		/// </summary>
		private void _saveDataFile_Executed() {
			// Export data to a file.
			System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			saveFileDialog.AddExtension = true;
			saveFileDialog.DefaultExt = ".xml";
			
			if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				using (System.IO.StreamWriter file = new System.IO.StreamWriter(saveFileDialog.FileName))
				{
					file.Write(SDS2ExportCLI.Data);
					file.Close();
				}
			}
		}
	}
}
