// Stand-in for the OpenCASCADE viewer (V3d_Viewer, V3d_View and AIS_InteractiveContext): it draws
// nothing, and keeps what is displayed, with which colour, what the view is fitted to and how
// often it was redrawn.
using System;
using System.Collections.Generic;

public class AIS_InteractiveContext
{
	/// <summary>
	/// One displayed shape: its faces (loops of points, outer loop first) and its ARGB colour.
	/// </summary>
	public class DisplayedShape
	{
		public List<List<List<gp_Pnt>>> Faces;

		public int Color;
	}

	private readonly Dictionary<IntPtr, DisplayedShape> _displayed = new Dictionary<IntPtr, DisplayedShape>();

	public AIS_InteractiveContext(IntPtr window)
	{
		Window = window;
	}

	/// <summary>
	/// The window the view draws in.
	/// </summary>
	public IntPtr Window { get; private set; }

	public IReadOnlyDictionary<IntPtr, DisplayedShape> Displayed
	{
		get { return _displayed; }
	}

	/// <summary>
	/// The ARGB colour of selected shapes.
	/// </summary>
	public int SelectionColor { get; set; }

	public int RedrawCount { get; private set; }

	/// <summary>
	/// The box the view was last fitted to; null before any fit.
	/// </summary>
	public gp_Pnt[] FittedBox { get; private set; }

	/// <summary>
	/// Displays a shape under its key, replacing what the key showed.
	/// </summary>
	public void Display(IntPtr key, List<List<List<gp_Pnt>>> faces, int color)
	{
		_displayed[key] = new DisplayedShape { Faces = faces, Color = color };
	}

	public void SetColor(IntPtr key, int color)
	{
		DisplayedShape shape;
		if (_displayed.TryGetValue(key, out shape))
		{
			shape.Color = color;
		}
	}

	public void RemoveAll()
	{
		_displayed.Clear();
	}

	public void Redraw()
	{
		RedrawCount++;
	}

	public void FitAll()
	{
		Fit(_displayed.Keys, 0);
	}

	/// <summary>
	/// Fits the view to the bounding box of the shapes under the keys, grown on each side by
	/// margin times its size; nothing changes when they have no points.
	/// </summary>
	public void Fit(IEnumerable<IntPtr> keys, double margin)
	{
		double[] min = { double.MaxValue, double.MaxValue, double.MaxValue };
		double[] max = { double.MinValue, double.MinValue, double.MinValue };
		bool any = false;
		foreach (IntPtr key in keys)
		{
			DisplayedShape shape;
			if (!_displayed.TryGetValue(key, out shape))
				continue;
			foreach (List<List<gp_Pnt>> face in shape.Faces)
				foreach (List<gp_Pnt> loop in face)
					foreach (gp_Pnt p in loop)
					{
						double[] c = { p.X, p.Y, p.Z };
						for (int i = 0; i < 3; i++)
						{
							min[i] = Math.Min(min[i], c[i]);
							max[i] = Math.Max(max[i], c[i]);
						}
						any = true;
					}
		}
		if (!any)
			return;
		for (int i = 0; i < 3; i++)
		{
			double grow = (max[i] - min[i]) * margin;
			min[i] -= grow;
			max[i] += grow;
		}
		FittedBox = new gp_Pnt[] { new gp_Pnt { X = min[0], Y = min[1], Z = min[2] }, new gp_Pnt { X = max[0], Y = max[1], Z = max[2] } };
	}
}
