using System.Text.RegularExpressions;

namespace Core
{
	public static class ConstantsCLI
	{
		/// <summary>
		/// Set once by the start: SDS2 unless the program is started for Tekla Structures.
		/// </summary>
		public static FrontEndTypeCLI FrontEnd = FrontEndTypeCLI.SDS2;

		public const string ExtensionName = "Export";

		/// <summary>
		/// The settings file, beside the program.
		/// </summary>
		public const string SettingsFileName = "Settings.xml";

		public const string SDS2UpdateURI = "";

		public const string SDS2ServerVersionURI = "";

		public const string TeklaUpdateURI = "";

		public const string TeklaServerVersionURI = "";

		/// <summary>
		/// Millimetres by which two profile dimensions may differ and still count as one profile.
		/// </summary>
		public const double TeklaEquivalentProfileTolerance = 0.1;

		/// <summary>
		/// Characters that cannot stand in a file name.
		/// </summary>
		public static readonly Regex InvalidFilenameCharacters = new Regex("[\\x00-\\x1f\\\\/:*?\"<>|]");
	}

	public static class BTPrecision
	{
		/// <summary>
		/// True when a and b differ by no more than tolerance.
		/// </summary>
		public static bool Equal(double a, double b, double tolerance)
		{
			return System.Math.Abs(a - b) <= tolerance;
		}
	}
}
