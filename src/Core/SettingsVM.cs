/*
 * Base for front-end settings view models that exposes fields of a SettingsCLI object as bindable
 * properties and offers a close event. Derived classes must assign _settings and the directory
 * settings view model before any property is read, because every property reads or writes
 * _settings directly.
 */
using System;

namespace Core
{
	public abstract class SettingsVM : INotifyBase
	{
		protected DirectorySettingsVM _directorySettingsViewModel;
		public DirectorySettingsVM DirectorySettingsViewModel { get { return _directorySettingsViewModel; } }

		public virtual event Core.Delegates.NotifyDelegate CloseEvent;
		protected virtual void raise_CloseEvent()
		{
			// Copying the handler to a local before the null check stops a subscriber who leaves
			// in between from causing a call on null.
			Core.Delegates.NotifyDelegate type_CloseEventtemp = CloseEvent;
			if (type_CloseEventtemp != null)
 type_CloseEventtemp();
		}
		
		protected SettingsCLI _settings;
		
		/// <summary>
		/// These setters write straight into _settings and raise no change notification.
		/// </summary>
		public PartGroupingMethodType
		PartGroupingMethod
		{
			get { return _settings.PartGroupingMethod; }
			set { _settings.PartGroupingMethod = value; }
		}
		
		public UnitType
		Units
		{
			get { return _settings.Units; }
			set { _settings.Units = value; }
		}
		
		public bool
		DiscardCutRemnants
		{
			get { return _settings.DiscardCutRemnants; }
			set { _settings.DiscardCutRemnants = value; }
		}
		
		public int
		SuccessPartColor
		{
			get { return _settings.SuccessPartColor; }
			set { _settings.SuccessPartColor = value; }
		}
		
		public int
		WarningPartColor
		{
			get { return _settings.WarningPartColor; }
			set { _settings.WarningPartColor = value; }
		}
		
		public int
		SelectedPartColor
		{
			get { return _settings.SelectedPartColor; }
			set { _settings.SelectedPartColor = value; }
		}
		
		public int
		BackgroundColor
		{
			get { return _settings.BackgroundColor; }
			set { _settings.BackgroundColor = value; }
		}
		
		public double
		Transparency
		{
			get { return _settings.Transparency; }
			set { _settings.Transparency = value; }
		}
		
		public string
		FullVersion
		{
			get
			{
				return String.Format(
					"{0}.{1}.{2}.{3}",
					(ushort)1,
					(ushort)6,
					(ushort)5,
					(ushort)0);
			}
		}
	}
}
