/*
 * Keeps the application's settings in two TeklaSettingsCLI slots, saved settings in _state[0] and
 * an editable copy in _state[1], stored as XML in a file in the application's base directory. The
 * singleton loads the file on first use, and edits go to the copy. Save copies the copy into the
 * saved slot and writes that slot; Cancel copies the saved slot back over the copy. Each copy step
 * ends by restoring the default part-name configuration when the naming setup fails validation.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Core;

namespace Core
{
	public class SerializationCLI
	{
		/// <summary>
		/// Writes the settings to path; false when the file cannot be written.
		/// </summary>
		public static bool Serialize(string path, SettingsCLI settings)
		{
			try
			{
				// FileMode.Create replaces any existing file. The serializer uses the runtime
				// type, so a subclass's members are written too.
				using (FileStream stream = new FileStream(path, FileMode.Create))
				{
					new XmlSerializer(settings.GetType()).Serialize(stream, settings);
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Reads settings of type t from path; null for a missing or unreadable file.
		/// </summary>
		public static object Deserialize(string path, Type t)
		{
			if (!File.Exists(path))
			{
				return null;
			}
			try
			{
				using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
				{
					return new XmlSerializer(t).Deserialize(stream);
				}
			}
			catch (Exception)
			{
				return null;
			}
		}
	}

	public class TeklaSettingsManagerCLI : SettingsManagerCLI
	{
		public static TeklaSettingsManagerCLI Instance
		{
			get
			{
				// Created on first access, which also loads the settings file.
				if (_instance == null) _instance = new TeklaSettingsManagerCLI();
				return _instance as TeklaSettingsManagerCLI;
			}
		}

		public TeklaSettingsCLI Settings() => _state[0] as TeklaSettingsCLI;

		// Provides a settings that will not be directly modified but modified through retrieve and save.
		public TeklaSettingsCLI TempSettings() => _state[1] as TeklaSettingsCLI;

		public override void Cancel()
		{
			TeklaSettingsCLI currentSettings = _state[0] as TeklaSettingsCLI;
			TeklaSettingsCLI tempSettings = _state[1] as TeklaSettingsCLI;
			tempSettings.CopyFrom(currentSettings);

			if (!_validNamingConfiguration(tempSettings)) tempSettings.SetDefaultPartNameConfig();
		}

		/// <summary>
		/// True when the editable copy differs from the saved settings.
		/// </summary>
		public override bool Changes() => (_state[1] as TeklaSettingsCLI).IsDifferentFrom(_state[0] as TeklaSettingsCLI);

		public override bool Save()
		{
			string settingsFilepath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConstantsCLI.SettingsFileName);

			TeklaSettingsCLI workingSettings = _state[0] as TeklaSettingsCLI;
			workingSettings.CopyFrom(_state[1] as TeklaSettingsCLI);
			// Ensure valid settings for naming convention.
			if (!_validNamingConfiguration(workingSettings)) workingSettings.SetDefaultPartNameConfig();
			// Validates the copy too, so it does not keep a naming setup that the saved slot just
			// replaced with defaults.
			if (!_validNamingConfiguration(_state[1] as TeklaSettingsCLI)) (_state[1] as TeklaSettingsCLI).SetDefaultPartNameConfig();

			return SerializationCLI.Serialize(settingsFilepath, _state[0] as TeklaSettingsCLI);
		}

		public override string LocalVersion
		{
			get
			{
				ushort major = 1;
				ushort minor = 7;
				return $"{major}.{minor}";
			}
		}

		public override string FullVersion => LocalVersion;

		public override string AppUpdateURI => ConstantsCLI.TeklaUpdateURI;

		public override string ServerVersionURI => ConstantsCLI.TeklaServerVersionURI;

		private TeklaSettingsManagerCLI()
		{
			// Both slots must exist before _load, which reads their type and copies into them.
			_state = new SettingsCLI[2];

			for (int i = 0; i < 2; ++i) _state[i] = new TeklaSettingsCLI();
			_load();
		}

		private void _copy(TeklaSettingsCLI toOverwrite, TeklaSettingsCLI toCopy)
		{
			toOverwrite.CopyFrom(toCopy);
			if (!_validNamingConfiguration(toOverwrite)) toOverwrite.SetDefaultPartNameConfig();
		}

		private void _load()
		{
			string settingsFilepath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConstantsCLI.SettingsFileName);
			TeklaSettingsCLI deserializedObject = SerializationCLI.Deserialize(settingsFilepath, (_state[0] as TeklaSettingsCLI).GetType()) as TeklaSettingsCLI;

			if (deserializedObject != null)
            {
				TeklaSettingsCLI workingSettings = _state[0] as TeklaSettingsCLI;
				workingSettings.CopyFrom(deserializedObject);
				if (!_validNamingConfiguration(workingSettings)) workingSettings.SetDefaultPartNameConfig();
				TeklaSettingsCLI copySettings = _state[1] as TeklaSettingsCLI;
				copySettings.CopyFrom(deserializedObject);
				if (!_validNamingConfiguration(copySettings)) copySettings.SetDefaultPartNameConfig();
			}
			else
            {
				// With no readable file, defaults replace the saved slot and the copy is taken
				// from them.
				_state[0] = new TeklaSettingsCLI();
				(_state[0] as TeklaSettingsCLI).SetDefaultPartNameConfig();
				TeklaSettingsCLI copySettings = _state[1] as TeklaSettingsCLI;
				copySettings.CopyFrom(_state[0] as TeklaSettingsCLI);
				if (!_validNamingConfiguration(copySettings)) copySettings.SetDefaultPartNameConfig();
			}
		}
	}
}
