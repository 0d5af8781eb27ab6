namespace Core
{
	/// <summary>
	/// Switches for the debug overlays of the Tekla viewer; all off unless set.
	/// </summary>
	public class DebugCLI
	{
		private static DebugCLI _instance;

		public static DebugCLI Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new DebugCLI();
				}
				return _instance;
			}
		}

		public bool DebugDisplayCuts;

		public bool DebugDisplayCenterline;

		public bool DebugDisplayContours;

		public bool DebugDisplayCenterlinePoints;

		public bool DebugDisplayDebug;
	}
}
