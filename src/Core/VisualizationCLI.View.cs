using System;
using System.Collections;
using System.Collections.Generic;

namespace Core
{
	public partial class VisualizationCLI
	{
		/// <summary>
		/// The colour of Failure and Invalid parts.
		/// </summary>
		private const int _errorColor = unchecked((int)0xFFE00000);

		/// <summary>
		/// The viewer's interactive context; null before Initialize.
		/// </summary>
		internal unsafe AIS_InteractiveContext Context
		{
			get
			{
				AIS_InteractiveContext context = _viewInstance == null ? null : Module1.GetViewContext(_viewInstance);
				GC.KeepAlive(this);
				return context;
			}
		}

		/// <summary>
		/// The ARGB colour of selected parts.
		/// </summary>
		public void SelectedColor(int argb)
		{
			AIS_InteractiveContext context = Context;
			if (context != null)
			{
				context.SelectionColor = argb;
			}
		}

		/// <summary>
		/// Zooms the view to the parts with a relative margin.
		/// </summary>
		public unsafe void FitShapes(IList parts, double margin)
		{
			if (_viewInstance != null)
			{
				List<IntPtr> keys = new List<IntPtr>();
				foreach (PartVM part in parts)
				{
					keys.Add((IntPtr)part.Part());
				}
				Module1.ViewFitParts(_viewInstance, keys, margin);
			}
			GC.KeepAlive(this);
		}

		public void RemoveAll()
		{
			AIS_InteractiveContext context = Context;
			if (context != null)
			{
				context.RemoveAll();
			}
		}

		public void Redraw()
		{
			AIS_InteractiveContext context = Context;
			if (context != null)
			{
				context.Redraw();
			}
		}

		public void FitAll()
		{
			AIS_InteractiveContext context = Context;
			if (context != null)
			{
				context.FitAll();
			}
		}

		/// <summary>
		/// Shows the part coloured by its status.
		/// </summary>
		protected unsafe void _displayPart(PelroRix.Part* part)
		{
			if (_viewInstance != null)
			{
				Module1.ViewDisplayPart(_viewInstance, part, StatusColor(part->Status.Type()));
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Colours the part by its status.
		/// </summary>
		protected unsafe void _colorPart(PelroRix.Part* part)
		{
			if (_viewInstance != null)
			{
				Module1.ViewSetPartColor(_viewInstance, part, StatusColor(part->Status.Type()));
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Parts ready for export take the success colour, warnings the warning colour, the rest
		/// the error colour.
		/// </summary>
		internal static int StatusColor(int status)
		{
			SettingsCLI settings = SettingsManagerCLI.BaseInstance.BaseSettings();
			switch ((ExportStatusTypeCLI)status)
			{
				case ExportStatusTypeCLI.Export:
				case ExportStatusTypeCLI.Success:
					return settings.SuccessPartColor;
				case ExportStatusTypeCLI.Warning:
					return settings.WarningPartColor;
				default:
					return _errorColor;
			}
		}
	}

	public partial class SDS2VisualizationCLI
	{
		/// <summary>
		/// Builds the view in the window, then tells the exporter that it exists.
		/// </summary>
		public override void Initialize(IntPtr windowHandle)
		{
			base.Initialize(windowHandle);
			InitializedEvent handler = _initializedEvent;
			if (handler != null)
			{
				handler();
			}
		}

		public unsafe void Display(SDS2.SDS2Part* part)
		{
			_displayPart((PelroRix.Part*)part);
		}
	}
}
