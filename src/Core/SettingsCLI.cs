/*
 * Holds the options shared by both front ends with their defaults, and can compare and copy whole
 * sets field by field, so a saved set and a pending copy can be checked for edits and brought into
 * line.
 */
namespace Core
{
	/// <summary>
	/// The options both front ends share. Colours are ARGB.
	/// </summary>
	public class SettingsCLI
	{
		public bool DiscardCutRemnants;

		public PartGroupingMethodType PartGroupingMethod;

		public UnitType Units;

		public int SuccessPartColor;

		public int WarningPartColor;

		public int SelectedPartColor;

		public int BackgroundColor;

		public double Transparency;

		public string ExportDirectory;

		public bool OpenDirectoryOnSuccessfulExport;

		public SettingsCLI()
		{
			DiscardCutRemnants = true;
			PartGroupingMethod = PartGroupingMethodType.None;
			Units = UnitType.Metric;
			// Colours are packed as 0xAARRGGBB; unchecked is needed because an alpha of FF sets
			// the sign bit, so 0xFF00C000 is stored as -16728064.
			SuccessPartColor = unchecked((int)0xFF00C000);
			WarningPartColor = unchecked((int)0xFFFFC000);
			SelectedPartColor = unchecked((int)0xFF00A0FF);
			BackgroundColor = unchecked((int)0xFF404040);
			Transparency = 0;
			// Empty rather than null; the Tekla save dialogs take it as their starting folder.
			ExportDirectory = string.Empty;
			OpenDirectoryOnSuccessfulExport = false;
		}

		/// <summary>
		/// Strings compare by ordinal value and Transparency exactly, so even a tiny difference in
		/// it counts as a change; a null toCompare throws.
		/// </summary>
		public bool IsDifferentFrom(SettingsCLI toCompare)
		{
			return DiscardCutRemnants != toCompare.DiscardCutRemnants
				|| PartGroupingMethod != toCompare.PartGroupingMethod
				|| Units != toCompare.Units
				|| SuccessPartColor != toCompare.SuccessPartColor
				|| WarningPartColor != toCompare.WarningPartColor
				|| SelectedPartColor != toCompare.SelectedPartColor
				|| BackgroundColor != toCompare.BackgroundColor
				|| Transparency != toCompare.Transparency
				|| ExportDirectory != toCompare.ExportDirectory
				|| OpenDirectoryOnSuccessfulExport != toCompare.OpenDirectoryOnSuccessfulExport;
		}

		/// <summary>
		/// Copies every field by value; a field added to the class must be added here and to
		/// IsDifferentFrom as well, or it is neither copied nor seen as changed.
		/// </summary>
		public void CopyFrom(SettingsCLI toCopy)
		{
			DiscardCutRemnants = toCopy.DiscardCutRemnants;
			PartGroupingMethod = toCopy.PartGroupingMethod;
			Units = toCopy.Units;
			SuccessPartColor = toCopy.SuccessPartColor;
			WarningPartColor = toCopy.WarningPartColor;
			SelectedPartColor = toCopy.SelectedPartColor;
			BackgroundColor = toCopy.BackgroundColor;
			Transparency = toCopy.Transparency;
			ExportDirectory = toCopy.ExportDirectory;
			OpenDirectoryOnSuccessfulExport = toCopy.OpenDirectoryOnSuccessfulExport;
		}
	}
}
