/*
 * Holds an edge between two points whose Length, set by callers rather than the constructor, sorts
 * edges longest first.
 */
using System;
using Tekla.Structures.Geometry3d;

namespace Core.FenneVan
{
	public class EdgeCLI : IComparable
	{
		public Point Start;
		public Point End;
		public double Length;

		public EdgeCLI(Point s, Point e)
		{
			Start = s;
			End = e;
		}

		public virtual int CompareTo(object obj)
		{
			if (obj == null) return 1;

			double length = ((EdgeCLI)obj).Length;
			return length.CompareTo(Length);
		}
	}
}
