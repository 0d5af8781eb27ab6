/*
 * Owns a native view instance for a window. BaseInstance picks the Tekla or SDS2 subclass,
 * Initialize builds a view instance for a window handle, and disposal destroys it. The view lives
 * in _viewInstance, which subclasses share, and is released by calling DestroyViewInstance and
 * then delete.
 */
using System;
using System.Collections.Generic;

using Core.Delegates;
using Tracing;
using static Tracing.Tracer;

namespace Core
{
	
	public partial class VisualizationCLI : IDisposable
	{
		protected unsafe ViewInstance* _viewInstance;
		
		protected static VisualizationCLI _instance;
		
		/// <summary>
		/// Before any instance exists, the FenneVan front end gets TeklaVisualizationCLI and every
		/// other front end gets SDS2VisualizationCLI. The subclass getters store into _instance, so
		/// later calls return it directly.
		/// </summary>
		public static VisualizationCLI BaseInstance {
			get {
				if ((_instance == null))
				{
					if (ConstantsCLI.FrontEnd == FrontEndTypeCLI.FenneVan)
					{
						return TeklaVisualizationCLI.Instance;
					}
					return SDS2VisualizationCLI.Instance;
				}
				return _instance;
			}
		}
		
		public virtual unsafe void Initialize(IntPtr windowHandle)
		{
			Tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 0, "VCLIx0");
			// Tears down any previous view first, so calling Initialize again does not leak it.
			if ((_viewInstance != null))
			{
				ViewInstance* oldInstance = _viewInstance;
				Module1.DestroyViewInstance(oldInstance);
				Module1.delete(oldInstance, 48);
				_viewInstance = null;
			}
			
			ViewInstance* vi = (ViewInstance*)Module1.@new(48);
			ViewInstance* initialized = null;
			bool constructed = false;
			try
			{
				if ((vi != null))
				{
					initialized = Module1.ConstructViewInstance(vi, windowHandle.ToPointer());
				}
				constructed = true;
			}
			finally
			{
				// If construction throws, the raw allocation is freed and the exception propagates
				// with _viewInstance still null. A null allocation also leaves it null.
				if (!constructed)
				{
					Module1.delete(vi, 48);
				}
			}
			_viewInstance = initialized;
			
			Tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 0, "VCLIx1");
			// Set initial color
			this.SelectedColor(SettingsManagerCLI.BaseInstance.BaseSettings().SelectedPartColor);
		}
		
		public event NotifyDelegate SelectionChanged;
		protected void raise_SelectionChanged() {
			if ((SelectionChanged != null)) {
				this.SelectionChanged();
			}
		}
		
		/// <summary>
		/// A null part is ignored; otherwise it is fitted as a one-item list.
		/// </summary>
		public void FitShape(PartVM part, double margin)
		{
			if ((part != null))
			{
				List<PartVM> list = new List<PartVM>();
				list.Add(part);
				FitShapes(list, margin);
			}
		}
		
		protected virtual void Dispose(bool disposing) {
			if (disposing) {
				this._noFinalizeDispose();
			}
			else {
				this._finalizeDispose();
			}
		}
		
		public void Dispose() {
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		private void _noFinalizeDispose() {
			this._finalizeDispose();
		}
		
		private unsafe void _finalizeDispose() {
			if ((this._viewInstance != null)) {
				ViewInstance* instance = this._viewInstance;
				Module1.DestroyViewInstance(instance);
				Module1.delete(instance, 48);
				this._viewInstance = null;
			}
		}
	}
}
