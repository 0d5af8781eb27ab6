/*
 * Keeps the SDS2 settings in a lazily created singleton with two slots: index 0 holds the saved
 * settings, and index 1 the pending copy that the settings view edits. Loading fills both slots
 * from the settings file in the application folder. Changes compares the two slots, and Cancel
 * copies saved over pending. Save copies pending over saved, writes the file and signals the hooks
 * for the settings that changed. A change to StraightPartsOnly must first pass a verification
 * hook, because it leads to a redo.
 */
using System;
using System.IO;
using System.Windows;
using Tracing;
using static Tracing.Tracer;

namespace Core
{
	
	public class SDS2SettingsManagerCLI : SettingsManagerCLI
	{
		/// <summary>
		/// Stores into the shared base _instance. If that already holds another manager type, the
		/// as cast returns null instead of creating this one.
		/// </summary>
		public static SDS2SettingsManagerCLI Instance {
			get {
				if ((_instance == null))
				{
					_instance = new SDS2SettingsManagerCLI();
				}
				return _instance as SDS2SettingsManagerCLI;
			}
		}
		
		public SDS2SettingsCLI Settings() {
			return (SDS2SettingsCLI)_state[0];
		}
		
		public override void Cancel() {
			((SDS2SettingsCLI)_state[1]).CopyFrom(((SDS2SettingsCLI)_state[0]));
		}
		
		public override bool Changes() {
			return ((SDS2SettingsCLI)_state[1]).IsDifferentFrom(((SDS2SettingsCLI)_state[0]));
		}
		
		public override unsafe bool Save() {
			// Save settings to the data file.
			Tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 0, "SDS2SMCLIx2");
			string outFile = "";
			
			outFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConstantsCLI.SettingsFileName);
			this.Changes();
			
			// Both flags must be taken before the copy below, after which saved and pending are
			// equal.
			bool analysisChange = (((SDS2SettingsCLI)_state[0]).StraightPartsOnly != ((SDS2SettingsCLI)_state[1]).StraightPartsOnly);
			bool refreshNameFormat = (((SDS2SettingsCLI)_state[0]).WritePieceMark != ((SDS2SettingsCLI)_state[1]).WritePieceMark);
			
			// When the verification hook refuses, every pending edit is reverted, not only
			// StraightPartsOnly, and the file is left untouched.
			if (analysisChange && !this._onVerifyRedoAnaylsis())
			{
				((SDS2SettingsCLI)_state[1]).CopyFrom(((SDS2SettingsCLI)_state[0]));
				Tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 0, "SDS2SMCLIx3");
				return false;
			}
			
			((SDS2SettingsCLI)_state[0]).CopyFrom(((SDS2SettingsCLI)_state[1]));
			// The in-memory commit above stands even if serialization fails; the caller learns of
			// a failure only through the return value.
			bool saved = SerializationCLI.Serialize(outFile, ((SDS2SettingsCLI)_state[0]));
			
			// The name formatter is updated on every save; the hooks below fire only when their
			// setting changed.
			Module1.SetNameFormatterUse(Module1.GetNameFormatter(), ((SDS2SettingsCLI)_state[0]).WritePieceMark);
			
			if (analysisChange)
			{
				Tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 0, "SDS2SMCLIx4");
				this._onSavedChanges();
				this._onRedoSavedChanges();
			}
			if (refreshNameFormat)
			{
				Tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 0, "SDS2SMCLIx5");
				this._onNameFormatChanged();
			}
			Tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 0, "SDS2SMCLIx6");
			return saved;
		}
		
		public override string LocalVersion {
			get {
				return string.Format("{0}.{1}", (ushort)1, (ushort)6);
			}
		}
		
		public override string FullVersion {
			get {
				return string.Format("{0}.{1}.{2}.{3}", (ushort)1, (ushort)6, (ushort)5, (ushort)0);
			}
		}
		
		public override string AppUpdateURI {
			get {
				return ConstantsCLI.SDS2UpdateURI;
			}
		}
		
		public override string ServerVersionURI {
			get {
				return ConstantsCLI.SDS2ServerVersionURI;
			}
		}
		
		public SDS2SettingsCLI TempSettings() {
			return (SDS2SettingsCLI)_state[1];
		}
		
		/// <summary>
		/// Both slots get default instances first, so that _load can cast them and copy into them.
		/// </summary>
		private SDS2SettingsManagerCLI() {
			Tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 0, "SDS2SMCLIx0");
			
			this._state = new SettingsCLI[2];
			this._state[0] = new SDS2SettingsCLI();
			this._state[1] = new SDS2SettingsCLI();
			this._load();
			
			Tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 0, "SDS2SMCLIx1");
		}
		
		private unsafe void _load() {
			Tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 0, "SDS2SMCLIx7");
			
			// Load settings from the data file.
			SDS2SettingsCLI loadedSettings;
			string location = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConstantsCLI.SettingsFileName);
			
			Tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 0, "SDS2SMCLIx8");
			// Deserializes using the runtime type of the saved slot; a null result falls back to
			// defaults.
			loadedSettings = (SDS2SettingsCLI)SerializationCLI.Deserialize(location, this._state[0].GetType());
			// Both branches leave the two slots equal, so Changes is false right after
			// construction.
			if ((loadedSettings != null))
			{
				Tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 0, "SDS2SMCLIx9");
				((SDS2SettingsCLI)this._state[0]).CopyFrom(loadedSettings);
				((SDS2SettingsCLI)this._state[1]).CopyFrom(loadedSettings);
			}
			else
			{
				Tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 0, "SDS2SMCLIx10");
				this._state[0] = new SDS2SettingsCLI();
				((SDS2SettingsCLI)this._state[1]).CopyFrom(((SDS2SettingsCLI)this._state[0]));
			}
			
			Tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 0, "SDS2SMCLIx11");
			
			Module1.SetNameFormatterUse(Module1.GetNameFormatter(), ((SDS2SettingsCLI)this._state[0]).WritePieceMark);
			
			Tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 0, "SDS2SMCLIx12");
		}
	}
}
