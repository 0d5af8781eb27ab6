/*
 * Adds native view data to the shared visualization singleton, and releases it during disposal
 * before the base class frees the view instance.
 */
using Tracing;
using static Tracing.Tracer;

namespace Core
{
	public partial class SDS2VisualizationCLI : VisualizationCLI
	{
		private InitializedEvent _initializedEvent;
		
		private unsafe SDS2VisData* _visData;
		
		public static SDS2VisualizationCLI Instance {
			get {
				if ((_instance == null))
				{
					_instance = new SDS2VisualizationCLI();
				}
				return _instance as SDS2VisualizationCLI;
			}
		}
		
		public InitializedEvent OnInitialized {
			get {
				return this._initializedEvent;
			}
			set {
				this._initializedEvent = value;
			}
		}
		
		/// <summary>
		/// Both branches free the same data, and each finally makes sure the base view instance is
		/// released even if that step throws.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				try {
					this._noFinalizeDispose();
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				try {
					this._finalizeDispose();
				}
				finally {
					base.Dispose(false);
				}
			}
		}
		
		private void _noFinalizeDispose() {
			this._finalizeDispose();
		}
		
		private unsafe void _finalizeDispose() {
			// Nulling the pointer afterwards makes a second dispose do nothing.
			if ((this._visData != null)) {
				SDS2VisData* visData = this._visData;
				Module1.ReleaseNativeBuffer((NativeInterop.NativeBuffer*)visData);
				Module1.delete(visData, 24);
			}
			this._visData = null;
		}
	}
}
