using System.Diagnostics;

namespace Tracing
{
	/// <summary>
	/// The program's trace source; listeners come from the application's configuration.
	/// </summary>
	public static class Tracer
	{
		private static readonly TraceSource _source = new TraceSource("Export");

		public static void TraceEvent(TraceEventType eventType, int id, string message)
		{
			_source.TraceEvent(eventType, id, message);
		}
	}
}
