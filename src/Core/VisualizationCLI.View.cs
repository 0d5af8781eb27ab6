using System;
using System.Collections;

namespace Core
{
	public partial class VisualizationCLI
	{
		/// <summary>
		/// The ARGB colour of selected parts.
		/// </summary>
		public void SelectedColor(int argb)
		{
			throw new NotImplementedException("SelectedColor");
		}

		/// <summary>
		/// Zooms the view to the parts with a relative margin.
		/// </summary>
		public void FitShapes(IList parts, double margin)
		{
			throw new NotImplementedException("FitShapes");
		}

		public void RemoveAll()
		{
			throw new NotImplementedException("RemoveAll");
		}

		public void Redraw()
		{
			throw new NotImplementedException("Redraw");
		}

		public void FitAll()
		{
			throw new NotImplementedException("FitAll");
		}
	}

	public partial class SDS2VisualizationCLI
	{
		public unsafe void Display(SDS2.SDS2Part* part)
		{
			throw new NotImplementedException("Display");
		}
	}
}
